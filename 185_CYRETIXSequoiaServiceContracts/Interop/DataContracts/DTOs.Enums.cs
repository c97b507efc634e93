namespace CYRETIX.Sequoia.Service.Contracts.Interop.DataContracts {
    using System.Xml.Serialization;

    // The choice and code lists of the CustomsExportCreation schema that its generated classes refer to and no file held:
    // the choices are the element names the classes list; the declaration types are the export declaration types
    // of the Sequoia GB export declaration schema (DeclarationGbExport).

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation", IncludeInSchema=false)]
    public enum ItemChoiceType {
        iataPortCode,
        oceanPortCode,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation", IncludeInSchema=false)]
    public enum ItemChoiceType1 {
        accountNumber,
        shortCode,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation")]
    public enum worksheetWorksheetType {
        Import,
        Export,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation")]
    public enum exportDeclarationDeclarationType {
        EFD, ECR, ELP, ESP, ESD,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation")]
    public enum exportCreationJobDetailExportDeclarationsDeclarationType {
        EFD, ECR, ELP, ESP, ESD,
    }
}
