namespace CYRETIX.Sequoia.Api.Common.Domain.Ctc;

#pragma warning disable 1591
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

public class CtcContact
{
}
/// <remarks />
[GeneratedCode("System.Xml", "4.8.9032.0")]
[Serializable]
[DesignerCategory("code")]
[XmlType(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/contact")]
[XmlRoot(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/contact", IsNullable = true)]
public class contactDetails
{
    private string contactNameField;

    private string phoneNumberField;

    private string emailField;

    [XmlElement(Order = 0)]
    public string contactName
    {
        get => this.contactNameField;
        set => this.contactNameField = value;
    }

    [XmlElement(Order = 1)]
    public string phoneNumber
    {
        get => this.phoneNumberField;
        set => this.phoneNumberField = value;
    }

    [XmlElement(Order = 2)]
    public string email
    {
        get => this.emailField;
        set => this.emailField = value;
    }
}
#pragma warning restore 1591
