#pragma warning disable 1591

namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CdsImportSimplifiedDeclaration", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CdsImportSimplifiedDeclaration")]
    public class cdsImportSimplifiedDeclaration: IIdentifyCdsDeclaration
    {
        private bool testDeclarationField;

        private bool testDeclarationFieldSpecified;

        private string localReferenceNumberField;

        private string declarationTypeField;

        private string badgeField;

        private string declarationUcrField;

        private bool importCrmDataField;

        private bool importCrmDataFieldSpecified;

        private string traderReferenceField;

        private partyType exporterField;

        private partyType importerField;

        private partyType declarantField;

        private partyType representativeField;

        private string totalPackagesField;

        private string representativeStatusField;

        private string dispatchCountryField;

        private string destinationCountryField;

        private string arrivalTransportTypeField;

        private string arrivalTransportIdentityField;

        private string borderTransportModeField;

        private string deliveryTermsField;

        private deliveryTermsLocation deliveryTermsLocationField;

        private string invoiceCurrencyField;

        private double invoiceAmountField;

        private bool invoiceAmountFieldSpecified;

        private string goodsLocationCountryField;

        private string goodsLocationTypeField;

        private string goodsLocationQualifierField;

        private string goodsLocationIdentificationField;

        private string firstDefermentNumberField;

        private string secondDefermentNumberField;

        private string warehouseTypeField;

        private string warehouseIdentityField;

        private string warehouseSiteShortCodeField;

        private string supervisingOfficeField;

        private string presentationOfficeField;

        private double totalGrossMassField;

        private bool totalGrossMassFieldSpecified;

        private System.Collections.Generic.List<authorisationHolder> authorisationHoldersField;

        private System.Collections.Generic.List<string> containersField;

        private System.Collections.Generic.List<supplyChainActor> additionalSupplyChainActorsField;

        private System.Collections.Generic.List<additionalInformation> aiStatementsField;

        private System.Collections.Generic.List<previousDocument> previousDocumentsField;

        private string airportOfLoadingField;

        private System.Collections.Generic.List<additionOrDeduction> additionsAndDeductionsField;

        private System.Collections.Generic.List<guarantee> guaranteesField;

        private System.Collections.Generic.List<fiscalReference> additionalFiscalReferencesField;

        private System.Collections.Generic.List<cdsImportSimplifiedDeclarationItem> itemsField;

        public cdsImportSimplifiedDeclaration()
        {
            this.itemsField = new System.Collections.Generic.List<cdsImportSimplifiedDeclarationItem>();
            this.additionalFiscalReferencesField = new System.Collections.Generic.List<fiscalReference>();
            this.guaranteesField = new System.Collections.Generic.List<guarantee>();
            this.additionsAndDeductionsField = new System.Collections.Generic.List<additionOrDeduction>();
            this.previousDocumentsField = new System.Collections.Generic.List<previousDocument>();
            this.aiStatementsField = new System.Collections.Generic.List<additionalInformation>();
            this.additionalSupplyChainActorsField = new System.Collections.Generic.List<supplyChainActor>();
            this.containersField = new System.Collections.Generic.List<string>();
            this.authorisationHoldersField = new System.Collections.Generic.List<authorisationHolder>();
            this.deliveryTermsLocationField = new deliveryTermsLocation();
            this.representativeField = new partyType();
            this.declarantField = new partyType();
            this.importerField = new partyType();
            this.exporterField = new partyType();
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool testDeclaration
        {
            get
            {
                return this.testDeclarationField;
            }
            set
            {
                this.testDeclarationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool testDeclarationSpecified
        {
            get
            {
                return this.testDeclarationFieldSpecified;
            }
            set
            {
                this.testDeclarationFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string localReferenceNumber
        {
            get
            {
                return this.localReferenceNumberField;
            }
            set
            {
                this.localReferenceNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string declarationType
        {
            get
            {
                return this.declarationTypeField;
            }
            set
            {
                this.declarationTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string badge
        {
            get
            {
                return this.badgeField;
            }
            set
            {
                this.badgeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string declarationUcr
        {
            get
            {
                return this.declarationUcrField;
            }
            set
            {
                this.declarationUcrField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool importCrmData
        {
            get
            {
                return this.importCrmDataField;
            }
            set
            {
                this.importCrmDataField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool importCrmDataSpecified
        {
            get
            {
                return this.importCrmDataFieldSpecified;
            }
            set
            {
                this.importCrmDataFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string traderReference
        {
            get
            {
                return this.traderReferenceField;
            }
            set
            {
                this.traderReferenceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public partyType exporter
        {
            get
            {
                return this.exporterField;
            }
            set
            {
                this.exporterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public partyType importer
        {
            get
            {
                return this.importerField;
            }
            set
            {
                this.importerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public partyType declarant
        {
            get
            {
                return this.declarantField;
            }
            set
            {
                this.declarantField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public partyType representative
        {
            get
            {
                return this.representativeField;
            }
            set
            {
                this.representativeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=11)]
        public string totalPackages
        {
            get
            {
                return this.totalPackagesField;
            }
            set
            {
                this.totalPackagesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=12)]
        public string representativeStatus
        {
            get
            {
                return this.representativeStatusField;
            }
            set
            {
                this.representativeStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string dispatchCountry
        {
            get
            {
                return this.dispatchCountryField;
            }
            set
            {
                this.dispatchCountryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string destinationCountry
        {
            get
            {
                return this.destinationCountryField;
            }
            set
            {
                this.destinationCountryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=15)]
        public string arrivalTransportType
        {
            get
            {
                return this.arrivalTransportTypeField;
            }
            set
            {
                this.arrivalTransportTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string arrivalTransportIdentity
        {
            get
            {
                return this.arrivalTransportIdentityField;
            }
            set
            {
                this.arrivalTransportIdentityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=17)]
        public string borderTransportMode
        {
            get
            {
                return this.borderTransportModeField;
            }
            set
            {
                this.borderTransportModeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string deliveryTerms
        {
            get
            {
                return this.deliveryTermsField;
            }
            set
            {
                this.deliveryTermsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public deliveryTermsLocation deliveryTermsLocation
        {
            get
            {
                return this.deliveryTermsLocationField;
            }
            set
            {
                this.deliveryTermsLocationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string invoiceCurrency
        {
            get
            {
                return this.invoiceCurrencyField;
            }
            set
            {
                this.invoiceCurrencyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public double invoiceAmount
        {
            get
            {
                return this.invoiceAmountField;
            }
            set
            {
                this.invoiceAmountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invoiceAmountSpecified
        {
            get
            {
                return this.invoiceAmountFieldSpecified;
            }
            set
            {
                this.invoiceAmountFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string goodsLocationCountry
        {
            get
            {
                return this.goodsLocationCountryField;
            }
            set
            {
                this.goodsLocationCountryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string goodsLocationType
        {
            get
            {
                return this.goodsLocationTypeField;
            }
            set
            {
                this.goodsLocationTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string goodsLocationQualifier
        {
            get
            {
                return this.goodsLocationQualifierField;
            }
            set
            {
                this.goodsLocationQualifierField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string goodsLocationIdentification
        {
            get
            {
                return this.goodsLocationIdentificationField;
            }
            set
            {
                this.goodsLocationIdentificationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=26)]
        public string firstDefermentNumber
        {
            get
            {
                return this.firstDefermentNumberField;
            }
            set
            {
                this.firstDefermentNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=27)]
        public string secondDefermentNumber
        {
            get
            {
                return this.secondDefermentNumberField;
            }
            set
            {
                this.secondDefermentNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string warehouseType
        {
            get
            {
                return this.warehouseTypeField;
            }
            set
            {
                this.warehouseTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string warehouseIdentity
        {
            get
            {
                return this.warehouseIdentityField;
            }
            set
            {
                this.warehouseIdentityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string warehouseSiteShortCode
        {
            get
            {
                return this.warehouseSiteShortCodeField;
            }
            set
            {
                this.warehouseSiteShortCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string supervisingOffice
        {
            get
            {
                return this.supervisingOfficeField;
            }
            set
            {
                this.supervisingOfficeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string presentationOffice
        {
            get
            {
                return this.presentationOfficeField;
            }
            set
            {
                this.presentationOfficeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public double totalGrossMass
        {
            get
            {
                return this.totalGrossMassField;
            }
            set
            {
                this.totalGrossMassField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalGrossMassSpecified
        {
            get
            {
                return this.totalGrossMassFieldSpecified;
            }
            set
            {
                this.totalGrossMassFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=34)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<authorisationHolder> authorisationHolders
        {
            get
            {
                return this.authorisationHoldersField;
            }
            set
            {
                this.authorisationHoldersField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=35)]
        [System.Xml.Serialization.XmlArrayItemAttribute("container", IsNullable=false)]
        public System.Collections.Generic.List<string> containers
        {
            get
            {
                return this.containersField;
            }
            set
            {
                this.containersField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=36)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalSupplyChainActor", IsNullable=false)]
        public System.Collections.Generic.List<supplyChainActor> additionalSupplyChainActors
        {
            get
            {
                return this.additionalSupplyChainActorsField;
            }
            set
            {
                this.additionalSupplyChainActorsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=37)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<additionalInformation> aiStatements
        {
            get
            {
                return this.aiStatementsField;
            }
            set
            {
                this.aiStatementsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=38)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<previousDocument> previousDocuments
        {
            get
            {
                return this.previousDocumentsField;
            }
            set
            {
                this.previousDocumentsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string airportOfLoading
        {
            get
            {
                return this.airportOfLoadingField;
            }
            set
            {
                this.airportOfLoadingField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=40)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<additionOrDeduction> additionsAndDeductions
        {
            get
            {
                return this.additionsAndDeductionsField;
            }
            set
            {
                this.additionsAndDeductionsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=41)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<guarantee> guarantees
        {
            get
            {
                return this.guaranteesField;
            }
            set
            {
                this.guaranteesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=42)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalFiscalReference", IsNullable=false)]
        public System.Collections.Generic.List<fiscalReference> additionalFiscalReferences
        {
            get
            {
                return this.additionalFiscalReferencesField;
            }
            set
            {
                this.additionalFiscalReferencesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=43)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public System.Collections.Generic.List<cdsImportSimplifiedDeclarationItem> items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(Namespace="cyretix.org.uk/Sequoia/CdsImportSimplifiedDeclarationItem")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CdsImportSimplifiedDeclarationItem", IsNullable=true)]
    public class cdsImportSimplifiedDeclarationItem {
        
        private string itemNumberField;
        
        private string commodityCodeField;
        
        private System.Collections.Generic.List<string> additionalCommodityCodesField;
        
        private string procedureCodeField;
        
        private System.Collections.Generic.List<string> additionalProcedureCodesField;
        
        private string goodsDescriptionField;
        
        private string cusCodeField;
        
        private countryChoice originField;
        
        private string originCountryField;
        
        private string countryOfPreferentialOriginField;
        
        private string preferenceField;
        
        private string quotaField;
        
        private double itemPriceAmountField;
        
        private bool itemPriceAmountFieldSpecified;
        
        private double netMassField;
        
        private bool netMassFieldSpecified;
        
        private double grossMassField;
        
        private bool grossMassFieldSpecified;
        
        private double supplementaryUnitsField;
        
        private bool supplementaryUnitsFieldSpecified;
        
        private string valuationMethodField;
        
        private string dispatchCountryField;
        
        private string destinationCountryField;
        
        private partyType exporterField;
        
        private System.Collections.Generic.List<package> packagesField;
        
        private System.Collections.Generic.List<previousDocument> previousDocumentsField;
        
        private System.Collections.Generic.List<string> containersField;
        
        private System.Collections.Generic.List<documentAndCertificate> documentsAndCertificatesField;
        
        private System.Collections.Generic.List<additionalInformation> aiStatementsField;
        
        private System.Collections.Generic.List<additionOrDeduction> additionsAndDeductionsField;
        
        private System.Collections.Generic.List<fiscalReference> additionalFiscalReferencesField;
        
        private System.Collections.Generic.List<taxline> taxlinesField;
        
        public cdsImportSimplifiedDeclarationItem() {
            this.taxlinesField = new System.Collections.Generic.List<taxline>();
            this.additionalFiscalReferencesField = new System.Collections.Generic.List<fiscalReference>();
            this.additionsAndDeductionsField = new System.Collections.Generic.List<additionOrDeduction>();
            this.aiStatementsField = new System.Collections.Generic.List<additionalInformation>();
            this.documentsAndCertificatesField = new System.Collections.Generic.List<documentAndCertificate>();
            this.containersField = new System.Collections.Generic.List<string>();
            this.previousDocumentsField = new System.Collections.Generic.List<previousDocument>();
            this.packagesField = new System.Collections.Generic.List<package>();
            this.exporterField = new partyType();
            this.originField = new countryChoice();
            this.additionalProcedureCodesField = new System.Collections.Generic.List<string>();
            this.additionalCommodityCodesField = new System.Collections.Generic.List<string>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string itemNumber {
            get {
                return this.itemNumberField;
            }
            set {
                this.itemNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string commodityCode {
            get {
                return this.commodityCodeField;
            }
            set {
                this.commodityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalCommodityCode", IsNullable=false)]
        public System.Collections.Generic.List<string> additionalCommodityCodes {
            get {
                return this.additionalCommodityCodesField;
            }
            set {
                this.additionalCommodityCodesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=3)]
        public string procedureCode {
            get {
                return this.procedureCodeField;
            }
            set {
                this.procedureCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalProcedureCode", IsNullable=false)]
        public System.Collections.Generic.List<string> additionalProcedureCodes {
            get {
                return this.additionalProcedureCodesField;
            }
            set {
                this.additionalProcedureCodesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string goodsDescription {
            get {
                return this.goodsDescriptionField;
            }
            set {
                this.goodsDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string cusCode {
            get {
                return this.cusCodeField;
            }
            set {
                this.cusCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public countryChoice origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string originCountry {
            get {
                return this.originCountryField;
            }
            set {
                this.originCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string countryOfPreferentialOrigin {
            get {
                return this.countryOfPreferentialOriginField;
            }
            set {
                this.countryOfPreferentialOriginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string preference {
            get {
                return this.preferenceField;
            }
            set {
                this.preferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string quota {
            get {
                return this.quotaField;
            }
            set {
                this.quotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public double itemPriceAmount {
            get {
                return this.itemPriceAmountField;
            }
            set {
                this.itemPriceAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool itemPriceAmountSpecified {
            get {
                return this.itemPriceAmountFieldSpecified;
            }
            set {
                this.itemPriceAmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public double netMass {
            get {
                return this.netMassField;
            }
            set {
                this.netMassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netMassSpecified {
            get {
                return this.netMassFieldSpecified;
            }
            set {
                this.netMassFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public double grossMass {
            get {
                return this.grossMassField;
            }
            set {
                this.grossMassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grossMassSpecified {
            get {
                return this.grossMassFieldSpecified;
            }
            set {
                this.grossMassFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public double supplementaryUnits {
            get {
                return this.supplementaryUnitsField;
            }
            set {
                this.supplementaryUnitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supplementaryUnitsSpecified {
            get {
                return this.supplementaryUnitsFieldSpecified;
            }
            set {
                this.supplementaryUnitsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=16)]
        public string valuationMethod {
            get {
                return this.valuationMethodField;
            }
            set {
                this.valuationMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string dispatchCountry {
            get {
                return this.dispatchCountryField;
            }
            set {
                this.dispatchCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string destinationCountry {
            get {
                return this.destinationCountryField;
            }
            set {
                this.destinationCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public partyType exporter {
            get {
                return this.exporterField;
            }
            set {
                this.exporterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=20)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<package> packages {
            get {
                return this.packagesField;
            }
            set {
                this.packagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=21)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<previousDocument> previousDocuments {
            get {
                return this.previousDocumentsField;
            }
            set {
                this.previousDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=22)]
        [System.Xml.Serialization.XmlArrayItemAttribute("container", IsNullable=false)]
        public System.Collections.Generic.List<string> containers {
            get {
                return this.containersField;
            }
            set {
                this.containersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=23)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<documentAndCertificate> documentsAndCertificates {
            get {
                return this.documentsAndCertificatesField;
            }
            set {
                this.documentsAndCertificatesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=24)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<additionalInformation> aiStatements {
            get {
                return this.aiStatementsField;
            }
            set {
                this.aiStatementsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=25)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<additionOrDeduction> additionsAndDeductions {
            get {
                return this.additionsAndDeductionsField;
            }
            set {
                this.additionsAndDeductionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=26)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalFiscalReference", IsNullable=false)]
        public System.Collections.Generic.List<fiscalReference> additionalFiscalReferences {
            get {
                return this.additionalFiscalReferencesField;
            }
            set {
                this.additionalFiscalReferencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=27)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<taxline> taxlines {
            get {
                return this.taxlinesField;
            }
            set {
                this.taxlinesField = value;
            }
        }
    }
}
#pragma warning restore 1591
