namespace CYRETIX.Sequoia.Api.Common.Domain.Fwb;

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

[GeneratedCodeAttribute("System.Xml", "4.6.1586.0")]
[SerializableAttribute()]
[DesignerCategoryAttribute("code")]
[XmlTypeAttribute(Namespace="schemas.example/Sequoia/Fwb/CarriersExecution")]
public class carriersExecution {
    
    private awbIssueDetails awbIssueDetailsField;
    
    private authorisation authorisationField;
    
    [XmlElementAttribute(Order=0)]
    public awbIssueDetails awbIssueDetails {
        get {
            return this.awbIssueDetailsField;
        }
        set {
            this.awbIssueDetailsField = value;
        }
    }
    
    [XmlElementAttribute(Order=1)]
    public authorisation authorisation {
        get {
            return this.authorisationField;
        }
        set {
            this.authorisationField = value;
        }
    }
}
