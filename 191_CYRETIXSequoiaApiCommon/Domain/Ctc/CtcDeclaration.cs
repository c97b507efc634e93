namespace CYRETIX.Sequoia.Api.Common.Domain.Ctc;

#pragma warning disable 1591
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
public class NctsDeclaration
{
}

/// <remarks />
[GeneratedCode("System.Xml", "4.8.9032.0")]
[Serializable]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/ncts/p5/declaration")]
[XmlRoot(Namespace = "cyretix.org.uk/Sequoia/ncts/p5/declaration", IsNullable = false)]
public class nctsDeclaration
{
    private string traderReferenceField;

    private string localReferenceNumberField;

    private party movementCustomerField;

    private DateTime transportDateField;

    private bool transportDateFieldSpecified;

    private string declarationTypeField;

    private string additionalDeclarationTypeField;

    private string officeOfDepartureField;

    private string officeOfDestinationField;

    private party holderOfTheTransitProcedureField;

    private nctsDeclarationRepresentative representativeField;

    private string tirHolderEoriField;

    private string tirCarnetField;

    private string securityField;

    private string specificCircumstancesField;

    private bool reducedDatasetField;

    private bool reducedDatasetFieldSpecified;

    private bool bindingItineraryField;

    private bool bindingItineraryFieldSpecified;

    private DateTime presentationDateTimeField;

    private bool presentationDateTimeFieldSpecified;

    private DateTime limitDateField;

    private bool limitDateFieldSpecified;

    private List<authorisation> authorisationsField;

    private List<nctsDeclarationOfficeOfTransit> officesOfTransitField;

    private List<customsOffice> officesOfExitForTransitField;

    private List<guaranteeDetails> guaranteesField;

    private consignment consignmentField;

    private List<movementExternalReferences> externalReferencesField;

    /// <remarks />
    public nctsDeclaration()
    {
        this.externalReferencesField = [];
        this.consignmentField = new consignment();
        this.guaranteesField = [];
        this.officesOfExitForTransitField = [];
        this.officesOfTransitField = [];
        this.authorisationsField = [];
        this.representativeField = new nctsDeclarationRepresentative();
        this.holderOfTheTransitProcedureField = new party();
        this.movementCustomerField = new party();
    }

    /// <remarks />
    [XmlElement(Order = 0)]
    public string traderReference
    {
        get => this.traderReferenceField;
        set => this.traderReferenceField = value;
    }

    /// <remarks />
    [XmlElement(Order = 1)]
    public string localReferenceNumber
    {
        get => this.localReferenceNumberField;
        set => this.localReferenceNumberField = value;
    }

    /// <remarks />
    [XmlElement(Order = 2)]
    public party movementCustomer
    {
        get => this.movementCustomerField;
        set => this.movementCustomerField = value;
    }

    /// <remarks />
    [XmlElement(DataType = "date", Order = 3)]
    public DateTime transportDate
    {
        get => this.transportDateField;
        set => this.transportDateField = value;
    }

    /// <remarks />
    [XmlIgnore]
    public bool transportDateSpecified
    {
        get => this.transportDateFieldSpecified;
        set => this.transportDateFieldSpecified = value;
    }

    /// <remarks />
    [XmlElement(Order = 4)]
    public string declarationType
    {
        get => this.declarationTypeField;
        set => this.declarationTypeField = value;
    }

    /// <remarks />
    [XmlElement(Order = 5)]
    public string additionalDeclarationType
    {
        get => this.additionalDeclarationTypeField;
        set => this.additionalDeclarationTypeField = value;
    }

    /// <remarks />
    [XmlElement(Order = 6)]
    public string officeOfDeparture
    {
        get => this.officeOfDepartureField;
        set => this.officeOfDepartureField = value;
    }

    /// <remarks />
    [XmlElement(Order = 7)]
    public string officeOfDestination
    {
        get => this.officeOfDestinationField;
        set => this.officeOfDestinationField = value;
    }

    /// <remarks />
    [XmlElement(Order = 8)]
    public party holderOfTheTransitProcedure
    {
        get => this.holderOfTheTransitProcedureField;
        set => this.holderOfTheTransitProcedureField = value;
    }

    /// <remarks />
    [XmlElement(Order = 9)]
    public nctsDeclarationRepresentative representative
    {
        get => this.representativeField;
        set => this.representativeField = value;
    }

    /// <remarks />
    [XmlElement(Order = 10)]
    public string tirHolderEori
    {
        get => this.tirHolderEoriField;
        set => this.tirHolderEoriField = value;
    }

    /// <remarks />
    [XmlElement(Order = 11)]
    public string tirCarnet
    {
        get => this.tirCarnetField;
        set => this.tirCarnetField = value;
    }

    /// <remarks />
    [XmlElement(DataType = "integer", Order = 12)]
    public string security
    {
        get => this.securityField;
        set => this.securityField = value;
    }

    /// <remarks />
    [XmlElement(Order = 13)]
    public string specificCircumstances
    {
        get => this.specificCircumstancesField;
        set => this.specificCircumstancesField = value;
    }

    /// <remarks />
    [XmlElement(Order = 14)]
    public bool reducedDataset
    {
        get => this.reducedDatasetField;
        set => this.reducedDatasetField = value;
    }

