namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    /// <summary>
    /// Declares the data operations required for ICS declarations.
    /// </summary>
    public interface IIcsDataProvider
    {
        /// <summary>
        /// Gets ICS declarations.
        /// </summary>
        /// <param name="sequoiaQuery">Query to filter and sort results by.</param>
        /// <returns>ICS declarations that match the query.</returns>
        IList<IIcsDeclarationInformationData> GetIcsDeclarations(ISequoiaQuery sequoiaQuery);

        /// <summary>
        /// Gets a single ICS declaration.
        /// </summary>
        /// <param name="localReferenceNumber">Local Reference Number for ICS declaration</param>
        /// <returns>ICS declaration that matches the query.</returns>
        IIcsDeclarationData GetIcsDeclaration(string localReferenceNumber);

        /// <summary>
        /// Saves a single ICS declaration.
        /// </summary>
        /// <param name="data">ICS declaration to save.</param>
        /// <returns>ICS Declaration Id</returns>
        Guid UpsertIcsDeclaration(IIcsDeclarationData data);

        /// <summary>
        /// Deletes an ICS declaration.
        /// </summary>
        /// <param name="declarationId">Unique identifier of declaration</param>
        void DeleteIcsDeclaration(Guid declarationId);

        /// <summary>
        /// Gets a Locally Stored ICS declaration
        /// </summary>
        /// <param name="localReferenceNumber">Local Reference Number for ICS declaration</param>
        /// <returns>ICS declaration has a LRN that match the query.</returns>
        IIcsDeclarationData GetLocallyStoredIcsDeclaration(string localReferenceNumber);

        /// <summary>
        /// Gets a Locally Stored ICS declaration
        /// </summary>
        /// <param name="movementReferenceNumber">Movement Reference Number for ICS declaration</param>
        /// <returns>ICS declaration has a MRN that match the query.</returns>
        IIcsDeclarationData GetLocallyStoredIcsDeclarationByMrn(string movementReferenceNumber);

        /// <summary>
        /// Gets an additional information request for an ICS declaration.
        /// </summary>
        /// <param name="localReferenceNumber">Local reference number for associated ICS declaration.</param>
        /// <param name="heliosRequestMessageId">The unique identifier of the Information Request</param>
        /// <returns>IIcsAdditionalInformationQueryData query object</returns>
        IIcsAdditionalInformationQueryData GetIcsAdditionalInformationQuery(string localReferenceNumber, Guid heliosRequestMessageId);
        
        /// <summary>
        /// Upserts an additional information request.
        /// </summary>
        /// <param name="data">Object containing information request details.</param>
        void UpsertIcsAdditionalInformationQuery(IIcsAdditionalInformationQueryData data);

        /// <summary>
        /// Deletes an inbound addition information request message
        /// </summary>
        /// <param name="localReferenceNumber">LRN of ICS declaration.</param>
        void DeleteIcsInformationRequestDetails(string localReferenceNumber);
        
        /// <summary>
        /// Adds an ICS Declaration Template.
        /// </summary>
        /// <param name="declarationTemplateDataToSave">Data to save.</param>
        void UpsertIcsDeclarationTemplate(IIcsDeclarationTemplateData declarationTemplateDataToSave);

        /// <summary>
        /// Gets an ICS Declaration Template by Template Name.
        /// </summary>
        /// <param name="naturalKey">Name of the template.</param>
        /// <returns>Declaration Template data.</returns>
        IIcsDeclarationTemplateData GetIcsDeclarationTemplateByNaturalKey(string naturalKey);

        /// <summary>
        /// Deletes an ICS declaration Template.
        /// </summary>
        /// <param name="templateName">Name of template declaration</param>
        void DeleteIcsDeclarationTemplate(string templateName);
    }
}
