#pragma warning disable 1591

namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.2.1+ac6dc95871")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_InventoryFilter()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Filters.InventoryFilter, global::PolyType.SourceGenModel.EmptyArgumentState> {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                DefaultConstructor = static () => new global::Shared.Common.Filters.InventoryFilter(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        public ITypeShape<global::Shared.Common.Filters.InventoryFilter> InventoryFilter { get; }

        private ITypeShape<global::Shared.Common.Entities.Supplier> __Supplier;
        public ITypeShape<global::Shared.Common.Entities.Supplier> Supplier => __Supplier ?? __Init_Singleton(ref __Supplier, __Create_Supplier());

        private ITypeShape<global::Shared.Common.Entities.Supplier> __Create_Supplier()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.Supplier>
            {
                PropertiesFactory = __CreateProperties_Supplier,
                ConstructorFactory = __CreateConstructor_Supplier,
            };
            shape.Provider = this;
            return shape;
        }
    }
}