    /// <remarks />
    [XmlIgnore]
    public bool reducedDatasetSpecified
    {
        get => this.reducedDatasetFieldSpecified;
        set => this.reducedDatasetFieldSpecified = value;
    }

    /// <remarks />
    [XmlElement(Order = 15)]
    public bool bindingItinerary
    {
        get => this.bindingItineraryField;
        set => this.bindingItineraryField = value;
    }

    /// <remarks />
    [XmlIgnore]
    public bool bindingItinerarySpecified
    {
        get => this.bindingItineraryFieldSpecified;
        set => this.bindingItineraryFieldSpecified = value;
    }

    /// <remarks />
    [XmlElement(Order = 16)]
    public DateTime presentationDateTime
    {
        get => this.presentationDateTimeField;
        set => this.presentationDateTimeField = value;
    }

    /// <remarks />
    [XmlIgnore]
    public bool presentationDateTimeSpecified
    {
        get => this.presentationDateTimeFieldSpecified;
        set => this.presentationDateTimeFieldSpecified = value;
    }

    /// <remarks />
    [XmlElement(DataType = "date", Order = 17)]
    public DateTime limitDate
    {
        get => this.limitDateField;
        set => this.limitDateField = value;
    }

    /// <remarks />
    [XmlIgnore]
    public bool limitDateSpecified
    {
        get => this.limitDateFieldSpecified;
        set => this.limitDateFieldSpecified = value;
    }

    /// <remarks />
    [XmlArray(Order = 18)]
    [XmlArrayItem(IsNullable = false)]
    public List<authorisation> authorisations
    {
        get => this.authorisationsField;
        set => this.authorisationsField = value;
    }

    /// <remarks />
    [XmlArray(Order = 19)]
    [XmlArrayItem("officeOfTransit", IsNullable = false)]
    public List<nctsDeclarationOfficeOfTransit> officesOfTransit
    {
        get => this.officesOfTransitField;
        set => this.officesOfTransitField = value;
    }

    /// <remarks />
    [XmlArray(Order = 20)]
    [XmlArrayItem("officeOfExitForTransit", IsNullable = false)]
    public List<customsOffice> officesOfExitForTransit
    {
        get => this.officesOfExitForTransitField;
        set => this.officesOfExitForTransitField = value;
    }

    /// <remarks />
    [XmlArray(Order = 21)]
    [XmlArrayItem("guarantee", IsNullable = false)]
    public List<guaranteeDetails> guarantees
    {
        get => this.guaranteesField;
        set => this.guaranteesField = value;
    }

    /// <remarks />
    [XmlElement(Order = 22)]
    public consignment consignment
    {
        get => this.consignmentField;
        set => this.consignmentField = value;
    }
    /// <remarks />
    [XmlArray(Order = 23)]
    [XmlArrayItem("externalReference", IsNullable = false)]
    public List<movementExternalReferences> externalReferences
    {
        get => this.externalReferencesField;
        set => this.externalReferencesField = value;
    }
}

/// <remarks />
[GeneratedCode("System.Xml", "4.8.9032.0")]
[Serializable]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/ncts/p5/declaration")]
public class nctsDeclarationRepresentative
{
    private string eoriField;

    private string statusField;

    private contactDetails contactDetailsField;

    private crmAccountIdentity crmAccountIdentifierField;

    /// <remarks />
    [XmlElement(Order = 0)]
    public string eori
    {
        get => this.eoriField;
        set => this.eoriField = value;
    }

    /// <remarks />
    [XmlElement(DataType = "integer", Order = 1)]
    public string status
    {
        get => this.statusField;
        set => this.statusField = value;
    }

    /// <remarks />
    [XmlElement(Order = 2)]
    public contactDetails contactDetails
    {
        get => this.contactDetailsField;
        set => this.contactDetailsField = value;
    }

    /// <remarks />
    [XmlElement(Order = 3)]
    public crmAccountIdentity crmAccountIdentifier
    {
        get => this.crmAccountIdentifierField;
        set => this.crmAccountIdentifierField = value;
    }
}

/// <remarks />
[GeneratedCode("System.Xml", "4.8.9032.0")]
[Serializable]
[DesignerCategory("code")]
[XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/ncts/p5/declaration")]
public class nctsDeclarationOfficeOfTransit
{
    private customsOffice transitOfficeField;

    private DateTime arrivalDateTimeField;

    private bool arrivalDateTimeFieldSpecified;

    /// <remarks />
    [XmlElement(Order = 0)]
    public customsOffice transitOffice
    {
        get => this.transitOfficeField;
        set => this.transitOfficeField = value;
    }

    /// <remarks />
    [XmlElement(Order = 1)]
    public DateTime arrivalDateTime
    {
        get => this.arrivalDateTimeField;
        set => this.arrivalDateTimeField = value;
    }

    /// <remarks />
    [XmlIgnore]
    public bool arrivalDateTimeSpecified
    {
        get => this.arrivalDateTimeFieldSpecified;
        set => this.arrivalDateTimeFieldSpecified = value;
    }
}
#pragma warning restore 1591
