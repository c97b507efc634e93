#nullable disable
namespace CYRETIX.Sequoia.Api.Common.Domain.Ctc;

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

[GeneratedCode("System.Xml", "4.8.9032.0")]
[Serializable]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/ncts/p5/consignment")]
public class consignmentBorderTransportMeans
{
    private customsOffice customsOfficeField;

    private transportMeans transportMeansField;

    private string conveyanceReferenceNumberField;

    [XmlElement(Order = 0)]
    public customsOffice customsOffice
    {
        get => this.customsOfficeField;
        set => this.customsOfficeField = value;
    }

    [XmlElement(Order = 1)]
    public transportMeans transportMeans
    {
        get => this.transportMeansField;
        set => this.transportMeansField = value;
    }

    [XmlElement(Order = 2)]
    public string conveyanceReferenceNumber
    {
        get => this.conveyanceReferenceNumberField;
        set => this.conveyanceReferenceNumberField = value;
    }
}
