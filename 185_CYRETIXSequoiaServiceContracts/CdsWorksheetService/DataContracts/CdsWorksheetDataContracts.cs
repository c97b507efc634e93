/*
 * Declares the request, response and fault contracts of the CDS worksheet service. They cover
 * importing, reading, updating, finalising and deleting worksheets, handling transitional rows,
 * and turning worksheet rows into declarations. Most types are marked for both the data contract
 * serializer and protobuf-net, where each ProtoMember number is a wire tag that must stay stable.
 * The organise, map and save contracts chain by type: the organised items returned by one step are
 * the input of the next, and the declaration returned by the map step is the type the save step
 * takes.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts
{
    #region


    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto;
    using CdsSaveDeclarationResultInformationDto = CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto.CdsSaveDeclarationResultInformationDto;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

    using ProtoBuf;

    #endregion


    #region

    /// <summary>
    /// Unlike the other contracts here, this pair carries no serialization attributes, so it relies
    /// on how the chosen serializer treats unattributed types.
    /// </summary>
    public class GetWorksheetsToImportRequest
    {
        public string CdsWorksheetType { get; set; }

        public AccountLookupDto Customer { get; set; }
    }

    public class GetWorksheetsToImportResponse
    {
        public IList<CdsWorksheetHeaderDto> CdsWorksheetHeaders { get; set; }
    }


    #endregion


    #region

    [DataContract]
    [ProtoContract]
    public class DeleteCdsWorksheetsRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public List<EntityIdentifierDto> WorksHeaderIdentifier { get; set; }

        /// <summary>
        /// Starts with an empty identifier list, so callers that build the request with new can add
        /// ids straight away. The data contract serializer does not run this constructor when
        /// deserializing.
        /// </summary>
        public DeleteCdsWorksheetsRequest()
        {
            this.WorksHeaderIdentifier = new List<EntityIdentifierDto>();
        }
    }

    /// <summary>
    /// Like the other empty responses below, it has no members, so a reply carries no data.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteCdsWorksheetsResponse
    {
    }

    #endregion

    #region

    /// <summary>
    /// Unlike the bulk worksheet delete, this list is not created by a constructor, so it is null
    /// when the request is built with new.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteTransitionalRowsRequest
    {
        /// <summary>
        /// Gets or sets the transitional row identifiers.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<EntityIdentifierDto> TransitionalRowIdentifiers { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class DeleteTransitionalRowsResponse
    {
    }

    #endregion

    #region

    [DataContract]
    [ProtoContract]
    public class GetTransitionalDataResponse
    {
        /// <summary>
        /// Gets or sets the transitional row information.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<TransitionalRowInformationDto> TransitionalRowInformation { get; set; }

        /// <summary>
        /// Sets an empty list, so a response built with new reports no rows as an empty list rather
        /// than null.
        /// </summary>
        public GetTransitionalDataResponse()
        {
            this.TransitionalRowInformation = new List<TransitionalRowInformationDto>();
        }
    }

    #endregion

    #region 

    [DataContract]
    public class UnableToUpdateCdsWorksheetCustomerFault
    {
        [DataMember]
        [ProtoMember(10)]
        public string Reason { get; set; }
    }

    #endregion

    #region 

    [DataContract]
    [ProtoContract]
    public class UpdateCdsWorksheetCustomerRequest
    {
        /// <summary>
        /// The worksheet is named by entity identifier, and the replacement customer is given as an
        /// account lookup.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto CdsWorksheetIdentifier { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public AccountLookupDto NewCustomer { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class UpdateCdsWorksheetCustomerResponse
    {
    }

    #endregion

    #region 

    [DataContract]
    [ProtoContract]
    public class GetCdsWorksheetRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto WorksHeaderIdentifier { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsWorksheetResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public CdsWorksheetHeaderDto CdsWorksheetHeader { get; set; }
    }

    #endregion

    #region 

    [DataContract]
    [ProtoContract]
    public class UpdateCdsWorksheetRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public CdsWorksheetHeaderDto CdsWorksheetHeader { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class UpdateCdsWorksheetResponse
    {
    }

    #endregion

    #region

    [DataContract]
    [ProtoContract]
    public class ToggleFinaliseRequest
    {
        /// <summary>
        /// Identifies the worksheet by its reference string, rather than by an entity identifier as
        /// the get and delete requests do.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string WorksheetReference { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class ToggleFinaliseResponse
    {
    }

    #endregion

    #region

    [DataContract]
    [ProtoContract]
    public class DeleteCdsWorksheetResquest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto WorksHeaderIdentifier { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class DeleteCdsWorksheetResponse
    {
    }

    #endregion

    #region 

    /// <summary>
    /// Names a translator, the worksheet reference and type, an associated account and a file name,
    /// with wire tags running from 10 to 50 in steps of ten.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class ImportCdsWorksheetRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string TranslatorName { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string WorksheetReference { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public WorksheetTypeEnum WorksheetType { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public EntityIdentifierDto AssociatedAccountIdentifier { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string Filename { get; set; }
    }


    [DataContract]
    [ProtoContract]
    public class ImportCdsWorksheetResponse
    {
        /// <summary>
        /// Returns an identifier of the same type the get, update-customer and delete requests
        /// take.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto CdsWorksheetIdentifier { get; set; }
    }

    #endregion

    #region 

    /// <summary>
    /// Collects validation error texts, and its constructor starts an empty list so errors can be
    /// added directly.
    /// </summary>
    [DataContract]
    public class XmlSchemaValidationFault
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<string> ValidationErrors { get; set; }

        public XmlSchemaValidationFault()
        {
            this.ValidationErrors = new List<string>();
        }
    }

    #endregion

    #region 

    [DataContract]
    [ProtoContract]
    public class MapWorksheetRowToDeclarationItemRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public CdsDeclarationItemDto DeclarationItem { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public CdsWorksheetRowDto WorksheetRow { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class MapWorksheetRowToDeclarationItemResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public CdsDeclarationItemDto DeclarationItem { get; set; }
    }

    #endregion

    #region

    /// <summary>
    /// Has no members, so the fault type alone identifies the condition.
    /// </summary>
    [DataContract]
    public class WorksheetRowAndDeclarationItemIncompatibleFault
    {
    }

    #endregion

    #region 

    /// <summary>
    /// Both fields are marked with DataMember only, so the data contract serializer carries them
    /// but they have no protobuf tags.
    /// </summary>
    [DataContract]
    public class CdsWorksheetNotFoundFault
    {
        [DataMember]
        public string WorksheetReference { get; set; }

        [DataMember]
        public string Message { get; set; }
    }

    #endregion

    #region 

    [DataContract]
    [ProtoContract]
    public class OrganiseWorksheetRowsRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<OrganisableCdsWorksheetRowDto> RowsToOrganise { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class OrganiseWorksheetRowsResponse
    {
        /// <summary>
        /// Returns organised items, the same item type that the map and save requests take in turn.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<OrganisedCdsWorksheetItemDto> OrganisedRows { get; set; }
    }

    #endregion

    #region 

    [DataContract]
    [ProtoContract]
    public class MapOrganisedWorksheetRowsToCdsDeclarationRequest
    {
        /// <summary>
        /// This takes a List while the organise response exposes an IList, so that result has to be
        /// copied into a List before it is passed on.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public List<OrganisedCdsWorksheetItemDto> OrganisedCdsWorksheetItems { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class MapOrganisedWorksheetRowsToCdsDeclarationResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public CdsDeclarationDto DeclarationToSave { get; set; }
    }

    #endregion

    #region 

    [DataContract]
    [ProtoContract]
    public class SaveDeclarationAndTransitionalDataRequest
    {
        /// <summary>
        /// Takes a declaration of the type the map response returns, together with a list of
        /// organised items.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public CdsDeclarationDto DeclarationToSave { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public List<OrganisedCdsWorksheetItemDto> OrganisedCdsWorksheetItems { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class SaveDeclarationAndTransitionalDataResponse
    {
        /// <summary>
        /// The result type comes from the worksheet Dto namespace, chosen explicitly by the using
        /// alias at the top of the file.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public CdsSaveDeclarationResultInformationDto SaveDeclarationResultInformation { get; set; }
    }

    #endregion

    #region 

    [DataContract]
    [ProtoContract]
    public class AutoFinaliseCompletedWorksheetsRequest
    {
        /// <summary>
        /// Takes a batch of worksheet identifiers, and its response has no members.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<EntityIdentifierDto> WorksheetIdentifiers { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class AutoFinaliseCompletedWorksheetsResponse
    {
    }

    #endregion

    #region 

    [DataContract]
    public class UnableToLinkCdsDeclarationToAgentInventoryFault
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<string> ValidationErrors { get; set; }

        /// <summary>
        /// Like the schema validation fault, it starts with an empty error list for callers that
        /// build it with new.
        /// </summary>
        public UnableToLinkCdsDeclarationToAgentInventoryFault()
        {
            this.ValidationErrors = new List<string>();
        }
    }

    #endregion
}
