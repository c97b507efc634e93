// Written for the build: the root classes of the API message schemas that 168's requests and event mappers read and write
// (API version, association notification, FSU air waybill status update, consolidation create request, request batch and its response, QUANEBEX goods receipt and warehouse locations, CDS declaration identifier and modified-declaration list, GB declaration response and its published
// notification, ENS declaration identifier, details, create/update requests and update notification, air transport response)
// and that no file of the first commit declares; laid out as the generated schema classes beside them (xsd.exe style),
// with the members their callers use.
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain
{
    /// <summary>A consolidation to create: its type, references, the mode-specific details and the parties and ports.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/Consolidation")]
    [XmlRoot(Namespace = "cyretix.org.uk/Sequoia/Consolidation", IsNullable = false)]
    public partial class consolidation
    {
        [XmlElement(Order = 0)]
        public string consolidationType { get; set; }

        [XmlElement(Order = 1)]
        public string reference { get; set; }

        [XmlElement("air", typeof(airConsolidation), Order = 2)]
        [XmlElement("ocean", typeof(oceanConsolidation), Order = 2)]
        [XmlElement("roadExport", typeof(roadExportConsolidation), Order = 2)]
        [XmlElement("roadImport", typeof(roadImportConsolidation), Order = 2)]
        public object Item { get; set; }

        [XmlElement(Order = 3)]
        public unLocation originPort { get; set; }

        [XmlElement(Order = 4)]
        public unLocation destinationPort { get; set; }

        [XmlElement(Order = 5)]
        public account consignor { get; set; }

        [XmlElement(Order = 6)]
        public account consignee { get; set; }

        [XmlElement(Order = 7)]
        public string notes { get; set; }
    }

    /// <summary>The response the API publishes for an air transport message (FWB/FHL) acknowledgement or error.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/AirTransportResponse")]
    [XmlRoot(Namespace = "cyretix.org.uk/Sequoia/AirTransportResponse", IsNullable = false)]
    public partial class airTransportResponse
    {
        public string masterAirWaybill { get; set; }
        public string houseAirWaybill { get; set; }
        public DateTime statusDateTime { get; set; }
        public string originatingMessage { get; set; }
        public string messageTextDescription { get; set; }
        public airTransportResponseProcessingIndicator processingIndicator { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/AirTransportResponse")]
    public enum airTransportResponseProcessingIndicator
    {
        Acknowledgement,
        Error
    }

    /// <summary>A batch of API requests that ProcessBatchRequest runs in order: each message names the service operation,
    /// carries its payload, and the variables read from one response and written into a later payload.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/Batch")]
    [XmlRoot(Namespace = "cyretix.org.uk/Sequoia/Batch", IsNullable = false)]
    public partial class batch
    {
        [XmlArrayItem("message", IsNullable = false)]
        public List<batchMessage> messages { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/Batch")]
    public partial class batchMessage
    {
        public string request { get; set; }
        public string payload { get; set; }
        public batchMessageVariables variables { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/Batch")]
    public partial class batchMessageVariables
    {
        public batchMessageVariables()
        {
            parseInstruction = new List<batchMessageVariablesParseInstruction>();
            replaceInstruction = new List<batchMessageVariablesReplaceInstruction>();
        }

        [XmlElement("parseInstruction")]
        public List<batchMessageVariablesParseInstruction> parseInstruction { get; set; }

        [XmlElement("replaceInstruction")]
        public List<batchMessageVariablesReplaceInstruction> replaceInstruction { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/Batch")]
    public partial class batchMessageVariablesParseInstruction
    {
        public string variableName { get; set; }
        public string xPath { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/Batch")]
    public partial class batchMessageVariablesReplaceInstruction
    {
        public string variableName { get; set; }
    }

    /// <summary>The response to a request batch: one message per request run, with its result.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/BatchResponse")]
    [XmlRoot(Namespace = "cyretix.org.uk/Sequoia/BatchResponse", IsNullable = false)]
    public partial class batchResponse
    {
        public batchResponse()
        {
            messages = new List<batchResponseMessage>();
        }

        [XmlArrayItem("message", IsNullable = false)]
        public List<batchResponseMessage> messages { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/BatchResponse")]
    public partial class batchResponseMessage
    {
        public string request { get; set; }
        public string result { get; set; }
    }

    /// <summary>The notification the API publishes when a DUCR is associated with a MUCR.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/AssociationNotification")]
    [XmlRoot(Namespace = "cyretix.org.uk/Sequoia/AssociationNotification", IsNullable = false)]
    public partial class associationNotification
    {
        public associationNotification()
        {
            errors = new List<string>();
        }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public string declarationUcr { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public string declarationUcrPartNumber { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
        public string masterUcr { get; set; }

        [XmlArray(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
        [XmlArrayItem("errorMessage", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public List<string> errors { get; set; }

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 4)]
        public bool success { get; set; }
    }

    /// <summary>The version of the API, which GetApiVersion returns.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/ApiVersion")]
    [XmlRoot(Namespace = "cyretix.org.uk/Sequoia/ApiVersion", IsNullable = false)]
    public partial class apiVersion
    {
        public string version { get; set; }
    }

    /// <summary>The FSU status update of a master air waybill that the API publishes.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/AirWaybillFsuStatusUpdate")]
    [XmlRoot(Namespace = "cyretix.org.uk/Sequoia/AirWaybillFsuStatusUpdate", IsNullable = false)]
    public partial class airWaybillFsuStatusUpdate
    {
        public string masterAirWaybillNumber { get; set; }
        public DateTime statusDateTime { get; set; }

        [XmlElement("statusDetails")]
        public string[] statusDetails { get; set; }
    }

    /// <summary>The CDS declarations modified since a given time: each one's identity and when it was last modified.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/DeclarationCdsIdentifierList")]
    [XmlRoot("declarations", Namespace = "cyretix.org.uk/Sequoia/DeclarationCdsIdentifierList", IsNullable = false)]
    public partial class declarationCdsIdentifierList
    {
        [XmlElement("declaration")]
        public List<declarationsDeclaration> declaration { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/DeclarationCdsIdentifierList")]
    public partial class declarationsDeclaration
    {
        public cdsDeclarationIdentityType declarationIdentity { get; set; }
        public DateTime lastModified { get; set; }
    }

    /// <summary>Names a CDS declaration by its local or movement reference number.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/CdsDeclarationIdentifier")]
    [XmlRoot(Namespace = "cyretix.org.uk/Sequoia/CdsDeclarationIdentifier", IsNullable = false)]
    public partial class cdsDeclarationIdentifier
    {
        public cdsDeclarationIdentityType cdsDeclarationId { get; set; }
    }

    /// <summary>The full response to a GB declaration: its identity, the response and the acceptance responses.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/DeclarationGbResponse")]
    [XmlRoot(Namespace = "cyretix.org.uk/Sequoia/DeclarationGbResponse", IsNullable = false)]
    public partial class declarationGbResponse
    {
        public declarationGbResponse()
        {
            externalReferences = new List<string>();
            acceptanceResponse = new List<declarationGbAcceptanceResponse>();
        }

        public declarationGbIdentityType declarationIdentity { get; set; }
        public string responseType { get; set; }
        public DateTime responseTime { get; set; }
        public bool isFirstAcceptanceResponse { get; set; }

        [XmlArrayItem("externalReference", IsNullable = false)]
        public List<string> externalReferences { get; set; }

        [XmlElement("acceptanceResponse")]
        public List<declarationGbAcceptanceResponse> acceptanceResponse { get; set; }
    }

    /// <summary>The event the API publishes when a response to a GB declaration arrives.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/DeclarationResponseNotification")]
    [XmlRoot("declarationResponseNotification", Namespace = "cyretix.org.uk/Sequoia/DeclarationResponseNotification", IsNullable = false)]
    public partial class DeclarationGbResponseNotification
    {
        public DeclarationGbResponseNotification()
        {
            DeclarationIdentifier = new DeclarationResponseDeclarationIdentifier();
        }

        [XmlElement("declarationIdentifier")]
        public DeclarationResponseDeclarationIdentifier DeclarationIdentifier { get; set; }

        [XmlElement("declarationType")]
        public DeclarationResponseNotificationDeclarationType DeclarationType { get; set; }

        [XmlElement("reportType")]
        public string ReportType { get; set; }

        [XmlElement("jobReference")]
        public string JobReference { get; set; }

        [XmlElement("agentInventoryIdentifier")]
        public DeclarationResponseAgentInventoryIdentifier AgentInventoryIdentifier { get; set; }
    }

    [Serializable]
    public partial class DeclarationResponseDeclarationIdentifier
    {
        public DeclarationResponseDeclarationIdentifier()
        {
            DeclarationIdentity = new declarationGbIdentityType();
        }

        [XmlElement("declarationIdentity")]
        public declarationGbIdentityType DeclarationIdentity { get; set; }
    }

    [Serializable]
    public partial class DeclarationResponseAgentInventoryIdentifier
    {
        public DeclarationResponseAgentInventoryIdentifier()
        {
            AgentInventoryIdentity = new agentInventoryType();
        }

        [XmlElement("agentInventoryIdentity")]
        public agentInventoryType AgentInventoryIdentity { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "cyretix.org.uk/Sequoia/DeclarationResponseNotification")]
    public enum DeclarationResponseNotificationDeclarationType
    {
        ICR, IFD, SFD, ISD, ISW, IFW, EID, EFD, ECR, ELP, ESP, ESD,
    }
}

namespace CYRETIX.Sequoia.Api.Common.Domain.Quanebex
{
    /// <summary>A goods receipt against a QUANEBEX consignment: the pieces received and where they are stored.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/QuanebexGoodsReceipt")]
    [XmlRoot(Namespace = "cyretix.org.uk/Sequoia/QuanebexGoodsReceipt", IsNullable = false)]
    public partial class quanebexGoodsReceipt
    {
        public quanebexInventoryIdentifier quanebexConsignment { get; set; }
        public string numberOfPiecesReceived { get; set; }
        public warehouseLocation warehouseLocation { get; set; }
        public string warehouseLocationReference { get; set; }
    }

    /// <summary>The warehouse locations of a QUANEBEX badge.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/WarehouseLocations")]
    [XmlRoot(Namespace = "cyretix.org.uk/Sequoia/WarehouseLocations", IsNullable = false)]
    public partial class warehouseLocations
    {
        [XmlElement("location")]
        public List<warehouseLocation> locations { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "cyretix.org.uk/Sequoia/WarehouseLocations")]
    public partial class warehouseLocation
    {
        public string locationCode { get; set; }
    }
}

namespace CYRETIX.Sequoia.Api.Common.Domain.Ens
{
    /// <summary>An ENS declaration to create: its local reference number and the declaration data.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/ens")]
    [XmlRoot(Namespace = "cyretix.org.uk/Sequoia/ens", IsNullable = false)]
    public partial class ensDeclaration
    {
        public string localReferenceNumber { get; set; }
        public headerData declarationData { get; set; }
    }

    /// <summary>Names an ENS declaration by its local or movement reference number.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/EnsDeclarationIdentifier")]
    [XmlRoot(Namespace = "cyretix.org.uk/Sequoia/EnsDeclarationIdentifier", IsNullable = false)]
    public partial class ensDeclarationIdentifier
    {
        public ensDeclarationIdentityType ensDeclarationIdentity { get; set; }
    }

    /// <summary>An ENS declaration as the API returns it: its references, status and declaration data.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/EnsDeclarationDetails")]
    [XmlRoot(Namespace = "cyretix.org.uk/Sequoia/EnsDeclarationDetails", IsNullable = false)]
    public partial class ensDeclarationDetails
    {
        public string localReferenceNumber { get; set; }
        public string movementReferenceNumber { get; set; }
        public string status { get; set; }
        public DateTime statusDateTime { get; set; }
        public headerData declarationData { get; set; }
    }

    /// <summary>An update of an ENS declaration named by its local or movement reference number.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/ens/update")]
    [XmlRoot(Namespace = "cyretix.org.uk/Sequoia/ens/update", IsNullable = false)]
    public partial class ensDeclarationUpdate
    {
        [XmlElement("LocalReferenceNumber", typeof(string))]
        [XmlElement("MovementReferenceNumber", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }

        [XmlIgnore]
        public ItemChoiceType ItemElementName { get; set; }

        public headerData declaration { get; set; }
    }

    [Serializable]
    [XmlType(Namespace = "cyretix.org.uk/Sequoia/ens/update", IncludeInSchema = false)]
    public enum ItemChoiceType
    {
        LocalReferenceNumber,
        MovementReferenceNumber
    }

    /// <summary>The notification the API publishes when an ENS declaration's status changes.</summary>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/EnsDeclarationUpdateNotification")]
    [XmlRoot(Namespace = "cyretix.org.uk/Sequoia/EnsDeclarationUpdateNotification", IsNullable = false)]
    public partial class ensDeclarationUpdateNotification
    {
        public string localReferenceNumber { get; set; }
        public string movementReferenceNumber { get; set; }
        public string status { get; set; }
        public DateTime statusDateTime { get; set; }
        public string traderReference { get; set; }
        public string jobReference { get; set; }

        [XmlArrayItem("externalReference", IsNullable = false)]
        public List<ensDeclarationUpdateNotificationExternalReference> externalReferences { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/EnsDeclarationUpdateNotification")]
    public partial class ensDeclarationUpdateNotificationExternalReference
    {
        public string code { get; set; }
        public string description { get; set; }
    }
}
