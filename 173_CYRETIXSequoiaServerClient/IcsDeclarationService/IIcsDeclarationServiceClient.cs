namespace CYRETIX.Sequoia.Server.Client.IcsDeclarationService
{
    #region Using Directives

    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Error;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

    #endregion

    public interface IIcsDeclarationServiceClient : IServiceClient
    {
        /// <summary>
        /// Create an ICS declaration.
        /// </summary>
        /// <param name="icsDeclaration">ICS declaration request.</param>
        /// <param name="AssociatedCdsDeclarationIdentifiers">CDS declaration identifiers which is associated with the given ICS declaration object.</param>
        void CreateIcsDeclaration(IIcsDeclaration icsDeclaration, List<EntityIdentifierDto> AssociatedCdsDeclarationIdentifiers);

        /// <summary>
        /// Returns a collection of key information stored for ICS declarations that match query parameters.
        /// </summary>
        List<IcsDeclarationInformation> GetIcsDeclarations(ISequoiaQuery sequoiaQuery);

        /// <summary>
        /// Returns an ICS declaration that matches the local reference number.
        /// </summary>
        IIcsDeclaration GetIcsDeclaration(string localReferenceNumber);

        /// <summary>
        /// Save an ICS declaration.
        /// </summary>
        /// <param name="icsDeclaration">ICS declaration request.</param>
        SaveIcsDeclarationResult SaveIcsDeclaration(IIcsDeclaration icsDeclaration);

        /// <summary>
        /// Returns paged result for ICS declarations which matches query parameters.
        /// </summary>
        /// <param name="query">User criteria.</param>
        /// <param name="nextPageToken">Unique token to obtain a batch of results</param>
        FindIcsDeclarationPage GetFindIcsDeclarationPage(ISequoiaQuery query, Guid? nextPageToken);

        /// <summary>
        /// Update an ICS declaration locally.
        /// </summary>
        /// <param name="localReferenceNumber">ICS declaration local reference number.</param>
        /// <param name="movementReferenceNumber">Movement reference number.</param>
        /// <param name="statusCode">Movement status code.</param>
        /// <param name="statusDateTime">Movement status change date and time.</param>
        void UpdateIcsDeclarationLocally(string localReferenceNumber, string movementReferenceNumber, int statusCode, DateTime? statusDateTime);
        IIcsDeclaration GetLocallyStoredIcsDeclaration(string localReferenceNumber);
        IIcsDeclaration GetLocallyStoredIcsDeclarationByMrn(string localReferenceNumber);

        /// <summary>
        /// Deletes an ICS declaration.
        /// </summary>
        void DeleteIcsDeclaration(string localReferenceNumber);

        /// <summary>
        /// Amend an ICS declaration.
        /// </summary>
        /// <param name="icsDeclaration">ICS declaration.</param>
        AmendIcsDeclarationResult AmendIcsDeclaration(IIcsDeclaration icsDeclaration);

        /// <summary>
        /// Get an collection of error (business rule validation failures) received for ICS declaration.
        /// </summary>
        /// <param name="localReferenceNumber">ICS declaration.</param>
        /// <param name="messageId">ICS message id.</param>
        IList<IIcsDeclarationError> GetIcsDeclarationErrors(string localReferenceNumber, Guid messageId);

        /// <summary>
        /// Save an ICS additional information query in the DB.
        /// </summary>
        /// <param name="additionalInformationQuery">ICS additional information query.</param>
        void SaveAdditionalInformationQuery(IIcsAdditionalInformationQuery additionalInformationQuery);

        /// <summary>
        /// Get an ICS additional information query.
        /// </summary>
        /// <param name="localReferenceNumber">ICS declaration.</param>
        /// <param name="heliosRequestMessageId">ICS message id.</param>
        IIcsAdditionalInformationQuery GetAdditionalInformationQuery(string localReferenceNumber, Guid heliosRequestMessageId);

        IIcsDeclarationNotification GetIcsDeclarationNotification(string localReferenceNumber, Guid messageId);

        string GetRawIcsMessage(string localReferenceNumber, Guid heliosMessageId);

        void CreateIcsDeclarationTemplate(IIcsDeclarationTemplate template);

        FindIcsDeclarationTemplatePage GetIcsTemplateFindPage(ISequoiaQuery query, Guid? nextPageToken);

        void UpdateIcsDeclarationTemplate(IIcsDeclarationTemplate template);

        IIcsDeclarationTemplate GetIcsDeclarationTemplate(string templateName);

        void DeleteIcsDeclarationTemplate(string templateName);

        void GenerateIcsDeclarationReport(string localReferenceNumber, bool suppressPrint);
    }
}
