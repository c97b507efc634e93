#nullable disable
namespace CYRETIX.Sequoia.Api.Common.Domain.Ctc;

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;


[GeneratedCode("System.Xml", "4.8.9032.0")]
[Serializable]
[DesignerCategory("code")]
[XmlType(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/consignment")]
[XmlRoot(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/consignment", IsNullable = true)]
public class place
{
    private string unLocodeField;

    private string countryCodeField;

    private string locationField;

    [XmlElement(Order = 0)]
    public string unLocode
    {
        get => this.unLocodeField;
        set => this.unLocodeField = value;
    }

    [XmlElement(Order = 1)]
    public string countryCode
    {
        get => this.countryCodeField;
        set => this.countryCodeField = value;
    }

    [XmlElement(Order = 2)]
    public string location
    {
        get => this.locationField;
        set => this.locationField = value;
    }
}
