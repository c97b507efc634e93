namespace CYRETIX.Sequoia.Api.Common.Domain.Ctc;

#pragma warning disable 1591
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

public class CtcCrmAccountIdentifier
{
}
/// <remarks />
[GeneratedCode("System.Xml", "4.8.9032.0")]
[Serializable]
[DesignerCategory("code")]
[XmlType(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/crmaccountidentifier")]
[XmlRoot(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/crmaccountidentifier", IsNullable = true)]
public class crmAccountIdentity
{
    private string itemField;

    private ItemChoiceType itemElementNameField;

    [XmlElement("crmExternalId", typeof(string), Order = 0)]
    [XmlElement("crmShortCode", typeof(string), Order = 0)]
    [XmlChoiceIdentifier("ItemElementName")]
    public string Item
    {
        get => this.itemField;
        set => this.itemField = value;
    }

    [XmlElement(Order = 1)]
    [XmlIgnore]
    public ItemChoiceType ItemElementName
    {
        get => this.itemElementNameField;
        set => this.itemElementNameField = value;
    }
}
#pragma warning restore 1591
