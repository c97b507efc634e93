/*
 * Updates an existing GB declaration from an XML message by purging its data and remapping it with
 * an import or export mapper. The inherited Errors and PersistenceManager are reset on each call
 * and act as shared state across the steps, which run in this order: parse, find the declaration
 * by UCR, resolve the declaration type, then update. After each step the collected messages are
 * copied to the caller's list, and null is returned if anything failed. An update is allowed only
 * while the declaration is in one of five statuses, and a mapping that produces amendments is
 * rejected.
 */
namespace CYRETIX.Sequoia.Api.XmlMapping
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using BusinessObjectModel;
    using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using Properties;
    using FensaFen.Persistence;
    using Microsoft.Practices.Unity;

    internal class MapXmlToUpdateGbDeclaration : MapXmlToDeclarationEntity, IMapXmlToBusinessObject
    {
        #region IMapXmlToBusinessObject Members

        public CYRETIXBusinessObject MapXmlToBusinessObject(string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors)
        {
            // Errors is recreated on every call so messages from an earlier message do not carry
            // over. PersistenceManager must be set here, before any lookup below uses it.
            Errors = new List<DeclarationMappingError>();
            PersistenceManager = persistenceManager;

            // A parse failure is detected through Errors, not through the returned document.
            var xDocument = ParseXml(xml);
            if (Errors.Count > 0)
            {
                errors.AddRange(Errors.Select(error => error.ErrorMessage));
                return null;
            }

            var declaration = FindDeclaration(xDocument);
            if (declaration.IsBusinessObjectNull())
            {
                errors.AddRange(Errors.Select(error => error.ErrorMessage));
                return null;
            }

            var declarationType = DetermineDeclarationType(xDocument);
            if (declarationType.IsBusinessObjectNull())
            {
                errors.AddRange(Errors.Select(error => error.ErrorMessage));
                return null;
            }

            var updatedDeclaration = UpdateDeclaration(xml, unityContainer, declarationType, declaration);
            if (Errors.Count > 0)
            {
                errors.AddRange(Errors.Select(error => error.ErrorMessage));
                return null;
            }

            return updatedDeclaration;
        }

        #endregion

        private CYRETIXBusinessObject UpdateDeclaration(string xml, IUnityContainer unityContainer, DeclarationType declarationType, Declaration declaration)
        {
            // The status check runs before PurgeData, so a declaration in a disallowed status is
            // left untouched.
            if (!CheckDeclarationStatusAllowsUpdate(declaration.DeclarationStatus))
            {
                Errors.Add(new DeclarationMappingError("DeclarationStatus", Resources.DeclarationStatusDisallowsUpdateErrorMessage));
                return null;
            }

            // Data is purged before the mapper is chosen, so the purge happens whichever branch
            // follows.
            declaration.PurgeData();

            IMapXmlToExistingBusinessObject mapper;
            var errors = new List<string>();
            // The mapper is resolved by named Unity registration: imports use the Gb Import
            // mapping and exports use the Gb Export mapping.
            if (declarationType.IsImport)
            {
                mapper = unityContainer.Resolve<IMapXmlToExistingBusinessObject>("mapping:\\Declaration\\Gb\\Import");
            }
            else if (declarationType.IsExport)
            {
                mapper = unityContainer.Resolve<IMapXmlToExistingBusinessObject>("mapping:\\Declaration\\Gb\\Export");
            }
            else
            {
                return null;
            }

            var cyretixBusinessObject = MapToExistingDeclaration(xml, declaration, unityContainer, errors, mapper) as Declaration;
            return cyretixBusinessObject;
        }

        private bool CheckDeclarationStatusAllowsUpdate(DeclarationStatus status)
        {
            // The allowed statuses are Created, ErrorsReported, TransmissionFailed,
            // CancellationRequested and InventoryFailure. Each is looked up through
            // PersistenceManager, so that must already be set.
            return ((status == DeclarationStatusDataRow.Created(PersistenceManager))
                    || (status == DeclarationStatusDataRow.ErrorsReported(PersistenceManager))
                    || (status == DeclarationStatusDataRow.TransmissionFailed(PersistenceManager))
                    || (status == DeclarationStatusDataRow.CancellationRequested(PersistenceManager))
                    || (status == DeclarationStatusDataRow.InventoryFailure(PersistenceManager)));
        }

        private CYRETIXBusinessObject MapToExistingDeclaration(string xml, Declaration declaration, IUnityContainer unityContainer,
            List<string> errors, IMapXmlToExistingBusinessObject mapper)
        {
            // The mapper writes to a local list of strings. Each entry is then wrapped as a
            // MappingError so that it flows through the same Errors list as the other steps.
            var mappedDeclaration = mapper.MapXmlToBusinessObject(xml, declaration, unityContainer, errors) as Declaration;

            if (errors.Count > 0)
            {
                foreach (var error in errors)
                {
                    Errors.Add(new DeclarationMappingError("MappingError", error));
                }

                return null;
            }

            // Any amendment produced by the mapping fails the update with a MappingError and a
            // null result.
            if (mappedDeclaration.SadHeader.Amendments.Count > 0)
            {
                Errors.Add(new DeclarationMappingError("MappingError",
                    "Reason for Amendment cannot be set when declaration has not be accepted"));
                return null;
            }
            return mappedDeclaration;
        }

        private DeclarationType DetermineDeclarationType(XDocument xDocument)
        {
            var declarationType = GetStringValueFromXml(xDocument, "declarationType");
            // The code EIDR is translated to EID before the lookup, and every other value is used
            // as given. When several types match, the first is taken.
            var declarationTypeQuery = RdbLibrary.DeclarationTypeQueries.GetDeclarationTypeByCode(declarationType == "EIDR" ? "EID" : declarationType);
            var declarationTypeResult = PersistenceManager.GetEntities<DeclarationType>(declarationTypeQuery);
            if (declarationTypeResult.Count == 0)
            {
                Errors.Add(new DeclarationMappingError(
                    "UnknownDeclarationType",
                    Resources.UnrecognisedDeclarationTypeErrorMessage));
                return null;
            }
            return declarationTypeResult[0];
        }

        private Declaration FindDeclaration(XDocument xDocument)
        {
            var ucr = GetStringValueFromXml(xDocument, "declarationUcr");
            var ucrPartNumber = GetStringValueFromXml(xDocument, "declarationUcrPart");
            // With a part number, for example UCR X and part 2, the query narrows to that part.
            // Without one, the UCR alone must identify a single declaration.
            var query = !string.IsNullOrEmpty(ucrPartNumber)
                            ? RdbLibrary.DeclarationQueries.GetDeclarationByUcrAndPartNumber(ucr, ucrPartNumber)
                            : RdbLibrary.DeclarationQueries.GetDeclarationByUcr(ucr);

            var declarationResult = PersistenceManager.GetEntities<Declaration>(query);
            if (declarationResult.Count == 0)
            {
                Errors.Add(new DeclarationMappingError(
                    "NoDeclarationFound",
                    Resources.UnableToFindDeclarationErrorMessage));
            }
            if (declarationResult.Count > 1)
            {
                Errors.Add(new DeclarationMappingError(
                    "NoUniqueDeclarationFound",
                    Resources.NoUniqueDeclarationFoundErrorMessage));
            }
            // Both the none-found and the more-than-one cases end here with null, so only a unique
            // match is returned.
            if (Errors.Count > 0)
            {
                return null;
            }

            return declarationResult[0];
        }
    }
}
