/*
 * Checks whether the declaration named in an XML request may be sent, and returns it when it may.
 * MapXmlToBusinessObject resets the inherited Errors list, parses the XML and finds exactly one
 * declaration by UCR and optional part number. It then rejects the declaration if its status
 * forbids sending or its type is EID. Collected DeclarationMappingError messages are copied into
 * the caller's list, and any error makes the result null.
 */
namespace CYRETIX.Sequoia.Api.XmlMapping
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    using CYRETIX.Sequoia.Api.Properties;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    using Microsoft.Practices.Unity;

    /// <summary>
    /// Class used to map the XML to the GB Declaration entity
    /// </summary>
    internal class MapXmlToSendGbDeclaration : MapXmlToDeclarationEntity, IMapXmlToBusinessObject
    {
        /// <summary>
        /// Maps the XML to the GB Declaration entity.
        /// </summary>
        /// <param name="xml">The XML to map to the business object</param>
        /// <param name="persistenceManager">PersistenceManager</param>
        /// <param name="unityContainer">IUnityContainer</param>
        /// <param name="errors">Errors</param>
        /// <returns>A GB Declaration entity</returns>
        public CYRETIXBusinessObject MapXmlToBusinessObject(string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors)
        {
            // A new list on each call stops errors from an earlier request on this instance from
            // failing this one.
            this.Errors = new List<DeclarationMappingError>();
            this.PersistenceManager = persistenceManager;

            var xDocument = this.ParseXml(xml);
            if (this.Errors.Count > 0)
            {
                // Check for parse errors
                errors.AddRange(this.Errors.Select(error => error.ErrorMessage));
                return null;
            }

            // FindDeclaration returns null whenever it records an error, so the status and EID
            // checks below are skipped for a missing or ambiguous declaration.
            var declaration = this.FindDeclaration(xDocument);
            if (!BusinessObjectFunctions.IsBusinessObjectNull(declaration))
            {
                this.CheckDeclarationStatus(declaration);
            }

            // EID declarations are refused even when their status passes, and this error is added
            // alongside any status error.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(declaration) && declaration.DeclarationType == DeclarationTypeDataRow.EID(persistenceManager))
            {
                this.Errors.Add(new DeclarationMappingError("SendDeclaration", Resources.NotAllowedToSendOisDeclarationErrorMessage));
            }

            if (this.Errors.Count > 0)
            {
                // Check for mapping errors
                errors.AddRange(this.Errors.Select(error => error.ErrorMessage));
            }

            return this.Errors.Count > 0 ? null : declaration;
        }

        /// <summary>
        /// Created, CancellationRequested, ErrorsReported and AwaitingTransmission always pass. The
        /// accepted and lodged statuses and InventoryFailure pass only if the SAD header has at
        /// least one amendment. For example, Lodged with no amendments gets an error but Lodged
        /// with one does not, and any status outside both groups gets an error.
        /// </summary>
        private void CheckDeclarationStatus(Declaration declaration)
        {
            if (declaration.DeclarationStatus == DeclarationStatusDataRow.Created(this.PersistenceManager) ||
                declaration.DeclarationStatus == DeclarationStatusDataRow.CancellationRequested(this.PersistenceManager) ||
                declaration.DeclarationStatus == DeclarationStatusDataRow.ErrorsReported(this.PersistenceManager) ||
                declaration.DeclarationStatus == DeclarationStatusDataRow.AwaitingTransmission(this.PersistenceManager))
            {
                return;
            }

            if (declaration.DeclarationStatus == DeclarationStatusDataRow.Accepted(this.PersistenceManager) ||
                declaration.DeclarationStatus == DeclarationStatusDataRow.AcceptedAndQueried(this.PersistenceManager) ||
                declaration.DeclarationStatus == DeclarationStatusDataRow.AcceptedAndPermittedToProgress(this.PersistenceManager) ||
                declaration.DeclarationStatus == DeclarationStatusDataRow.Lodged(this.PersistenceManager) ||
                declaration.DeclarationStatus == DeclarationStatusDataRow.LodgedAndQueried(this.PersistenceManager) ||
                declaration.DeclarationStatus == DeclarationStatusDataRow.InventoryFailure(this.PersistenceManager) ||
                declaration.DeclarationStatus == DeclarationStatusDataRow.LodgedWithErrors(this.PersistenceManager))
            {
                if (declaration.SadHeader.Amendments.Count > 0)
                {
                    return;
                }
            }

            this.Errors.Add(new DeclarationMappingError("DeclarationStatus", Resources.DeclarationStatusPreventsUpdatingErrorMessage));
        }

        private Declaration FindDeclaration(XDocument xDocument)
        {
            var incomingDeclarationUcr = this.GetStringValueFromXml(xDocument, "declarationUcr");
            var incomingPartNumber = this.GetStringValueFromXml(xDocument, "declarationUcrPartNumber");

            // With a part number, the query uses both the UCR and the part number; otherwise it
            // uses the UCR alone.
            var query = !string.IsNullOrEmpty(incomingPartNumber)
                        ? DeclarationQueries.GetDeclarationByUcrAndPartNumber(incomingDeclarationUcr, incomingPartNumber)
                        : DeclarationQueries.GetDeclarationByUcr(incomingDeclarationUcr);

            var declarations = this.PersistenceManager.GetEntities<Declaration>(query);

            if (declarations.Count == 0)
            {
                this.Errors.Add(new DeclarationMappingError("NoDeclarationFound", Resources.UnableToFindDeclarationErrorMessage));
            }

            if (declarations.Count > 1)
            {
                this.Errors.Add(new DeclarationMappingError("NoUniqueDeclarationFound", Resources.NoUniqueDeclarationFoundErrorMessage));
            }

            // Parse errors have already returned before this point, so declarations[0] is reached
            // only when exactly one row came back.
            return this.Errors.Count > 0 ? null : declarations[0];
        }
    }
}
