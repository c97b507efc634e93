namespace CYRETIX.Sequoia.Api.Common.Domain.Ctc;

#pragma warning disable 1591
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

public class CtcGuarantee
{
}
/// <remarks />
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
[System.SerializableAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/guarantee")]
[System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/guarantee", IsNullable = true)]
public class guaranteeDetails
{

    private string typeField;

    private string guaranteeReferenceField;

    private string otherGuaranteeReferenceField;

    private string accessCodeField;

    private string currencyField;

    private decimal amountField;

    private bool amountFieldSpecified;

    /// <remarks />
    [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
    public string type
    {
        get
        {
            return this.typeField;
        }
        set
        {
            this.typeField = value;
        }
    }

    /// <remarks />
    [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
    public string guaranteeReference
    {
        get
        {
            return this.guaranteeReferenceField;
        }
        set
        {
            this.guaranteeReferenceField = value;
        }
    }

    /// <remarks />
    [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
    public string otherGuaranteeReference
    {
        get
        {
            return this.otherGuaranteeReferenceField;
        }
        set
        {
            this.otherGuaranteeReferenceField = value;
        }
    }

    /// <remarks />
    [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
    public string accessCode
    {
        get
        {
            return this.accessCodeField;
        }
        set
        {
            this.accessCodeField = value;
        }
    }

    /// <remarks />
    [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
    public string currency
    {
        get
        {
            return this.currencyField;
        }
        set
        {
            this.currencyField = value;
        }
    }

    /// <remarks />
    [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
    public decimal amount
    {
        get
        {
            return this.amountField;
        }
        set
        {
            this.amountField = value;
        }
    }

    /// <remarks />
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool amountSpecified
    {
        get
        {
            return this.amountFieldSpecified;
        }
        set
        {
            this.amountFieldSpecified = value;
        }
    }
}
#pragma warning restore 1591
