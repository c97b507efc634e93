namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration {
    using System.Collections.Generic;
    using System.Xml.Serialization;

    // A CDS declaration that is created through the API: its local reference number is checked, or generated from the badge.
    public interface IIdentifyCdsDeclaration {
        string localReferenceNumber { get; set; }
        string badge { get; set; }
    }

    // A CDS declaration update payload, as the update request checks it against the stored declaration.
    public interface ICdsDeclarationUpdate {
        string LocalReferenceNumber { get; }
        string DeclarationUcr { get; }
        string DeclarationUcrPartNumber { get; }
        string MasterUcr { get; }
        string DeclarationType { get; }
        string ReasonForAmendment { get; }
        bool AreAnyItemsBeingDeleted { get; }
        IList<int> GetItemNumbers();
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CountryChoice", IncludeInSchema=false)]
    public enum CountryChoiceType {
        countryOfPreferentialOrigin,
        [System.Xml.Serialization.XmlEnumAttribute("originCountry")]
        countryOfOrigin,
        // the same choice in the origin of a CDS import worksheet row, whose elements stand in that schema's namespace
        [System.Xml.Serialization.XmlEnumAttribute("cyretix.org.uk/Sequoia/CdsImportWorksheetRow:countryOfPreferentialOrigin")]
        worksheetCountryOfPreferentialOrigin,
        [System.Xml.Serialization.XmlEnumAttribute("cyretix.org.uk/Sequoia/CdsImportWorksheetRow:originCountry")]
        worksheetCountryOfOrigin,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/DeliveryTermsLocation", IncludeInSchema=false)]
    public enum DeliveryTermsChoiceType {
        deliveryTermsLocation,
        deliveryTermsUnLocode,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/Taxline")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/Taxline", IsNullable=true)]
    public class taxline {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string taxType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public double taxBaseQuantity { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxBaseQuantitySpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string measurementUnit { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public double taxBaseAmount { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxBaseAmountSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string currency { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public double taxPayable { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxPayableSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string methodOfPayment { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public double total { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalSpecified { get; set; }
    }
}
