namespace CYRETIX.Sequoia.Api.Common.Domain.Ctc;

#pragma warning disable 1591

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

public class CtcCustomsOffice
{
}

/// <remarks />
[GeneratedCode("System.Xml", "4.8.9032.0")]
[Serializable]
[DesignerCategory("code")]
[XmlType(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/customsOffice")]
[XmlRoot(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/customsOffice", IsNullable = true)]
public class customsOffice
{
    private string referenceNumberField;

    [XmlElement(Order = 0)]
    public string referenceNumber
    {
        get => this.referenceNumberField;
        set => this.referenceNumberField = value;
    }
}
