/*
 * Describes every property of the DocumentLine entity to the PolyType shape model, so code that
 * works from shapes can read, write and reflect on a DocumentLine without knowing the type
 * directly. The single method returns a new array of property shapes with Position values running
 * from 0 to 34. Each entry links a property name to four things: its value shape, taken from
 * another member of this provider such as Nullable_Guid or String; the DocumentLine object shape
 * as its declaring type; and getter and setter delegates. A factory then finds the matching
 * PropertyInfo by reflection only when that factory is invoked. Entries for Id through IsDeleted
 * look up their PropertyInfo on BaseDbEntity instead of DocumentLine.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds 35 property shapes for DocumentLine. Each call allocates a new array and new
        /// shape objects, so repeated calls give equal but separate instances. Array index and
        /// Position are equal for every entry: index 0 is DocumentId and index 34 is IsDeleted. An
        /// entry inserted in the middle therefore needs every later Position raised by one to keep
        /// them equal.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_DocumentLine()
        {
            // The entries read other shape members of this provider, including DocumentLine
            // itself, when the array is built. A member used here must return a shape of the same
            // type named in the entry's second generic argument.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, global::System.Guid?>()
                {
                    // A Guid? property leaves IsGetterNonNullable and IsSetterNonNullable unset,
                    // which marks null as allowed when reading and writing. The lookup asks for a
                    // property named DocumentId whose type is exactly Guid? and that takes no
                    // index arguments, which is what the empty Type array means. If the property
                    // is renamed or retyped, GetProperty returns null instead of some other
                    // member.
                    Position = 0,
                    
                    Name = "DocumentId",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).DocumentId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).DocumentId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("DocumentId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, global::Shared.Common.Enums.DocumentLineType>()
                {
                    // An enum is a value type, so both non-nullable flags are set and readers
                    // never have to handle null here. PropertyType comes from the provider member
                    // named after the enum, not from the enum type itself. The getter returns
                    // whatever enum value is stored, including numeric values that match no named
                    // member.
                    Position = 1,
                    
                    Name = "DocumentLineType",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = DocumentLineType,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).DocumentLineType,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).DocumentLineType = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("DocumentLineType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Enums.DocumentLineType), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, int>()
                {
                    // The getter and setter cast their object argument to DocumentLine before they
                    // touch the property. Both are static lambdas, so they capture no state and
                    // depend only on their arguments. The int is non-nullable, so a reader always
                    // gets a number and has no null case to handle.
                    Position = 2,
                    
                    Name = "LineNumber",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = Int32,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).LineNumber,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).LineNumber = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("LineNumber", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, global::System.Guid?>()
                {
                    // A nullable Guid like DocumentId, with both nullability flags left off. Its
                    // lookup differs from DocumentId's only in the name string. The flags do not
                    // include IgnoreCase, so that string must match the property name exactly,
                    // including case.
                    Position = 3,
                    
                    Name = "OriginDocumentId",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).OriginDocumentId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).OriginDocumentId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("OriginDocumentId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, int>()
                {
                    // Unlike the nullable origin ids next to it, this number is an int marked
                    // non-nullable. A value is present even when OriginDocumentId or
                    // OriginDocumentLineId is null, so code that reads shapes cannot use this
                    // field alone to tell whether an origin is set.
                    Position = 4,
                    
                    Name = "OriginDocumentLineNumber",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = Int32,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).OriginDocumentLineNumber,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).OriginDocumentLineNumber = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("OriginDocumentLineNumber", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, global::System.Guid?>()
                {
                    // A nullable Guid whose lookup uses the same flags and the same empty
                    // parameter list as the other ids. Public | NonPublic | Instance finds the
                    // property whatever its accessibility, but never a static property with the
                    // same name.
                    Position = 5,
                    
                    Name = "OriginDocumentLineId",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).OriginDocumentLineId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).OriginDocumentLineId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("OriginDocumentLineId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, global::System.Guid?>()
                {
                    // Another nullable Guid. It is separate from the Product navigation entry at
                    // Position 23, and nothing in either shape keeps the id and the object
                    // consistent. Setting one through its setter leaves the other as it was.
                    Position = 6,
                    
                    Name = "ProductId",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).ProductId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).ProductId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, string>()
                {
                    // String properties carry both non-nullable flags, which follows the
                    // property's nullable annotation. The setter lambda does not enforce it: the
                    // value it receives goes straight to the property setter without a check, so a
                    // null passed in is not rejected at this layer.
                    Position = 7,
                    
                    Name = "Description",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = String,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).Description,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).Description = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, string>()
                {
                    // A non-nullable string like Description, sharing the same String shape
                    // member. Apart from the name in the entry, the getter, the setter and the
                    // lookup string, this entry is identical to Description's. A new string
                    // property can follow it as a template if those four places change together.
                    Position = 8,
                    
                    Name = "ProductReference",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = String,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).ProductReference,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).ProductReference = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("ProductReference", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, decimal>()
                {
                    // Decimal is a value type, so both flags are set. Its shape comes from the
                    // provider's Decimal member, which OrderedQuantity shares with Quantity,
                    // MainUOMQuantity and UOMToMainFactor.
                    Position = 9,
                    
                    Name = "OrderedQuantity",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = Decimal,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).OrderedQuantity,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).OrderedQuantity = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("OrderedQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, decimal>()
                {
                    // A separate decimal with its own getter and setter. The shape model records
                    // no link between Quantity and OrderedQuantity, so any rule that relates the
                    // two values has to be kept by code that sets them.
                    Position = 10,
                    
                    Name = "Quantity",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = Decimal,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).Quantity,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).Quantity = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("Quantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, global::System.Guid?>()
                {
                    // A nullable Guid matching the UOM navigation entry at Position 24. As with
                    // ProductId, the id and the object are written independently through their own
                    // setters.
                    Position = 11,
                    
                    Name = "UOMId",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).UOMId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).UOMId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("UOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, string>()
                {
                    // A non-nullable string copied onto the line beside UOMId. Nothing here fills
                    // it from the UOM object, so it keeps whatever value was last assigned through
                    // its setter.
                    Position = 12,
                    
                    Name = "UOMName",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = String,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).UOMName,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).UOMName = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("UOMName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, string>()
                {
                    // Another non-nullable string. It shares the String shape and the same
                    // nullability flags as UOMName and GTIN.
                    Position = 13,
                    
                    Name = "UOMAbbreviation",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = String,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).UOMAbbreviation,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).UOMAbbreviation = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("UOMAbbreviation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, global::System.Guid?>()
                {
                    // A nullable Guid that matches the MainUOM navigation entry at Position 25. It
                    // is a separate property from UOMId even though both point at UOM data.
                    Position = 14,
                    
                    Name = "MainUOMId",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).MainUOMId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).MainUOMId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("MainUOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, decimal>()
                {
                    // A decimal with both non-nullable flags set. Its getter reads the stored
                    // value and does not compute it from Quantity or UOMToMainFactor.
                    Position = 15,
                    
                    Name = "MainUOMQuantity",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = Decimal,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).MainUOMQuantity,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).MainUOMQuantity = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("MainUOMQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, decimal>()
                {
                    // The factor is a stored decimal of its own. Nothing in this shape derives it
                    // from Quantity or MainUOMQuantity or checks it against them, so any
                    // consistency between the three has to come from the code that assigns them.
                    Position = 16,
                    
                    Name = "UOMToMainFactor",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = Decimal,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).UOMToMainFactor,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).UOMToMainFactor = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("UOMToMainFactor", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, global::System.Guid?>()
                {
                    // A nullable Guid matching the ProductPackaging navigation entry at Position
                    // 26. It is read and written with the same Nullable_Guid shape as every other
                    // id on the line.
                    Position = 17,
                    
                    Name = "ProductPackagingId",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).ProductPackagingId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).ProductPackagingId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("ProductPackagingId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, global::System.Guid?>()
                {
                    // A nullable Guid matching the BOM navigation entry at Position 27. The lookup
                    // requires the type to be exactly Guid?, so a plain Guid property with the
                    // same name would not be found.
                    Position = 18,
                    
                    Name = "BOMId",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).BOMId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).BOMId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("BOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, string>()
                {
                    // The last scalar string, marked non-nullable on both sides. Entries from here
                    // on switch from stored values to related entities and audit fields.
                    Position = 19,
                    
                    Name = "GTIN",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = String,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).GTIN,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).GTIN = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("GTIN", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, global::Shared.Common.Entities.Document>()
                {
                    // Positions 20 to 27 describe reference-typed navigation properties. They
                    // leave the nullability flags unset, so null is allowed, and point
                    // PropertyType at the shape of the related entity. Document and OriginDocument
                    // share one Document shape, so both are read and written with a single
                    // description of that type.
                    Position = 20,
                    
                    Name = "Document",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = Document,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).Document,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).Document = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("Document", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Document), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, global::Shared.Common.Entities.Document>()
                {
                    // Same Document shape and nullability as the Document entry. It differs only
                    // in the property it reads and writes and in the name string used for the
                    // reflection lookup.
                    Position = 21,
                    
                    Name = "OriginDocument",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = Document,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).OriginDocument,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).OriginDocument = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("OriginDocument", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Document), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, global::Shared.Common.Entities.DocumentLine>()
                {
                    // The property type here is DocumentLine itself, so this entry refers back to
                    // the same object shape used as its DeclaringType. Code that walks shapes
                    // recursively meets a cycle at this entry. A DocumentLine object graph can
                    // also nest origin lines to any depth through this property.
                    Position = 22,
                    
                    Name = "OriginDocumentLine",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = DocumentLine,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).OriginDocumentLine,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).OriginDocumentLine = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("OriginDocumentLine", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.DocumentLine), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, global::Shared.Common.Entities.Product>()
                {
                    // A navigation property that takes its shape from the provider's Product
                    // member. Null is permitted because neither nullability flag is set.
                    Position = 23,
                    
                    Name = "Product",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = Product,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).Product,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).Product = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Product), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, global::Shared.Common.Entities.UOM>()
                {
                    // UOM and MainUOM both use the provider's UOM shape member, each with its own
                    // getter, setter and name string. Swapping the name strings between the two
                    // entries would make each lookup return the other property.
                    Position = 24,
                    
                    Name = "UOM",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = UOM,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).UOM,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).UOM = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("UOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.UOM), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, global::Shared.Common.Entities.UOM>()
                {
                    // Shares the UOM shape with Position 24. It is looked up by its own name with
                    // the same UOM return type.
                    Position = 25,
                    
                    Name = "MainUOM",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = UOM,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).MainUOM,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).MainUOM = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("MainUOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.UOM), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, global::Shared.Common.Entities.ProductPackaging>()
                {
                    // A navigation property for ProductPackaging with both nullability flags
                    // unset. Its lookup passes the entity type so that only a property of exactly
                    // that type matches.
                    Position = 26,
                    
                    Name = "ProductPackaging",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = ProductPackaging,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).ProductPackaging,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).ProductPackaging = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("ProductPackaging", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.ProductPackaging), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, global::Shared.Common.Entities.BOM>()
                {
                    // The last navigation entry, for BOM. It follows the same pattern as Product
                    // and ProductPackaging.
                    Position = 27,
                    
                    Name = "BOM",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = BOM,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).BOM,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).BOM = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("BOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.BOM), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLineAllocation>>()
                {
                    // The only collection-valued property. Its shape comes from
                    // List_DocumentLineAllocation and its nullability flags are unset, so a null
                    // list is allowed. The lookup passes the closed type
                    // List<DocumentLineAllocation>, so if the property's declared type changes,
                    // for example to an interface, GetProperty returns null.
                    Position = 28,
                    
                    Name = "DocumentLineAllocations",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = List_DocumentLineAllocation,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).DocumentLineAllocations,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).DocumentLineAllocations = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLine).GetProperty("DocumentLineAllocations", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLineAllocation>), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, global::System.Guid?>()
                {
                    // From Id onward, the getters and setters still go through DocumentLine, but
                    // MemberInfoFactory calls GetProperty on BaseDbEntity rather than on
                    // DocumentLine. The PropertyInfo returned therefore comes from BaseDbEntity,
                    // even though the shape's DeclaringType is the DocumentLine shape.
                    Position = 29,
                    
                    Name = "Id",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).Id,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, global::System.Guid?>()
                {
                    // A nullable Guid looked up on BaseDbEntity like Id. It uses the same flags,
                    // an exact Guid? return type and no index parameters.
                    Position = 30,
                    
                    Name = "CreatedByUserId",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, global::System.Guid?>()
                {
                    // Paired with CreatedByUserId and described identically. Only the name
                    // differs, in the entry, the getter, the setter and the lookup string.
                    Position = 31,
                    
                    Name = "UpdatedByUserId",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, global::System.DateTime>()
                {
                    // A DateTime is a value type, so both non-nullable flags are set. The shape
                    // passes the value through unchanged, including its Kind, and does no
                    // time-zone conversion of its own.
                    Position = 32,
                    
                    Name = "CreatedAt",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = DateTime,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, global::System.DateTime>()
                {
                    // Described the same way as CreatedAt, with the same DateTime shape and a
                    // lookup on BaseDbEntity. The getter and setter read and write the value as-is
                    // and do not stamp the time themselves.
                    Position = 33,
                    
                    Name = "UpdatedAt",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = DateTime,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), new global::System.Type[]{}, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLine, bool>()
                {
                    // The last entry, at Position 34, which closes the array. IsDeleted is a plain
                    // read-write bool here, and the shape applies no filtering of its own based on
                    // its value.
                    Position = 34,
                    
                    Name = "IsDeleted",
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentLine>)DocumentLine,
                    PropertyType = Boolean,
                    Getter = static obj => ((global::Shared.Common.Entities.DocumentLine)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.DocumentLine)obj).IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), new global::System.Type[]{}, null),
                },
            };
        }
    }
}
