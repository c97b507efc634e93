/*
 * Reads a cancellation request XML, finds the declaration it names and returns it only if it may
 * be cancelled, otherwise copying error messages into the caller's list and returning null. State
 * is shared with the base class through Errors and PersistenceManager. Both are reset at the start
 * of each call, and they must be set before ParseXml and FindDeclaration run. The declaration must
 * have an ACC response carrying an acceptance with an ICS code. It must not be in inventory
 * failure, and it needs at least one amendment as the reason.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;

using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    /// <summary>
    /// Maps xml to send gb declaration cancellation.
    /// </summary>
    internal class MapXmlToSendGbDeclarationCancellation : MapXmlToDeclarationEntity, IMapXmlToBusinessObject
    {
        /// <summary>
        /// Maps the XML to business object.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <param name="persistenceManager">The persistence manager.</param>
        /// <param name="unityContainer">The unity container.</param>
        /// <param name="errors">The errors.</param>
        /// <returns>A CYRETIXBusinessObject.</returns>
        public CYRETIXBusinessObject MapXmlToBusinessObject(string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors)
        {
            // Errors is reset on every call because the instance keeps it between calls, and
            // ParseXml's problems are read from it straight afterwards.
            Errors = new List<DeclarationMappingError>();
            // FindDeclaration queries through this property, so it has to be assigned before the
            // lookup.
            PersistenceManager = persistenceManager;
            var xDocument = ParseXml(xml);
            if (Errors.Count > 0)
            {
                errors.AddRange(Errors.Select(error => error.ErrorMessage));
                return null;
            }

            // FindDeclaration returns null when no single match exists, and the cancellation
            // checks are then skipped.
            var declaration = FindDeclaration(xDocument);
            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration) == false)
            {
                var hasAcceptanceResponse =
                    declaration.SadHeader.SadResponses.Where(
                        response => response.TypeOfResponse == ResponseTypeDataRow.ACC(declaration.PersistenceManager))
                        .Any();
                // This is true only when some ACC response has at least one acceptance row with a
                // non-null IcsCode, which also implies hasAcceptanceResponse.
                var hasIcsAcceptance =
                    declaration.SadHeader.SadResponses.Where(
                        response => response.TypeOfResponse == ResponseTypeDataRow.ACC(declaration.PersistenceManager))
                        .SelectMany(response => response.SadAcceptanceResponses, (response, acceptance) => new { response, acceptance }).Where(a => BusinessObjectFunctions.IsBusinessObjectNull(a.acceptance.IcsCode) == false).Select(a => a.acceptance).Any();

                // The three checks are independent, so one request can collect several messages at
                // once.
                if (!hasAcceptanceResponse || !hasIcsAcceptance)
                {
                    Errors.Add(new DeclarationMappingError("NotAccepted", Properties.Resources.DeclarationNotAcceptedErrorMessage));
                }

                if (declaration.DeclarationStatus == DeclarationStatusDataRow.InventoryFailure(declaration.PersistenceManager))
                {
                    Errors.Add(new DeclarationMappingError("InventoryFailure", Properties.Resources.DeclarationInventoryFailurePreventsCancellation));
                }

                // Cancellation needs at least one amendment record on the header, which serves as
                // the reason for cancellation.
                if (declaration.SadHeader.Amendments.Count == 0)
                {
                    Errors.Add(new DeclarationMappingError("ReasonForAmendment", Properties.Resources.ReasonForCancellationRequiredErrorMessage));
                }
            }

            // This also forwards the lookup errors that FindDeclaration recorded.
            if (Errors.Count > 0)
            {
                errors.AddRange(Errors.Select(error => error.ErrorMessage));
            }

            return Errors.Count <= 0 ? declaration : null;
        }

        /// <summary>
        /// Finds the declaration.
        /// </summary>
        /// <param name="xDocument">The x document.</param>
        /// <returns>A Declaration.</returns>
        private Declaration FindDeclaration(XDocument xDocument)
        {
            var declarationUcr = GetStringValueFromXml(xDocument, "declarationUcr");
            var declarationUcrPartNumber = GetStringValueFromXml(xDocument, "declarationUcrPartNumber");

            // A missing or empty part number selects the UCR-only query; otherwise both values
            // must match.
            var query = string.IsNullOrEmpty(declarationUcrPartNumber)
                            ? BusinessObjectModel.RdbLibrary.DeclarationQueries.GetDeclarationByUcr(declarationUcr)
                            : BusinessObjectModel.RdbLibrary.DeclarationQueries.GetDeclarationByUcrAndPartNumber(declarationUcr, declarationUcrPartNumber);
            var declarations = PersistenceManager.GetEntities<Declaration>(query);

            if (declarations.Count == 0)
            {
                Errors.Add(new DeclarationMappingError("NoDeclarationFound", Properties.Resources.UnableToFindDeclarationErrorMessage));
            }

            // Two or more matches, for example the same UCR across parts when no part number was
            // sent, give "NoUniqueDeclarationFound".
            if (declarations.Count > 1)
            {
                Errors.Add(new DeclarationMappingError("NoUniqueDeclarationFound", Properties.Resources.NoUniqueDeclarationFoundErrorMessage));
            }

            // Errors was empty on entry, so this returns the single match only when neither count
            // check fired.
            return Errors.Count <= 0 ? declarations[0] : null;
        }
    }
}
