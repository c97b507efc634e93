namespace CYRETIX.Sequoia.Api.Common.Domain
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/NctsDeclaration")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/NctsDeclaration", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class nctsDeclaration {
        
        private nctsDeclarationDeclarationType declarationTypeField;
        
        private string localReferenceNumberField;
        
        private string senderIdField;
        
        private System.DateTime controlDateLimitField;
        
        private bool controlDateLimitFieldSpecified;
        
        private nctsParty consignorField;
        
        private nctsParty consigneeField;
        
        private nctsParty principalField;
        
        private country borderTransportCountryField;
        
        private transportMode borderTransportModeField;
        
        private string departureCustomsOfficeField;
        
        private country departureTransportCountryField;
        
        private country destinationCountryField;
        
        private string destinationCustomsOfficeField;
        
        private country dispatchCountryField;
        
        private transportMode inlandTransportModeField;
        
        private nctsDeclarationProcedureType procedureTypeField;
        
        private string agreedLocationOfGoodsCodeField;
        
        private string agreedLocationOfGoodsField;
        
        private string authorisationIdentityField;
        
        private string authorisedLocationOfGoodsCodeField;
        
        private string borderTransportIdentityField;

        private string customsSubPlaceField;

        private System.DateTime declarationDateField;
        
        private bool declarationDateFieldSpecified;
        
        private string declarationPlaceField;
        
        private string departureTransportIdentityField;
        
        private string holderIdentityField;
        
        private bool isContainerisedField;
        
        private bool isContainerisedFieldSpecified;
        
        private string representitiveCapacityField;
        
        private string representitiveNameField;
        
        private double totalGrossMassField;

        private bool totalGrossMassFieldSpecified;

        private string totalPackagesField;

        private nctsParty securityConsignorField;
        
        private nctsParty securityConsigneeField;
        
        private nctsParty securityCarrierField;
        
        private string placeOfLoadingField;

        private string transportChargesPaymentMethodField;

        private string commercialReferenceField;

        private string conveyanceReferenceField;

        private string placeOfUnloadingField;

        private string authorisedConsigneeEoriField;

        private System.Collections.Generic.List<country> routingCountriesField;
        
        private System.Collections.Generic.List<string> sealsField;
        
        private System.Collections.Generic.List<nctsDeclarationTransitOffice> transitOfficesField;
        
        private System.Collections.Generic.List<nctsGuarantee> guaranteesField;
        
        private System.Collections.Generic.List<string> externalReferencesField;
        
        private System.Collections.Generic.List<nctsDeclarationItem> itemsField;

        public nctsDeclaration() {
            this.seals = new System.Collections.Generic.List<string>();
            this.guarantees = new System.Collections.Generic.List<nctsGuarantee>();
            this.externalReferences = new System.Collections.Generic.List<string>();
            this.items = new System.Collections.Generic.List<nctsDeclarationItem>();
            this.transitOffices = new System.Collections.Generic.List<nctsDeclarationTransitOffice>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public nctsDeclarationDeclarationType declarationType {
            get {
                return this.declarationTypeField;
            }
            set {
                this.declarationTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string localReferenceNumber {
            get {
                return this.localReferenceNumberField;
            }
            set {
                this.localReferenceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string senderId {
            get {
                return this.senderIdField;
            }
            set {
                this.senderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime controlDateLimit {
            get {
                return this.controlDateLimitField;
            }
            set {
                this.controlDateLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool controlDateLimitSpecified {
            get {
                return this.controlDateLimitFieldSpecified;
            }
            set {
                this.controlDateLimitFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public nctsParty consignor {
            get {
                return this.consignorField;
            }
            set {
                this.consignorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public nctsParty consignee {
            get {
                return this.consigneeField;
            }
            set {
                this.consigneeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public nctsParty principal {
            get {
                return this.principalField;
            }
            set {
                this.principalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public country borderTransportCountry {
            get {
                return this.borderTransportCountryField;
            }
            set {
                this.borderTransportCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public transportMode borderTransportMode {
            get {
                return this.borderTransportModeField;
            }
            set {
                this.borderTransportModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string departureCustomsOffice {
            get {
                return this.departureCustomsOfficeField;
            }
            set {
                this.departureCustomsOfficeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public country departureTransportCountry {
            get {
                return this.departureTransportCountryField;
            }
            set {
                this.departureTransportCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public country destinationCountry {
            get {
                return this.destinationCountryField;
            }
            set {
                this.destinationCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string destinationCustomsOffice {
            get {
                return this.destinationCustomsOfficeField;
            }
            set {
                this.destinationCustomsOfficeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public country dispatchCountry {
            get {
                return this.dispatchCountryField;
            }
            set {
                this.dispatchCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public transportMode inlandTransportMode {
            get {
                return this.inlandTransportModeField;
            }
            set {
                this.inlandTransportModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public nctsDeclarationProcedureType procedureType {
            get {
                return this.procedureTypeField;
            }
            set {
                this.procedureTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string agreedLocationOfGoodsCode {
            get {
                return this.agreedLocationOfGoodsCodeField;
            }
            set {
                this.agreedLocationOfGoodsCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string agreedLocationOfGoods {
            get {
                return this.agreedLocationOfGoodsField;
            }
            set {
                this.agreedLocationOfGoodsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string authorisationIdentity {
            get {
                return this.authorisationIdentityField;
            }
            set {
                this.authorisationIdentityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string authorisedLocationOfGoodsCode {
            get {
                return this.authorisedLocationOfGoodsCodeField;
            }
            set {
                this.authorisedLocationOfGoodsCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string borderTransportIdentity {
            get {
                return this.borderTransportIdentityField;
            }
            set {
                this.borderTransportIdentityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string customsSubPlace {
            get {
                return this.customsSubPlaceField;
            }
            set {
                this.customsSubPlaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public System.DateTime declarationDate {
            get {
                return this.declarationDateField;
            }
            set {
                this.declarationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool declarationDateSpecified {
            get {
                return this.declarationDateFieldSpecified;
            }
            set {
                this.declarationDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string declarationPlace {
            get {
                return this.declarationPlaceField;
            }
            set {
                this.declarationPlaceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string departureTransportIdentity {
            get {
                return this.departureTransportIdentityField;
            }
            set {
                this.departureTransportIdentityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string holderIdentity {
            get {
                return this.holderIdentityField;
            }
            set {
                this.holderIdentityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public bool isContainerised {
            get {
                return this.isContainerisedField;
            }
            set {
                this.isContainerisedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isContainerisedSpecified {
            get {
                return this.isContainerisedFieldSpecified;
            }
            set {
                this.isContainerisedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string representitiveCapacity {
            get {
                return this.representitiveCapacityField;
            }
            set {
                this.representitiveCapacityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string representitiveName {
            get {
                return this.representitiveNameField;
            }
            set {
                this.representitiveNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public double totalGrossMass {
            get {
                return this.totalGrossMassField;
            }
            set {
                this.totalGrossMassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalGrossMassSpecified {
            get {
                return this.totalGrossMassFieldSpecified;
            }
            set {
                this.totalGrossMassFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=30)]
        public string totalPackages {
            get {
                return this.totalPackagesField;
            }
            set {
                this.totalPackagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public nctsParty securityConsignor {
            get {
                return this.securityConsignorField;
            }
            set {
                this.securityConsignorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public nctsParty securityConsignee {
            get {
                return this.securityConsigneeField;
            }
            set {
                this.securityConsigneeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public nctsParty securityCarrier {
            get {
                return this.securityCarrierField;
            }
            set {
                this.securityCarrierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string placeOfLoading {
            get {
                return this.placeOfLoadingField;
            }
            set {
                this.placeOfLoadingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string transportChargesPaymentMethod {
            get {
                return this.transportChargesPaymentMethodField;
            }
            set {
                this.transportChargesPaymentMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string commercialReference {
            get {
                return this.commercialReferenceField;
            }
            set {
                this.commercialReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string conveyanceReference {
            get {
                return this.conveyanceReferenceField;
            }
            set {
                this.conveyanceReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string placeOfUnloading {
            get {
                return this.placeOfUnloadingField;
            }
            set {
                this.placeOfUnloadingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string authorisedConsigneeEori {
            get {
                return this.authorisedConsigneeEoriField;
            }
            set {
                this.authorisedConsigneeEoriField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=40)]
        [System.Xml.Serialization.XmlArrayItemAttribute("routingCountry", IsNullable=false)]
        public System.Collections.Generic.List<country> routingCountries {
            get {
                return this.routingCountriesField;
            }
            set {
                this.routingCountriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=41)]
        [System.Xml.Serialization.XmlArrayItemAttribute("sealNumber", IsNullable=false)]
        public System.Collections.Generic.List<string> seals {
            get {
                return this.sealsField;
            }
            set {
                this.sealsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=42)]
        [System.Xml.Serialization.XmlArrayItemAttribute("transitOffice", IsNullable=false)]
        public System.Collections.Generic.List<nctsDeclarationTransitOffice> transitOffices {
            get {
                return this.transitOfficesField;
            }
            set {
                this.transitOfficesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=43)]
        [System.Xml.Serialization.XmlArrayItemAttribute("guarantee", IsNullable=false)]
        public System.Collections.Generic.List<nctsGuarantee> guarantees {
            get {
                return this.guaranteesField;
            }
            set {
                this.guaranteesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=44)]
        [System.Xml.Serialization.XmlArrayItemAttribute("externalReference", IsNullable=false)]
        public System.Collections.Generic.List<string> externalReferences {
            get {
                return this.externalReferencesField;
            }
            set {
                this.externalReferencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=45)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public System.Collections.Generic.List<nctsDeclarationItem> items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/NctsDeclaration")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class nctsDeclarationTransitOffice {
        
        private string destinationCustomsOfficeField;
        
        private System.DateTime arrivalTimeField;
        
        private bool arrivalTimeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string destinationCustomsOffice {
            get {
                return this.destinationCustomsOfficeField;
            }
            set {
                this.destinationCustomsOfficeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime arrivalTime {
            get {
                return this.arrivalTimeField;
            }
            set {
                this.arrivalTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool arrivalTimeSpecified {
            get {
                return this.arrivalTimeFieldSpecified;
            }
            set {
                this.arrivalTimeFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/NctsDeclarationIdentifier")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/NctsDeclarationIdentifier", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class nctsDeclarationIdentifier {
        
        private nctsDeclarationIdentityType nctsDeclarationIdentityField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public nctsDeclarationIdentityType nctsDeclarationIdentity {
            get {
                return this.nctsDeclarationIdentityField;
            }
            set {
                this.nctsDeclarationIdentityField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/NctsDeclarationIdentityType")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/NctsDeclarationIdentityType", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class nctsDeclarationIdentityType {
        
        private string localReferenceNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string localReferenceNumber {
            get {
                return this.localReferenceNumberField;
            }
            set {
                this.localReferenceNumberField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/NctsDeclarationItem")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/NctsDeclarationItem", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class nctsDeclarationItem {
        
        private nctsDeclarationItemDeclarationType declarationTypeField;

        private bool declarationTypeFieldSpecified;

        private country destinationCountryField;
        
        private country dispatchCountryField;
        
        private string itemNumberField;
        
        private string goodsDescriptionField;
        
        private string commodityCodeField;
        
        private double grossMassField;

        private bool grossMassFieldSpecified;

        private double netMassField;

        private bool netMassFieldSpecified;

        private System.Collections.Generic.List<string> containersField;
        
        private nctsParty consignorField;
        
        private nctsParty consigneeField;
        
        private nctsParty securityConsignorField;
        
        private nctsParty securityConsigneeField;
        
        private string transportChargesPaymentMethodField;

        private string commercialReferenceField;

        private string unDangerousGoodsField;

        private System.Collections.Generic.List<nctsDocument> producedDocumentsField;
        
        private System.Collections.Generic.List<nctsPackage> packagesField;
        
        private System.Collections.Generic.List<nctsPreviousDocument> previousDocumentsField;

        private System.Collections.Generic.List<nctsSpecialMention> specialMentionsField;

        private System.Collections.Generic.List<nctsDeclarationItemSensitiveGoods> sensitiveGoodsField;

        public nctsDeclarationItem() {
            this.containers = new System.Collections.Generic.List<string>();
            this.packages = new System.Collections.Generic.List<nctsPackage>();
            this.producedDocuments = new System.Collections.Generic.List<nctsDocument>();
            this.previousDocuments = new System.Collections.Generic.List<nctsPreviousDocument>();
            this.sensitiveGoodsField = new System.Collections.Generic.List<nctsDeclarationItemSensitiveGoods>();
            this.specialMentions = new System.Collections.Generic.List<nctsSpecialMention>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public nctsDeclarationItemDeclarationType declarationType {
            get {
                return this.declarationTypeField;
            }
            set {
                this.declarationTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool declarationTypeSpecified {
            get {
                return this.declarationTypeFieldSpecified;
            }
            set {
                this.declarationTypeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public country destinationCountry {
            get {
                return this.destinationCountryField;
            }
            set {
                this.destinationCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public country dispatchCountry {
            get {
                return this.dispatchCountryField;
            }
            set {
                this.dispatchCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=3)]
        public string itemNumber {
            get {
                return this.itemNumberField;
            }
            set {
                this.itemNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string goodsDescription {
            get {
                return this.goodsDescriptionField;
            }
            set {
                this.goodsDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string commodityCode {
            get {
                return this.commodityCodeField;
            }
            set {
                this.commodityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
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

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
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

        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("container", IsNullable=false)]
        public System.Collections.Generic.List<string> containers {
            get {
                return this.containersField;
            }
            set {
                this.containersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public nctsParty consignor {
            get {
                return this.consignorField;
            }
            set {
                this.consignorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public nctsParty consignee {
            get {
                return this.consigneeField;
            }
            set {
                this.consigneeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public nctsParty securityConsignor {
            get {
                return this.securityConsignorField;
            }
            set {
                this.securityConsignorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public nctsParty securityConsignee {
            get {
                return this.securityConsigneeField;
            }
            set {
                this.securityConsigneeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string transportChargesPaymentMethod {
            get {
                return this.transportChargesPaymentMethodField;
            }
            set {
                this.transportChargesPaymentMethodField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string commercialReference {
            get {
                return this.commercialReferenceField;
            }
            set {
                this.commercialReferenceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string unDangerousGoods {
            get {
                return this.unDangerousGoodsField;
            }
            set {
                this.unDangerousGoodsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=16)]
        [System.Xml.Serialization.XmlArrayItemAttribute("producedDocument", IsNullable=false)]
        public System.Collections.Generic.List<nctsDocument> producedDocuments {
            get {
                return this.producedDocumentsField;
            }
            set {
                this.producedDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=17)]
        [System.Xml.Serialization.XmlArrayItemAttribute("package", IsNullable=false)]
        public System.Collections.Generic.List<nctsPackage> packages {
            get {
                return this.packagesField;
            }
            set {
                this.packagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=18)]
        [System.Xml.Serialization.XmlArrayItemAttribute("previousDocument", IsNullable=false)]
        public System.Collections.Generic.List<nctsPreviousDocument> previousDocuments {
            get {
                return this.previousDocumentsField;
            }
            set {
                this.previousDocumentsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order=19)]
        [System.Xml.Serialization.XmlArrayItemAttribute("specialMention", IsNullable=false)]
        public System.Collections.Generic.List<nctsSpecialMention> specialMentions {
            get {
                return this.specialMentionsField;
            }
            set {
                this.specialMentionsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("sensitiveGoods", Order=20)]
        public System.Collections.Generic.List<nctsDeclarationItemSensitiveGoods> sensitiveGoods {
            get {
                return this.sensitiveGoodsField;
            }
            set {
                this.sensitiveGoodsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/NctsDeclarationItem")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class nctsDeclarationItemSensitiveGoods {
        
        private string codeField;
        
        private double quantityField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public double quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/NctsDocument")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/NctsDocument", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class nctsDocument {
        
        private string codeField;
        
        private string referenceField;
        
        private string otherInformationField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string otherInformation {
            get {
                return this.otherInformationField;
            }
            set {
                this.otherInformationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/NctsGuarantee")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/NctsGuarantee", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class nctsGuarantee {
        
        private string typeField;
        
        private string referenceNumberField;
        
        private string otherReferenceField;
        
        private string accessCodeField;
        
        private bool isNotValidForEcField;
        
        private bool isNotValidForEcFieldSpecified;
        
        private System.Collections.Generic.List<string> validationLimitationNonEcField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string referenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                this.referenceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string otherReference {
            get {
                return this.otherReferenceField;
            }
            set {
                this.otherReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string accessCode {
            get {
                return this.accessCodeField;
            }
            set {
                this.accessCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool isNotValidForEc {
            get {
                return this.isNotValidForEcField;
            }
            set {
                this.isNotValidForEcField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isNotValidForEcSpecified {
            get {
                return this.isNotValidForEcFieldSpecified;
            }
            set {
                this.isNotValidForEcFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("CountryCode", IsNullable=false)]
        public System.Collections.Generic.List<string> validationLimitationNonEc {
            get {
                return this.validationLimitationNonEcField;
            }
            set {
                this.validationLimitationNonEcField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/NctsPackage")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/NctsPackage", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class nctsPackage {
        
        private string kindField;
        
        private string numberOfPackagesField;
        
        private string marksField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string kind {
            get {
                return this.kindField;
            }
            set {
                this.kindField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string numberOfPackages {
            get {
                return this.numberOfPackagesField;
            }
            set {
                this.numberOfPackagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string marks {
            get {
                return this.marksField;
            }
            set {
                this.marksField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/NctsParty")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/NctsParty", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class nctsParty {
        
        private string traderIdentityNumberField;
        
        private string nameField;
        
        private string shortCodeField;
        
        private string streetField;
        
        private string cityField;
        
        private string postCodeField;
        
        private country countryCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string traderIdentityNumber {
            get {
                return this.traderIdentityNumberField;
            }
            set {
                this.traderIdentityNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string shortCode {
            get {
                return this.shortCodeField;
            }
            set {
                this.shortCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string postCode {
            get {
                return this.postCodeField;
            }
            set {
                this.postCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public country countryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
    }
}
