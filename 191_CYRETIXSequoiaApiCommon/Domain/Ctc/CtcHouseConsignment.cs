namespace CYRETIX.Sequoia.Api.Common.Domain.Ctc;

#pragma warning disable 1591
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

public class CtcHouseConsignment
{
}

#pragma warning restore 1591

/// <remarks />
[GeneratedCode("System.Xml", "4.8.9032.0")]
[Serializable]
[DesignerCategory("code")]
[XmlType(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/houseConsignment")]
[XmlRoot(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/houseConsignment", IsNullable = true)]
public class houseConsignment
{
    private string dispatchCountryField;

    private string destinationCountryField;

    private string referenceNumberField;

    private decimal grossMassField;

    private bool grossMassFieldSpecified;

    private party consignorField;

    private noContactParty consigneeField;

    private List<supplyChainActor> supplyChainActorsField;

    private List<transportMeans> departureTransportDetailsField;

    private List<previousDocument> previousDocumentsField;

    private List<supportingDocument> supportingDocumentsField;

    private List<transportDocument> transportDocumentsField;

    private List<additionalReference> additionalReferencesField;

    private List<additionalInformation> additionalInformationField;

    private string transportChargesMethodOfPaymentField;

    private List<houseConsignmentItem> itemsField;

    /// <remarks />
    public houseConsignment()
    {
        this.itemsField = [];
        this.additionalInformationField = [];
        this.additionalReferencesField = [];
        this.transportDocumentsField = [];
        this.supportingDocumentsField = [];
        this.previousDocumentsField = [];
        this.departureTransportDetailsField = [];
        this.supplyChainActorsField = [];
        this.consigneeField = new noContactParty();
        this.consignorField = new party();
    }

    /// <remarks />
    [XmlElement(Order = 0)]
    public string dispatchCountry
    {
        get => this.dispatchCountryField;
        set => this.dispatchCountryField = value;
    }

    /// <remarks />
    [XmlElement(Order = 1)]
    public string destinationCountry
    {
        get => this.destinationCountryField;
        set => this.destinationCountryField = value;
    }

    /// <remarks />
    [XmlElement(Order = 2)]
    public string referenceNumber
    {
        get => this.referenceNumberField;
        set => this.referenceNumberField = value;
    }

    /// <remarks />
    [XmlElement(Order = 3)]
    public decimal grossMass
    {
        get => this.grossMassField;
        set => this.grossMassField = value;
    }

    /// <remarks />
    [XmlIgnore]
    public bool grossMassSpecified
    {
        get => this.grossMassFieldSpecified;
        set => this.grossMassFieldSpecified = value;
    }

    /// <remarks />
    [XmlElement(Order = 4)]
    public party consignor
    {
        get => this.consignorField;
        set => this.consignorField = value;
    }

    /// <remarks />
    [XmlElement(Order = 5)]
    public noContactParty consignee
    {
        get => this.consigneeField;
        set => this.consigneeField = value;
    }

    /// <remarks />
    [XmlArray(Order = 6)]
    [XmlArrayItem(IsNullable = false)]
    public List<supplyChainActor> supplyChainActors
    {
        get => this.supplyChainActorsField;
        set => this.supplyChainActorsField = value;
    }

    /// <remarks />
    [XmlArray(Order = 7)]
    [XmlArrayItem("departureTransportMeans", IsNullable = false)]
    public List<transportMeans> departureTransportDetails
    {
        get => this.departureTransportDetailsField;
        set => this.departureTransportDetailsField = value;
    }

    /// <remarks />
    [XmlArray(Order = 8)]
    [XmlArrayItem(IsNullable = false)]
    public List<previousDocument> previousDocuments
    {
        get => this.previousDocumentsField;
        set => this.previousDocumentsField = value;
    }

    /// <remarks />
    [XmlArray(Order = 9)]
    [XmlArrayItem(IsNullable = false)]
    public List<supportingDocument> supportingDocuments
    {
        get => this.supportingDocumentsField;
        set => this.supportingDocumentsField = value;
    }

    /// <remarks />
    [XmlArray(Order = 10)]
    [XmlArrayItem(IsNullable = false)]
    public List<transportDocument> transportDocuments
    {
        get => this.transportDocumentsField;
        set => this.transportDocumentsField = value;
    }

    /// <remarks />
    [XmlArray(Order = 11)]
    [XmlArrayItem(IsNullable = false)]
    public List<additionalReference> additionalReferences
    {
        get => this.additionalReferencesField;
        set => this.additionalReferencesField = value;
    }

    /// <remarks />
    [XmlArray(Order = 12)]
    [XmlArrayItem("additionalInformationDetails", IsNullable = false)]
    public List<additionalInformation> additionalInformation
    {
        get => this.additionalInformationField;
        set => this.additionalInformationField = value;
    }

    /// <remarks />
    [XmlElement(Order = 13)]
    public string transportChargesMethodOfPayment
    {
        get => this.transportChargesMethodOfPaymentField;
        set => this.transportChargesMethodOfPaymentField = value;
    }

    /// <remarks />
    [XmlArray(Order = 14)]
    [XmlArrayItem(IsNullable = false)]
    public List<houseConsignmentItem> items
    {
        get => this.itemsField;
        set => this.itemsField = value;
    }
}
