namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Events;

    /// <summary>
    /// Service client to access functionality exposed by the CDS Message Processing Service
    /// </summary>
    public interface ICdsMessageProcessingServiceClient : IServiceClient
    {
        /// <summary>
        /// Sends the CDS declaration.
        /// </summary>
        /// <param name="declarationIdentifier">The declaration identifier.</param>
        void SendCdsDeclaration(IEntityIdentifier declarationIdentifier);

        /// <summary>
        /// Deletes the CDS declaration.
        /// </summary>
        /// <param name="declarationIdentifier">The declaration identifier.</param>
        /// <param name="reasonForDeletion">The reason for deletion.</param>
        /// <param name="supersedingMrn">The superseding mrn.</param>
        void DeleteCdsDeclaration(IEntityIdentifier declarationIdentifier, string reasonForDeletion, string supersedingMrn);

        /// <summary>
        /// Amends the CDS declaration.
        /// </summary>
        /// <param name="declarationIdentifier">The declaration identifier.</param>
        /// <param name="reasonForAmendment">The reason for amendment.</param>
        void SendCdsDeclarationAmendment(IEntityIdentifier declarationIdentifier, string reasonForAmendment);

        /// <summary>
        /// The upload cds documents.
        /// </summary>
        /// <param name="documentsToUpload">
        ///     The documents to upload.
        /// </param>
        /// <param name="localReferenceNumber">
        ///     The local reference number.
        /// </param>
        void UploadCdsDocuments(IList<ICdsDocumentMetaData> documentsToUpload, string localReferenceNumber);

        /// <summary>
        /// Arrive a goods location for a CDS declaration that is not linked to consignment or lot.
        /// </summary>
        /// <param name="declarationIdentifier"></param>
        /// <param name="goodsLocationCountry"></param>
        /// <param name="goodsLocationType"></param>
        /// <param name="goodsLocationQualifier"></param>
        /// <param name="goodsLocationDetail"></param>
        /// <param name="borderTransportCountry"></param>
        void ArriveNonInventoryLinkedCdsDeclaration(IEntityIdentifier declarationIdentifier, string goodsLocationCountry, string goodsLocationType, string goodsLocationQualifier, string goodsLocationDetail, string borderTransportCountry);

        /// <summary>
        /// Sends a Safety and Security declaration
        /// </summary>
        /// <param name="localReferenceNumber">
        /// The local reference number.
        /// </param>
        void SendSafetyAndSecurityDeclaration(string localReferenceNumber);
    }
}
