using System;
using System.ComponentModel;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    /// <summary>
    /// Provides descriptors for each entity in the model. 
    /// </summary>
    public static partial class EntityPropertyDescriptors
    {

        #region Class DeclarationReportViewPropertyDescriptor

        public partial class DeclarationReportViewPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
        {
            internal static DeclarationReportViewPropertyDescriptor Instance = new DeclarationReportViewPropertyDescriptor(typeof(DeclarationReportView));

            /// <summary>
            /// Returns the PropertyDescriptor for the 'AcceptanceTime' property.
            /// </summary>
            public AdaptedPropertyDescriptor AcceptanceTime => Get("AcceptanceTime");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'SupplementaryUnits' property.
            /// </summary>
            public AdaptedPropertyDescriptor SupplementaryUnits => Get("SupplementaryUnits");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'AirTransportCosts' property.
            /// </summary>
            public AdaptedPropertyDescriptor AirTransportCosts => Get("AirTransportCosts");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'TaricCommodityCode' property.
            /// </summary>
            public AdaptedPropertyDescriptor TaricCommodityCode => Get("TaricCommodityCode");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'Consignee' property.
            /// </summary>
            public AdaptedPropertyDescriptor Consignee => Get("Consignee");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ConsigneeEori' property.
            /// </summary>
            public AdaptedPropertyDescriptor ConsigneeEori => Get("ConsigneeEori");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ConsigneeName' property.
            /// </summary>
            public AdaptedPropertyDescriptor ConsigneeName => Get("ConsigneeName");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ConsignorEori' property.
            /// </summary>
            public AdaptedPropertyDescriptor ConsignorEori => Get("ConsignorEori");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ConsignorName' property.
            /// </summary>
            public AdaptedPropertyDescriptor ConsignorName => Get("ConsignorName");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DeclarantEori' property.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarantEori => Get("DeclarantEori");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DeclarantName' property.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarantName => Get("DeclarantName");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'CustomsProcedureCode' property.
            /// </summary>
            public AdaptedPropertyDescriptor CustomsProcedureCode => Get("CustomsProcedureCode");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DeclarationCreatedOn' property.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationCreatedOn => Get("DeclarationCreatedOn");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DeclarationType' property.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationType => Get("DeclarationType");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DeclarationRepresentation' property.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationRepresentation => Get("DeclarationRepresentation");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'JobDestinationAirPort' property.
            /// </summary>
            public AdaptedPropertyDescriptor JobDestinationAirPort => Get("JobDestinationAirPort");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'JobDestinationPort' property.
            /// </summary>
            public AdaptedPropertyDescriptor JobDestinationPort => Get("JobDestinationPort");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DestinationCountryCode' property.
            /// </summary>
            public AdaptedPropertyDescriptor DestinationCountryCode => Get("DestinationCountryCode");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DiscountAmount' property.
            /// </summary>
            public AdaptedPropertyDescriptor DiscountAmount => Get("DiscountAmount");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DiscountCurrency' property.
            /// </summary>
            public AdaptedPropertyDescriptor DiscountCurrency => Get("DiscountCurrency");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DiscountExchangeRate' property.
            /// </summary>
            public AdaptedPropertyDescriptor DiscountExchangeRate => Get("DiscountExchangeRate");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DiscountPercent' property.
            /// </summary>
            public AdaptedPropertyDescriptor DiscountPercent => Get("DiscountPercent");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DispatchCountryCode' property.
            /// </summary>
            public AdaptedPropertyDescriptor DispatchCountryCode => Get("DispatchCountryCode");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DeclarationUcr' property.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationUcr => Get("DeclarationUcr");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DeclarationUcrPartNumber' property.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationUcrPartNumber => Get("DeclarationUcrPartNumber");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'EntryEpuNumber' property.
            /// </summary>
            public AdaptedPropertyDescriptor EntryEpuNumber => Get("EntryEpuNumber");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'EntryNumber' property.
            /// </summary>
            public AdaptedPropertyDescriptor EntryNumber => Get("EntryNumber");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'EntryTime' property.
            /// </summary>
            public AdaptedPropertyDescriptor EntryTime => Get("EntryTime");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'EntryType' property.
            /// </summary>
            public AdaptedPropertyDescriptor EntryType => Get("EntryType");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ExitOfficeCode' property.
            /// </summary>
            public AdaptedPropertyDescriptor ExitOfficeCode => Get("ExitOfficeCode");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'FreightApportionmentCode' property.
            /// </summary>
            public AdaptedPropertyDescriptor FreightApportionmentCode => Get("FreightApportionmentCode");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'FreightChargeAmount' property.
            /// </summary>
            public AdaptedPropertyDescriptor FreightChargeAmount => Get("FreightChargeAmount");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'FreightChargeCurrency' property.
            /// </summary>
            public AdaptedPropertyDescriptor FreightChargeCurrency => Get("FreightChargeCurrency");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'FreightChargeExchangeRate' property.
            /// </summary>
            public AdaptedPropertyDescriptor FreightChargeExchangeRate => Get("FreightChargeExchangeRate");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'GrossWeight' property.
            /// </summary>
            public AdaptedPropertyDescriptor GrossWeight => Get("GrossWeight");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'InlandTransportMode' property.
            /// </summary>
            public AdaptedPropertyDescriptor InlandTransportMode => Get("InlandTransportMode");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'InsuranceAmount' property.
            /// </summary>
            public AdaptedPropertyDescriptor InsuranceAmount => Get("InsuranceAmount");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'InsuranceCurrency' property.
            /// </summary>
            public AdaptedPropertyDescriptor InsuranceCurrency => Get("InsuranceCurrency");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'InsuranceExchangeRate' property.
            /// </summary>
            public AdaptedPropertyDescriptor InsuranceExchangeRate => Get("InsuranceExchangeRate");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'InvoiceAmountCurrency' property.
            /// </summary>
            public AdaptedPropertyDescriptor InvoiceAmountCurrency => Get("InvoiceAmountCurrency");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'InvoiceAmount' property.
            /// </summary>
            public AdaptedPropertyDescriptor InvoiceAmount => Get("InvoiceAmount");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ItemCustomsValue' property.
            /// </summary>
            public AdaptedPropertyDescriptor ItemCustomsValue => Get("ItemCustomsValue");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ItemCustomsDuty' property.
            /// </summary>
            public AdaptedPropertyDescriptor ItemCustomsDuty => Get("ItemCustomsDuty");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ItemCustomsDutyRate' property.
            /// </summary>
            public AdaptedPropertyDescriptor ItemCustomsDutyRate => Get("ItemCustomsDutyRate");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ItemNumber' property.
            /// </summary>
            public AdaptedPropertyDescriptor ItemNumber => Get("ItemNumber");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ItemLicenseValue' property.
            /// </summary>
            public AdaptedPropertyDescriptor ItemLicenseValue => Get("ItemLicenseValue");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ItemOtherRevenue' property.
            /// </summary>
            public AdaptedPropertyDescriptor ItemOtherRevenue => Get("ItemOtherRevenue");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ItemPrice' property.
            /// </summary>
            public AdaptedPropertyDescriptor ItemPrice => Get("ItemPrice");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ItemVat' property.
            /// </summary>
            public AdaptedPropertyDescriptor ItemVat => Get("ItemVat");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'VatPayable' property.
            /// </summary>
            public AdaptedPropertyDescriptor VatPayable => Get("VatPayable");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ItemVatRate' property.
            /// </summary>
            public AdaptedPropertyDescriptor ItemVatRate => Get("ItemVatRate");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'JobReference' property.
            /// </summary>
            public AdaptedPropertyDescriptor JobReference => Get("JobReference");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'AirportOfLoadingCode' property.
            /// </summary>
            public AdaptedPropertyDescriptor AirportOfLoadingCode => Get("AirportOfLoadingCode");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'Mode' property.
            /// </summary>
            public AdaptedPropertyDescriptor Mode => Get("Mode");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'NetMass' property.
            /// </summary>
            public AdaptedPropertyDescriptor NetMass => Get("NetMass");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'OriginCountryCode' property.
            /// </summary>
            public AdaptedPropertyDescriptor OriginCountryCode => Get("OriginCountryCode");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'JobOriginAirPort' property.
            /// </summary>
            public AdaptedPropertyDescriptor JobOriginAirPort => Get("JobOriginAirPort");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'JobOriginPort' property.
            /// </summary>
            public AdaptedPropertyDescriptor JobOriginPort => Get("JobOriginPort");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'OtherChargesDeductionsCurrency' property.
            /// </summary>
            public AdaptedPropertyDescriptor OtherChargesDeductionsCurrency => Get("OtherChargesDeductionsCurrency");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'OtherChargesDeductionsAmount' property.
            /// </summary>
            public AdaptedPropertyDescriptor OtherChargesDeductionsAmount => Get("OtherChargesDeductionsAmount");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'OtherChargesExchangeRate' property.
            /// </summary>
            public AdaptedPropertyDescriptor OtherChargesExchangeRate => Get("OtherChargesExchangeRate");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'Packages' property.
            /// </summary>
            public AdaptedPropertyDescriptor Packages => Get("Packages");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'PreferenceCode' property.
            /// </summary>
            public AdaptedPropertyDescriptor PreferenceCode => Get("PreferenceCode");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'QuotaOrderNumber' property.
            /// </summary>
            public AdaptedPropertyDescriptor QuotaOrderNumber => Get("QuotaOrderNumber");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'RevenuePayable' property.
            /// </summary>
            public AdaptedPropertyDescriptor RevenuePayable => Get("RevenuePayable");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'EntryRoute' property.
            /// </summary>
            public AdaptedPropertyDescriptor EntryRoute => Get("EntryRoute");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'Shipper' property.
            /// </summary>
            public AdaptedPropertyDescriptor Shipper => Get("Shipper");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'StatisticalValue' property.
            /// </summary>
            public AdaptedPropertyDescriptor StatisticalValue => Get("StatisticalValue");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ThirdQuantity' property.
            /// </summary>
            public AdaptedPropertyDescriptor ThirdQuantity => Get("ThirdQuantity");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'TotalCustomsValue' property.
            /// </summary>
            public AdaptedPropertyDescriptor TotalCustomsValue => Get("TotalCustomsValue");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'TotalDeferedRevenue' property.
            /// </summary>
            public AdaptedPropertyDescriptor TotalDeferedRevenue => Get("TotalDeferedRevenue");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'TotalDuty' property.
            /// </summary>
            public AdaptedPropertyDescriptor TotalDuty => Get("TotalDuty");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'TotalImmediateRevenue' property.
            /// </summary>
            public AdaptedPropertyDescriptor TotalImmediateRevenue => Get("TotalImmediateRevenue");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'TotalVat' property.
            /// </summary>
            public AdaptedPropertyDescriptor TotalVat => Get("TotalVat");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'TotalVatValue' property.
            /// </summary>
            public AdaptedPropertyDescriptor TotalVatValue => Get("TotalVatValue");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DutyPaid' property.
            /// </summary>
            public AdaptedPropertyDescriptor DutyPaid => Get("DutyPaid");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'VatPaid' property.
            /// </summary>
            public AdaptedPropertyDescriptor VatPaid => Get("VatPaid");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'OtherRevenuePaid' property.
            /// </summary>
            public AdaptedPropertyDescriptor OtherRevenuePaid => Get("OtherRevenuePaid");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'RevenuePaid' property.
            /// </summary>
            public AdaptedPropertyDescriptor RevenuePaid => Get("RevenuePaid");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'TraderReference' property.
            /// </summary>
            public AdaptedPropertyDescriptor TraderReference => Get("TraderReference");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'TransportMode' property.
            /// </summary>
            public AdaptedPropertyDescriptor TransportMode => Get("TransportMode");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'Type' property.
            /// </summary>
            public AdaptedPropertyDescriptor Type => Get("Type");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'VatValueAdjustmentAmount' property.
            /// </summary>
            public AdaptedPropertyDescriptor VatValueAdjustmentAmount => Get("VatValueAdjustmentAmount");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'VatValueAdjustmentCurrency' property.
            /// </summary>
            public AdaptedPropertyDescriptor VatValueAdjustmentCurrency => Get("VatValueAdjustmentCurrency");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'VatAdjustmentExchangeRate' property.
            /// </summary>
            public AdaptedPropertyDescriptor VatAdjustmentExchangeRate => Get("VatAdjustmentExchangeRate");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'UnDangerousGoods' property.
            /// </summary>
            public AdaptedPropertyDescriptor UnDangerousGoods => Get("UnDangerousGoods");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'AdditionalCode' property.
            /// </summary>
            public AdaptedPropertyDescriptor AdditionalCode => Get("AdditionalCode");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'InvoiceExchangeRate' property.
            /// </summary>
            public AdaptedPropertyDescriptor InvoiceExchangeRate => Get("InvoiceExchangeRate");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'Description' property.
            /// </summary>
            public AdaptedPropertyDescriptor Description_ => Get("Description");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'MasterUcr' property.
            /// </summary>
            public AdaptedPropertyDescriptor MasterUcr => Get("MasterUcr");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'UserName' property.
            /// </summary>
            public AdaptedPropertyDescriptor UserName => Get("UserName");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'WarehouseId' property.
            /// </summary>
            public AdaptedPropertyDescriptor WarehouseId => Get("WarehouseId");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ModifiedOn' property.
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedOn => Get("ModifiedOn");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ModifiedBy' property.
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedBy => Get("ModifiedBy");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ItemDispatchCountryCode' property.
            /// </summary>
            public AdaptedPropertyDescriptor ItemDispatchCountryCode => Get("ItemDispatchCountryCode");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ItemDestinationCountryCode' property.
            /// </summary>
            public AdaptedPropertyDescriptor ItemDestinationCountryCode => Get("ItemDestinationCountryCode");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ItemOriginCountryCode' property.
            /// </summary>
            public AdaptedPropertyDescriptor ItemOriginCountryCode => Get("ItemOriginCountryCode");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'CreatedOn' property.
            /// </summary>
            public AdaptedPropertyDescriptor CreatedOn => Get("CreatedOn");
        }

        #endregion

        #region Class DeclarationStatusPropertyDescriptor

        public class DeclarationStatusPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
        {
            internal static DeclarationStatusPropertyDescriptor Instance = new DeclarationStatusPropertyDescriptor(typeof(DeclarationStatus));

            public DeclarationStatusPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath)
            {}
            
            protected DeclarationStatusPropertyDescriptor(Type pComponentType) : base (pComponentType)
            {}

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DeclarationStatusID' property.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationStatusID => Get("DeclarationStatusID");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'Description' property.
            /// </summary>
            public AdaptedPropertyDescriptor Description_ => Get("Description");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ModifiedOn' property.
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedOn => Get("ModifiedOn");
        }

        #endregion

        #region Class DeclarationTypePropertyDescriptor

        public class DeclarationTypePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
        {
            internal static DeclarationTypePropertyDescriptor Instance = new DeclarationTypePropertyDescriptor(typeof(DeclarationType));

            public DeclarationTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath)
            {}
            
            protected DeclarationTypePropertyDescriptor(Type pComponentType) : base (pComponentType)
            {}

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DeclarationTypeID' property.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationTypeID => Get("DeclarationTypeID");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'CustomsAuthorityID' property.
            /// </summary>
            public AdaptedPropertyDescriptor CustomsAuthorityID => Get("CustomsAuthorityID");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'Code' property.
            /// </summary>
            public AdaptedPropertyDescriptor Code => Get("Code");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'Name' property.
            /// </summary>
            public AdaptedPropertyDescriptor Name_ => Get("Name");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'IsImport' property.
            /// </summary>
            public AdaptedPropertyDescriptor IsImport => Get("IsImport");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'IsExport' property.
            /// </summary>
            public AdaptedPropertyDescriptor IsExport => Get("IsExport");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'RequiresCcsukInventoryRecord' property.
            /// </summary>
            public AdaptedPropertyDescriptor RequiresCcsukInventoryRecord => Get("RequiresCcsukInventoryRecord");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'IsRemoval' property.
            /// </summary>
            public AdaptedPropertyDescriptor IsRemoval => Get("IsRemoval");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ModifiedOn' property.
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedOn => Get("ModifiedOn");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'AllowedSubDivisions' property.
            /// </summary>
            public AdaptedPropertyDescriptor AllowedSubDivisions => Get("AllowedSubDivisions");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'AllowedCpcs' property.
            /// </summary>
            public AdaptedPropertyDescriptor AllowedCpcs => Get("AllowedCpcs");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'FecInstructionDeclarationTypes' property.
            /// </summary>
            public AdaptedPropertyDescriptor FecInstructionDeclarationTypes => Get("FecInstructionDeclarationTypes");
        }

        #endregion

        #region Class DeclaredWarehouseSitePropertyDescriptor

        public class DeclaredWarehouseSitePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
        {
            internal static DeclaredWarehouseSitePropertyDescriptor Instance = new DeclaredWarehouseSitePropertyDescriptor(typeof(DeclaredWarehouseSite));

            public DeclaredWarehouseSitePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath)
            {}
            
            protected DeclaredWarehouseSitePropertyDescriptor(Type pComponentType) : base (pComponentType)
            {}

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DeclarationWarehouseSiteID' property.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationWarehouseSiteID => Get("DeclarationWarehouseSiteID");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'SadHeaderID' property.
            /// </summary>
            public AdaptedPropertyDescriptor SadHeaderID => Get("SadHeaderID");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'WarehouseSiteID' property.
            /// </summary>
            public AdaptedPropertyDescriptor WarehouseSiteID => Get("WarehouseSiteID");

            /// <summary>
            /// Returns the property descriptor for the related <see cref="SadHeaderPropertyDescriptor"/> property.
            /// </summary>
            public SadHeaderPropertyDescriptor SadHeader => Get<SadHeaderPropertyDescriptor>("SadHeader");

            /// <summary>
            /// Returns the property descriptor for the related <see cref="WarehouseSitePropertyDescriptor"/> property.
            /// </summary>
            public WarehouseSitePropertyDescriptor WarehouseSite => Get<WarehouseSitePropertyDescriptor>("WarehouseSite");
        }

        #endregion

        #region Class DepHeaderPropertyDescriptor

        public class DepHeaderPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
        {
            internal static DepHeaderPropertyDescriptor Instance = new DepHeaderPropertyDescriptor(typeof(DepHeader));

            public DepHeaderPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath)
            {}
            
            protected DepHeaderPropertyDescriptor(Type pComponentType) : base (pComponentType)
            {}

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DepHeaderID' property.
            /// </summary>
            public AdaptedPropertyDescriptor DepHeaderID => Get("DepHeaderID");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DeclarationID' property.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationID => Get("DeclarationID");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DepStateID' property.
            /// </summary>
            public AdaptedPropertyDescriptor DepStateID => Get("DepStateID");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'BadgeID' property.
            /// </summary>
            public AdaptedPropertyDescriptor BadgeID => Get("BadgeID");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'CustomsStatusCodeID' property.
            /// </summary>
            public AdaptedPropertyDescriptor CustomsStatusCodeID => Get("CustomsStatusCodeID");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ArrivalDateTime' property.
            /// </summary>
            public AdaptedPropertyDescriptor ArrivalDateTime => Get("ArrivalDateTime");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DeclarationUcr' property.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationUcr => Get("DeclarationUcr");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DeclarationUcrPartNumber' property.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationUcrPartNumber => Get("DeclarationUcrPartNumber");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'CustomsStatusDateTime' property.
            /// </summary>
            public AdaptedPropertyDescriptor CustomsStatusDateTime => Get("CustomsStatusDateTime");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'IsDeleted' property.
            /// </summary>
            public AdaptedPropertyDescriptor IsDeleted => Get("IsDeleted");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'CreatedOn' property.
            /// </summary>
            public AdaptedPropertyDescriptor CreatedOn => Get("CreatedOn");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'CreatedBy' property.
            /// </summary>
            public AdaptedPropertyDescriptor CreatedBy => Get("CreatedBy");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ModifiedOn' property.
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedOn => Get("ModifiedOn");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ModifiedBy' property.
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedBy => Get("ModifiedBy");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'RowVersion' property.
            /// </summary>
            public AdaptedPropertyDescriptor RowVersion => Get("RowVersion");

            /// <summary>
            /// Returns the property descriptor for the related <see cref="DeclarationPropertyDescriptor"/> property.
            /// </summary>
            public DeclarationPropertyDescriptor Declaration => Get<DeclarationPropertyDescriptor>("Declaration");

            /// <summary>
            /// Returns the property descriptor for the related <see cref="BadgePropertyDescriptor"/> property.
            /// </summary>
            public BadgePropertyDescriptor Badge => Get<BadgePropertyDescriptor>("Badge");
        }

        #endregion

        #region Class DocumentCodePropertyDescriptor

        public class DocumentCodePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
        {
            internal static DocumentCodePropertyDescriptor Instance = new DocumentCodePropertyDescriptor(typeof(DocumentCode));

            public DocumentCodePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath)
            {}
            
            protected DocumentCodePropertyDescriptor(Type pComponentType) : base (pComponentType)
            {}

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DocumentCodeID' property.
            /// </summary>
            public AdaptedPropertyDescriptor DocumentCodeID => Get("DocumentCodeID");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'Code' property.
            /// </summary>
            public AdaptedPropertyDescriptor Code => Get("Code");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'Name' property.
            /// </summary>
            public AdaptedPropertyDescriptor Name_ => Get("Name");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'Description' property.
            /// </summary>
            public AdaptedPropertyDescriptor Description_ => Get("Description");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'IsImport' property.
            /// </summary>
            public AdaptedPropertyDescriptor IsImport => Get("IsImport");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'IsExport' property.
            /// </summary>
            public AdaptedPropertyDescriptor IsExport => Get("IsExport");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'IsHeaderLevel' property.
            /// </summary>
            public AdaptedPropertyDescriptor IsHeaderLevel => Get("IsHeaderLevel");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'IsItemLevel' property.
            /// </summary>
            public AdaptedPropertyDescriptor IsItemLevel => Get("IsItemLevel");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ModifiedOn' property.
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedOn => Get("ModifiedOn");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'CpcMeasuresList' property.
            /// </summary>
            public AdaptedPropertyDescriptor CpcMeasuresList => Get("CpcMeasuresList");
        }

        #endregion

        #region Class DocumentPropertyDescriptor

        public class DocumentPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
        {
            internal static DocumentPropertyDescriptor Instance = new DocumentPropertyDescriptor(typeof(Document));

            public DocumentPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath)
            {}
            
            protected DocumentPropertyDescriptor(Type pComponentType) : base (pComponentType)
            {}

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DocumentID' property.
            /// </summary>
            public AdaptedPropertyDescriptor DocumentID => Get("DocumentID");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'StatusID' property.
            /// </summary>
            public AdaptedPropertyDescriptor StatusID => Get("StatusID");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'CodeID' property.
            /// </summary>
            public AdaptedPropertyDescriptor CodeID => Get("CodeID");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'Part' property.
            /// </summary>
            public AdaptedPropertyDescriptor Part => Get("Part");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'Quantity' property.
            /// </summary>
            public AdaptedPropertyDescriptor Quantity => Get("Quantity");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'Reference' property.
            /// </summary>
            public AdaptedPropertyDescriptor Reference => Get("Reference");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'Reason' property.
            /// </summary>
            public AdaptedPropertyDescriptor Reason => Get("Reason");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'RowVersion' property.
            /// </summary>
            public AdaptedPropertyDescriptor RowVersion => Get("RowVersion");

            /// <summary>
            /// Returns the property descriptor for the related <see cref="DocumentCodePropertyDescriptor"/> property.
            /// </summary>
            public DocumentCodePropertyDescriptor DocumentCode => Get<DocumentCodePropertyDescriptor>("DocumentCode");

            /// <summary>
            /// Returns the property descriptor for the related <see cref="DocumentStatusPropertyDescriptor"/> property.
            /// </summary>
            public DocumentStatusPropertyDescriptor DocumentStatus => Get<DocumentStatusPropertyDescriptor>("DocumentStatus");

            /// <summary>
            /// Returns the property descriptor for the related <see cref="ItemDocumentPropertyDescriptor"/> property.
            /// </summary>
            public ItemDocumentPropertyDescriptor ItemDocument => Get<ItemDocumentPropertyDescriptor>("ItemDocument");

            /// <summary>
            /// Returns the property descriptor for the related <see cref="SadHeaderDocumentPropertyDescriptor"/> property.
            /// </summary>
            public SadHeaderDocumentPropertyDescriptor SadHeaderDocument => Get<SadHeaderDocumentPropertyDescriptor>("SadHeaderDocument");
        }

        #endregion

        #region Class DocumentStatusPropertyDescriptor

        public class DocumentStatusPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
        {
            internal static DocumentStatusPropertyDescriptor Instance = new DocumentStatusPropertyDescriptor(typeof(DocumentStatus));

            public DocumentStatusPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath)
            {}
            
            protected DocumentStatusPropertyDescriptor(Type pComponentType) : base (pComponentType)
            {}

            /// <summary>
            /// Returns the PropertyDescriptor for the 'DocumentStatusID' property.
            /// </summary>
            public AdaptedPropertyDescriptor DocumentStatusID => Get("DocumentStatusID");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'Code' property.
            /// </summary>
            public AdaptedPropertyDescriptor Code => Get("Code");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'Description' property.
            /// </summary>
            public AdaptedPropertyDescriptor Description_ => Get("Description");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ModifiedOn' property.
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedOn => Get("ModifiedOn");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'CpcMeasuresList' property.
            /// </summary>
            public AdaptedPropertyDescriptor CpcMeasuresList => Get("CpcMeasuresList");
        }

        #endregion

        #region Class EntryRoutePropertyDescriptor

        public class EntryRoutePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
        {
            internal static EntryRoutePropertyDescriptor Instance = new EntryRoutePropertyDescriptor(typeof(EntryRoute));

            public EntryRoutePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base (pParentDescriptor, pPropertyPath)
            {}
            
            protected EntryRoutePropertyDescriptor(Type pComponentType) : base (pComponentType)
            {}

            /// <summary>
            /// Returns the PropertyDescriptor for the 'EntryRouteID' property.
            /// </summary>
            public AdaptedPropertyDescriptor EntryRouteID => Get("EntryRouteID");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'Code' property.
            /// </summary>
            public AdaptedPropertyDescriptor Code => Get("Code");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'Description' property.
            /// </summary>
            public AdaptedPropertyDescriptor Description_ => Get("Description");

            /// <summary>
            /// Returns the PropertyDescriptor for the 'ModifiedOn' property.
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedOn => Get("ModifiedOn");
        }

        #endregion
    }
}
