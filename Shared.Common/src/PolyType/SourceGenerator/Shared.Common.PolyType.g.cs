#nullable enable
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private TypeShapeProvider_Shared_Common()
        {
        }
        private T __Init_Singleton<T>(ref T field, T value) where T : class
            => global::System.Threading.Interlocked.CompareExchange(ref field, value, null) ?? value;
        
        public override global::PolyType.ITypeShape? GetTypeShape(global::System.Type type)
        {
            return type?.ToString() switch
            {
                @"System.Object[]" => Get_Array_Object(type),
                @"System.Byte[]" => Get_Array_Byte(type),
                @"System.String[]" => Get_Array_String(type),
                @"System.Nullable`1[System.Int64]" => Get_Nullable_Int64(type),
                @"System.Nullable`1[Shared.Common.Enums.EggProducerTypeCode]" => Get_Nullable_EggProducerTypeCode(type),
                @"System.Nullable`1[System.Boolean]" => Get_Nullable_Boolean(type),
                @"System.Nullable`1[Data.Entities.Enums.StockMovementType]" => Get_Nullable_StockMovementType(type),
                @"System.Nullable`1[System.Guid]" => Get_Nullable_Guid(type),
                @"System.Nullable`1[System.Decimal]" => Get_Nullable_Decimal(type),
                @"System.Nullable`1[Data.Entities.Enums.UomType]" => Get_Nullable_UomType(type),
                @"System.Nullable`1[System.Int32]" => Get_Nullable_Int32(type),
                @"System.Nullable`1[System.DateTime]" => Get_Nullable_DateTime(type),
                @"System.Nullable`1[Shared.Common.Enums.InfeedTypeCode]" => Get_Nullable_InfeedTypeCode(type),
                @"Shared.Common.PaginatedResult`1[Shared.Common.Entities.Vehicle]" => Get_PaginatedResult_Vehicle(type),
                @"Shared.Common.PaginatedResult`1[Shared.Common.Entities.TradeLot]" => Get_PaginatedResult_TradeLot(type),
                @"Shared.Common.PaginatedResult`1[Shared.Common.Entities.User]" => Get_PaginatedResult_User(type),
                @"Shared.Common.PaginatedResult`1[Shared.Common.Entities.EggGrader]" => Get_PaginatedResult_EggGrader(type),
                @"Shared.Common.PaginatedResult`1[Shared.Common.Entities.ProductHandlingUnitTypeMapping]" => Get_PaginatedResult_ProductHandlingUnitTypeMapping(type),
                @"Shared.Common.PaginatedResult`1[Shared.Common.Entities.EggSize]" => Get_PaginatedResult_EggSize(type),
                @"Shared.Common.PaginatedResult`1[Shared.Common.Entities.Lot]" => Get_PaginatedResult_Lot(type),
                @"Shared.Common.PaginatedResult`1[Shared.Common.Entities.Carrier]" => Get_PaginatedResult_Carrier(type),
                @"Shared.Common.PaginatedResult`1[Shared.Common.Entities.Employee]" => Get_PaginatedResult_Employee(type),
                @"Shared.Common.PaginatedResult`1[Shared.Common.Entities.Terminal]" => Get_PaginatedResult_Terminal(type),
                @"Shared.Common.PaginatedResult`1[Shared.Common.Entities.Series]" => Get_PaginatedResult_Series(type),
                @"Shared.Common.PaginatedResult`1[Shared.Common.Entities.Product]" => Get_PaginatedResult_Product(type),
                @"Shared.Common.PaginatedResult`1[Shared.Common.Entities.Location]" => Get_PaginatedResult_Location(type),
                @"Shared.Common.PaginatedResult`1[Shared.Common.Entities.Supplier]" => Get_PaginatedResult_Supplier(type),
                @"Shared.Common.PaginatedResult`1[Shared.Common.Entities.Driver]" => Get_PaginatedResult_Driver(type),
                @"Shared.Common.PaginatedResult`1[Shared.Common.Entities.Document]" => Get_PaginatedResult_Document(type),
                @"Shared.Common.PaginatedResult`1[Shared.Common.Entities.TerminalTemplate]" => Get_PaginatedResult_TerminalTemplate(type),
                @"Shared.Common.PaginatedResult`1[Shared.Common.Entities.Customer]" => Get_PaginatedResult_Customer(type),
                @"Shared.Common.PaginatedResult`1[Shared.Common.Entities.UOM]" => Get_PaginatedResult_UOM(type),
                @"Shared.Common.PaginatedResult`1[Shared.Common.Entities.PackSpec]" => Get_PaginatedResult_PackSpec(type),
                @"Shared.Common.PaginatedResult`1[Shared.Common.Entities.HandlingUnitType]" => Get_PaginatedResult_HandlingUnitType(type),
                @"System.Collections.Generic.Dictionary`2[System.Guid,System.Decimal]" => Get_Dictionary_Guid_Decimal(type),
                @"System.Object" => Get_Object(type),
                @"Shared.Common.Entities.TerminalDocumentTemplateRule" => Get_TerminalDocumentTemplateRule(type),
                @"Shared.Common.Entities.CustomerAddress" => Get_CustomerAddress(type),
                @"Shared.Common.Entities.Vehicle" => Get_Vehicle(type),
                @"Shared.Common.ValueObjects.OperationType" => Get_OperationType(type),
                @"Shared.Common.ValueObjects.StockLevel" => Get_StockLevel(type),
                @"Shared.Common.Entities.ProductPackagingLine" => Get_ProductPackagingLine(type),
                @"Shared.Common.Models.OutstandingOrderDemandEntry" => Get_OutstandingOrderDemandEntry(type),
                @"Shared.Common.Entities.TradeLot" => Get_TradeLot(type),
                @"Shared.Common.Filters.UomFilter" => Get_UomFilter(type),
                @"Shared.Common.Entities.TerminalPrinter" => Get_TerminalPrinter(type),
                @"Shared.Common.Entities.User" => Get_User(type),
                @"System.Double" => Get_Double(type),
                @"System.Int64" => Get_Int64(type),
                @"Shared.Common.Entities.PackSpecWarehouse" => Get_PackSpecWarehouse(type),
                @"Shared.Common.Entities.LotType" => Get_LotType(type),
                @"Shared.Common.Diagnostics.PerfTrace+Entry" => Get_PerfTrace_Entry(type),
                @"Shared.Common.Entities.TerminalState" => Get_TerminalState(type),
                @"Shared.Common.Filters.CarrierFilter" => Get_CarrierFilter(type),
                @"Shared.Common.Enums.EggProducerTypeCode" => Get_EggProducerTypeCode(type),
                @"Shared.Common.Entities.DocumentStatusChange" => Get_DocumentStatusChange(type),
                @"Shared.Common.Entities.EggGrader" => Get_EggGrader(type),
                @"System.Boolean" => Get_Boolean(type),
                @"Shared.Common.Entities.LocationType" => Get_LocationType(type),
                @"Shared.Common.Entities.ProductionRunStatus" => Get_ProductionRunStatus(type),
                @"Data.Entities.Enums.StockMovementDirection" => Get_StockMovementDirection(type),
                @"Shared.Common.Entities.EggProductionSystem" => Get_EggProductionSystem(type),
                @"Data.Entities.Enums.StockMovementType" => Get_StockMovementType(type),
                @"Shared.Common.Entities.ProductType" => Get_ProductType(type),
                @"System.DateTimeOffset" => Get_DateTimeOffset(type),
                @"Shared.Common.Entities.ProductionRun" => Get_ProductionRun(type),
                @"System.Guid" => Get_Guid(type),
                @"Shared.Common.Entities.Company" => Get_Company(type),
                @"Shared.Common.Entities.Country" => Get_Country(type),
                @"Shared.Common.Enums.PackSpecMaterialType" => Get_PackSpecMaterialType(type),
                @"Shared.Common.Entities.PackSpecOperationType" => Get_PackSpecOperationType(type),
                @"Shared.Common.Filters.ProductEggSizeMappingFilter" => Get_ProductEggSizeMappingFilter(type),
                @"Shared.Common.Entities.ProductHandlingUnitTypeMapping" => Get_ProductHandlingUnitTypeMapping(type),
                @"Shared.Common.Entities.EggSize" => Get_EggSize(type),
                @"Shared.Common.Models.StockMovement" => Get_StockMovement(type),
                @"Shared.Common.Entities.Lot" => Get_Lot(type),
                @"Shared.Common.Enums.CustomerAddressTypeCode" => Get_CustomerAddressTypeCode(type),
                @"Shared.Common.Entities.Address" => Get_Address(type),
                @"Shared.Common.Filters.ProductionBatchFilter" => Get_ProductionBatchFilter(type),
                @"Shared.Common.Entities.BOM" => Get_BOM(type),
                @"Shared.Common.Entities.StockTrackingType" => Get_StockTrackingType(type),
                @"Shared.Common.Filters.DocumentTypeFilter" => Get_DocumentTypeFilter(type),
                @"Shared.Common.Entities.PackSpecMaterial" => Get_PackSpecMaterial(type),
                @"System.Byte" => Get_Byte(type),
                @"Shared.Common.Entities.Carrier" => Get_Carrier(type),
                @"Shared.Common.Models.PackagingMaterialStockModel" => Get_PackagingMaterialStockModel(type),
                @"Shared.Common.Entities.ProductPackaging" => Get_ProductPackaging(type),
                @"System.String" => Get_String(type),
                @"Shared.Common.Entities.ProductionBatch" => Get_ProductionBatch(type),
                @"System.Decimal" => Get_Decimal(type),
                @"System.TimeSpan" => Get_TimeSpan(type),
                @"Shared.Common.Entities.ProductionRunSupplyStatus" => Get_ProductionRunSupplyStatus(type),
                @"Shared.Common.Enums.DocumentLineType" => Get_DocumentLineType(type),
                @"Shared.Common.Entities.TerminalScreen" => Get_TerminalScreen(type),
                @"Shared.Common.Entities.Employee" => Get_Employee(type),
                @"Shared.Common.Entities.EggDefect" => Get_EggDefect(type),
                @"Shared.Common.Entities.DocumentProductionBatch" => Get_DocumentProductionBatch(type),
                @"Shared.Common.Filters.LocationFilter" => Get_LocationFilter(type),
                @"Shared.Common.Entities.EggGraderProductionSystemMapping" => Get_EggGraderProductionSystemMapping(type),
                @"Shared.Common.Enums.HandlingUnitIdentifierScheme" => Get_HandlingUnitIdentifierScheme(type),
                @"Shared.Common.Entities.Terminal" => Get_Terminal(type),
                @"Shared.Common.Entities.Series" => Get_Series(type),
                @"System.UInt64" => Get_UInt64(type),
                @"Shared.Common.Models.StockBalance" => Get_StockBalance(type),
                @"Shared.Common.Entities.ProductSupplier" => Get_ProductSupplier(type),
                @"Shared.Common.Entities.Product" => Get_Product(type),
                @"Shared.Common.Entities.PackSpecProduct" => Get_PackSpecProduct(type),
                @"Shared.Common.Entities.Location" => Get_Location(type),
                @"Shared.Common.Entities.SupplierProductType" => Get_SupplierProductType(type),
                @"Shared.Common.Entities.HandlingUnitProduct" => Get_HandlingUnitProduct(type),
                @"Shared.Common.Filters.InventoryFilter" => Get_InventoryFilter(type),
                @"Shared.Common.Entities.Supplier" => Get_Supplier(type),
                @"Shared.Common.Entities.DocumentStatus" => Get_DocumentStatus(type),
                @"Shared.Common.Filters.DocumentFilter" => Get_DocumentFilter(type),
                @"Shared.Common.Entities.Driver" => Get_Driver(type),
                @"Shared.Common.Entities.DocumentLineAllocation" => Get_DocumentLineAllocation(type),
                @"Data.Entities.Enums.UomType" => Get_UomType(type),
                @"Shared.Common.Entities.EggGraderEquipmentConsumable" => Get_EggGraderEquipmentConsumable(type),
                @"System.Int32" => Get_Int32(type),
                @"Shared.Common.Entities.UOMCategory" => Get_UOMCategory(type),
                @"Shared.Common.Entities.BOMLine" => Get_BOMLine(type),
                @"Shared.Common.Entities.EggGraderProduct" => Get_EggGraderProduct(type),
                @"Shared.Common.Filters.CustomerFilter" => Get_CustomerFilter(type),
                @"Shared.Common.Entities.PackagingMaterialAllocation" => Get_PackagingMaterialAllocation(type),
                @"Shared.Interfaces.IApiHub" => Get_IApiHub(type),
                @"Shared.Common.Entities.Document" => Get_Document(type),
                @"Shared.Common.Filters.ProductHandlingUnitTypeMappingFilter" => Get_ProductHandlingUnitTypeMappingFilter(type),
                @"Shared.Common.Dtos.SemanticVersionDto" => Get_SemanticVersionDto(type),
                @"Shared.Common.Entities.EggGraderProductMapping" => Get_EggGraderProductMapping(type),
                @"Shared.Common.Enums.CarrierTypeCode" => Get_CarrierTypeCode(type),
                @"PolyType.Abstractions.Unit" => Get_Unit(type),
                @"Shared.Common.ValueObjects.EggProducerType" => Get_EggProducerType(type),
                @"Shared.Common.Filters.SupplierFilter" => Get_SupplierFilter(type),
                @"Shared.Common.Entities.DocumentType" => Get_DocumentType(type),
                @"Shared.Common.Entities.EggGrade" => Get_EggGrade(type),
                @"Shared.Common.ValueObjects.SortDirection" => Get_SortDirection(type),
                @"Shared.Common.Entities.TerminalTemplate" => Get_TerminalTemplate(type),
                @"Shared.Common.Entities.ProductionState" => Get_ProductionState(type),
                @"Shared.Common.Entities.SupplierLayingHouse" => Get_SupplierLayingHouse(type),
                @"Shared.Common.Entities.Customer" => Get_Customer(type),
                @"Shared.Common.Entities.TerminalType" => Get_TerminalType(type),
                @"Shared.Common.Entities.ProductionRunSupply" => Get_ProductionRunSupply(type),
                @"Shared.Interfaces.SaveManyResult" => Get_SaveManyResult(type),
                @"Shared.Common.SerializableOrderCriterion" => Get_SerializableOrderCriterion(type),
                @"Shared.Common.Entities.ProductUom" => Get_ProductUom(type),
                @"Shared.Common.Entities.EggGraderLayingHouse" => Get_EggGraderLayingHouse(type),
                @"Shared.Common.ValueObjects.CarrierType" => Get_CarrierType(type),
                @"Shared.Common.Entities.DocumentTypeDocumentStatusMapping" => Get_DocumentTypeDocumentStatusMapping(type),
                @"Shared.Common.ValueObjects.ProductQuantity" => Get_ProductQuantity(type),
                @"Data.Entities.Enums.StockStatus" => Get_StockStatus(type),
                @"Shared.Common.Entities.HandlingUnit" => Get_HandlingUnit(type),
                @"Shared.Common.Entities.UOM" => Get_UOM(type),
                @"Shared.Common.Entities.ReportFile" => Get_ReportFile(type),
                @"Shared.Common.Filters.LotFilter" => Get_LotFilter(type),
                @"Shared.Interfaces.AuthLoginResult" => Get_AuthLoginResult(type),
                @"Shared.Common.Enums.PropertyRequirement" => Get_PropertyRequirement(type),
                @"Shared.Common.Entities.ProductionRunProduct" => Get_ProductionRunProduct(type),
                @"Shared.Common.Filters.HandlingUnitFilter" => Get_HandlingUnitFilter(type),
                @"Shared.Common.Entities.ProductionRunBox" => Get_ProductionRunBox(type),
                @"Shared.Common.Entities.DocumentLease" => Get_DocumentLease(type),
                @"Shared.Common.Entities.EggGraderEquipment" => Get_EggGraderEquipment(type),
                @"Shared.Common.Entities.EggGraderType" => Get_EggGraderType(type),
                @"Shared.Common.Entities.ProductEggSizeMapping" => Get_ProductEggSizeMapping(type),
                @"System.DateTime" => Get_DateTime(type),
                @"Shared.Common.Entities.DocumentLine" => Get_DocumentLine(type),
                @"Shared.Common.Diagnostics.PerfTrace+PerfTraceResult" => Get_PerfTrace_PerfTraceResult(type),
                @"Shared.Common.Entities.TerminalTemplateScreen" => Get_TerminalTemplateScreen(type),
                @"Shared.Common.Entities.PackSpec" => Get_PackSpec(type),
                @"Shared.Common.Filters.ProductFilter" => Get_ProductFilter(type),
                @"Shared.Common.Enums.InfeedTypeCode" => Get_InfeedTypeCode(type),
                @"Shared.Common.Entities.ProductionRunSupplyBatch" => Get_ProductionRunSupplyBatch(type),
                @"Shared.Common.ValueObjects.StockLevelReference" => Get_StockLevelReference(type),
                @"Shared.Common.Entities.HandlingUnitType" => Get_HandlingUnitType(type),
                @"Shared.Common.Enums.OperationTypeCode" => Get_OperationTypeCode(type),
                @"Shared.Common.Entities.PackSpecLevel" => Get_PackSpecLevel(type),
                @"Shared.Common.Entities.ProductionRunProductBatch" => Get_ProductionRunProductBatch(type),
                @"System.Collections.Generic.Dictionary`2[System.String,System.String]" => Get_Dictionary_String_String(type),
                @"System.Collections.Generic.IEnumerable`1[System.Guid]" => Get_IEnumerable_Guid(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.TerminalDocumentTemplateRule]" => Get_List_TerminalDocumentTemplateRule(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.CustomerAddress]" => Get_List_CustomerAddress(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.Vehicle]" => Get_List_Vehicle(type),
                @"System.Collections.Generic.List`1[Shared.Common.ValueObjects.StockLevel]" => Get_List_StockLevel(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductPackagingLine]" => Get_List_ProductPackagingLine(type),
                @"System.Collections.Generic.List`1[Shared.Common.Models.OutstandingOrderDemandEntry]" => Get_List_OutstandingOrderDemandEntry(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.TradeLot]" => Get_List_TradeLot(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.TerminalPrinter]" => Get_List_TerminalPrinter(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.User]" => Get_List_User(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecWarehouse]" => Get_List_PackSpecWarehouse(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.LotType]" => Get_List_LotType(type),
                @"System.Collections.Generic.List`1[Shared.Common.Diagnostics.PerfTrace+Entry]" => Get_List_PerfTrace_Entry(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.TerminalState]" => Get_List_TerminalState(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.DocumentStatusChange]" => Get_List_DocumentStatusChange(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.EggGrader]" => Get_List_EggGrader(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.LocationType]" => Get_List_LocationType(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunStatus]" => Get_List_ProductionRunStatus(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.EggProductionSystem]" => Get_List_EggProductionSystem(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductType]" => Get_List_ProductType(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRun]" => Get_List_ProductionRun(type),
                @"System.Collections.Generic.List`1[System.Guid]" => Get_List_Guid(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.Country]" => Get_List_Country(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecOperationType]" => Get_List_PackSpecOperationType(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductHandlingUnitTypeMapping]" => Get_List_ProductHandlingUnitTypeMapping(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.EggSize]" => Get_List_EggSize(type),
                @"System.Collections.Generic.List`1[Shared.Common.Models.StockMovement]" => Get_List_StockMovement(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.Lot]" => Get_List_Lot(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.Address]" => Get_List_Address(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.BOM]" => Get_List_BOM(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.StockTrackingType]" => Get_List_StockTrackingType(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecMaterial]" => Get_List_PackSpecMaterial(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.Carrier]" => Get_List_Carrier(type),
                @"System.Collections.Generic.List`1[Shared.Common.Models.PackagingMaterialStockModel]" => Get_List_PackagingMaterialStockModel(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductPackaging]" => Get_List_ProductPackaging(type),
                @"System.Collections.Generic.List`1[System.String]" => Get_List_String(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductionBatch]" => Get_List_ProductionBatch(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunSupplyStatus]" => Get_List_ProductionRunSupplyStatus(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.TerminalScreen]" => Get_List_TerminalScreen(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.Employee]" => Get_List_Employee(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.EggDefect]" => Get_List_EggDefect(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.DocumentProductionBatch]" => Get_List_DocumentProductionBatch(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderProductionSystemMapping]" => Get_List_EggGraderProductionSystemMapping(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.Terminal]" => Get_List_Terminal(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.Series]" => Get_List_Series(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductSupplier]" => Get_List_ProductSupplier(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.Product]" => Get_List_Product(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecProduct]" => Get_List_PackSpecProduct(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.Location]" => Get_List_Location(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.SupplierProductType]" => Get_List_SupplierProductType(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.HandlingUnitProduct]" => Get_List_HandlingUnitProduct(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.Supplier]" => Get_List_Supplier(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.DocumentStatus]" => Get_List_DocumentStatus(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.Driver]" => Get_List_Driver(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.DocumentLineAllocation]" => Get_List_DocumentLineAllocation(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderEquipmentConsumable]" => Get_List_EggGraderEquipmentConsumable(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.UOMCategory]" => Get_List_UOMCategory(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.BOMLine]" => Get_List_BOMLine(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderProduct]" => Get_List_EggGraderProduct(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.PackagingMaterialAllocation]" => Get_List_PackagingMaterialAllocation(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.Document]" => Get_List_Document(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderProductMapping]" => Get_List_EggGraderProductMapping(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.DocumentType]" => Get_List_DocumentType(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.EggGrade]" => Get_List_EggGrade(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.TerminalTemplate]" => Get_List_TerminalTemplate(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductionState]" => Get_List_ProductionState(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.SupplierLayingHouse]" => Get_List_SupplierLayingHouse(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.Customer]" => Get_List_Customer(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.TerminalType]" => Get_List_TerminalType(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunSupply]" => Get_List_ProductionRunSupply(type),
                @"System.Collections.Generic.List`1[Shared.Common.SerializableOrderCriterion]" => Get_List_SerializableOrderCriterion(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductUom]" => Get_List_ProductUom(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderLayingHouse]" => Get_List_EggGraderLayingHouse(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.DocumentTypeDocumentStatusMapping]" => Get_List_DocumentTypeDocumentStatusMapping(type),
                @"System.Collections.Generic.List`1[Shared.Common.ValueObjects.ProductQuantity]" => Get_List_ProductQuantity(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.HandlingUnit]" => Get_List_HandlingUnit(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.UOM]" => Get_List_UOM(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.ReportFile]" => Get_List_ReportFile(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunProduct]" => Get_List_ProductionRunProduct(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunBox]" => Get_List_ProductionRunBox(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.DocumentLease]" => Get_List_DocumentLease(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderEquipment]" => Get_List_EggGraderEquipment(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.EggGraderType]" => Get_List_EggGraderType(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductEggSizeMapping]" => Get_List_ProductEggSizeMapping(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.DocumentLine]" => Get_List_DocumentLine(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.TerminalTemplateScreen]" => Get_List_TerminalTemplateScreen(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.PackSpec]" => Get_List_PackSpec(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunSupplyBatch]" => Get_List_ProductionRunSupplyBatch(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.HandlingUnitType]" => Get_List_HandlingUnitType(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.PackSpecLevel]" => Get_List_PackSpecLevel(type),
                @"System.Collections.Generic.List`1[Shared.Common.Entities.ProductionRunProductBatch]" => Get_List_ProductionRunProductBatch(type),
                _ => null,
            };
        }
        
        
        private ITypeShape<object[]>? __Array_Object;
        public global::PolyType.ITypeShape<object[]> Array_Object => __Array_Object ?? __Init_Singleton(ref __Array_Object, __Create_Array_Object());
        

        private global::PolyType.ITypeShape<object[]> __Create_Array_Object()
        {
            return new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<object[], object>()
            {
                ElementTypeFactory = () => Object,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Parameterized,
                ParameterizedConstructor = static (values, in options) => values.ToArray(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Rank = 1,
                Provider = this,
            };
        }
        


        private ITypeShape<byte[]>? __Array_Byte;
        public global::PolyType.ITypeShape<byte[]> Array_Byte => __Array_Byte ?? __Init_Singleton(ref __Array_Byte, __Create_Array_Byte());
        

        private global::PolyType.ITypeShape<byte[]> __Create_Array_Byte()
        {
            return new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<byte[], byte>()
            {
                ElementTypeFactory = () => Byte,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Parameterized,
                ParameterizedConstructor = static (values, in options) => values.ToArray(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Rank = 1,
                Provider = this,
            };
        }
        


        private ITypeShape<string[]>? __Array_String;
        public global::PolyType.ITypeShape<string[]> Array_String => __Array_String ?? __Init_Singleton(ref __Array_String, __Create_Array_String());
        

        private global::PolyType.ITypeShape<string[]> __Create_Array_String()
        {
            return new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<string[], string>()
            {
                ElementTypeFactory = () => String,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Parameterized,
                ParameterizedConstructor = static (values, in options) => values.ToArray(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Rank = 1,
                Provider = this,
            };
        }
        


        private ITypeShape<long?>? __Nullable_Int64;
        public global::PolyType.ITypeShape<long?> Nullable_Int64 => __Nullable_Int64 ?? __Init_Singleton(ref __Nullable_Int64, __Create_Nullable_Int64());
        

        private global::PolyType.ITypeShape<long?> __Create_Nullable_Int64()
        {
            return new global::PolyType.SourceGenModel.SourceGenOptionalTypeShape<long?, long>()
            {
                NoneConstructor = static () => null,
                SomeConstructor = static t => t,
                ElementTypeFactory = () => Int64,
                Deconstructor = static (long? optional, out long value) => { value = optional.GetValueOrDefault(); return optional.HasValue; },
                Provider = this,
            };
        }
        


        private global::PolyType.ITypeShape<Shared.Common.Enums.EggProducerTypeCode?>? __Nullable_EggProducerTypeCode;
        public global::PolyType.ITypeShape<Shared.Common.Enums.EggProducerTypeCode?> Nullable_EggProducerTypeCode => __Nullable_EggProducerTypeCode ?? __Init_Singleton(ref __Nullable_EggProducerTypeCode, __Create_Nullable_EggProducerTypeCode());
    }
}
