/*
 * Validates an amendment to a declaration that has already been accepted, then purges the stored
 * declaration and re-maps it from the same XML. The public method runs fixed stages in order:
 * parse, find the declaration by UCR, resolve its type, require a reason for amendment and require
 * an accepted response. It stops at the first stage that fails, copies the recorded messages into
 * the caller's list and returns null. Lookups record problems in the inherited Errors list and
 * query through the inherited PersistenceManager, so both are set before any stage runs. The
 * import or export mapper is then resolved from the Unity container by name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapXmlToAmendAcceptedGbDeclaration : MapXmlToDeclarationEntity, IMapXmlToBusinessObject
    {
        public CYRETIXBusinessObject MapXmlToBusinessObject(string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors)
        {
            // Errors is reset on every call and PersistenceManager is set here because every later
            // lookup and error record goes through these inherited properties.
            Errors = new List<DeclarationMappingError>();
            PersistenceManager = persistenceManager;
            var xDocument = ParseXml(xml);
            // ParseXml signals failure only through Errors and a null document, so this check must
            // come before the document is used.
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

            // Only the first reasonForAmendment element in document order counts, and absent or
            // empty text is rejected.
            var reasonForAmendmentNode = xDocument.Descendants().Where(element => element.Name.LocalName == "reasonForAmendment").Select(element => element.Value).DefaultIfEmpty(null).FirstOrDefault();
            if (string.IsNullOrEmpty(reasonForAmendmentNode))
            {
                errors.Add(Resources.ReasonForAmendmentMandatoryErrorMessage);
                return null;
            }

            // The declaration counts as accepted when any response on its SAD header has the ACC
            // response type; otherwise nothing is changed.
            if (!((SadHeaderDataRow)declaration.SadHeader).SadResponses.Any(x => ((SadResponseDataRow)x).TypeOfResponse == ResponseTypeDataRow.ACC(declaration.PersistenceManager)))
            {
                errors.Add(Resources.DeclarationNotAcceptedErrorMessage);
                return null;
            }

            // Mapping problems come back through Errors rather than through the return value, so
            // Errors is checked before the result is handed back.
            var updateDeclaration = UpdateDeclaration(xml, unityContainer, declarationType, declaration);
            if (Errors.Count > 0)
            {
                errors.AddRange(Errors.Select(error => error.ErrorMessage));
                return null;
            }

            return updateDeclaration;
        }

        private CYRETIXBusinessObject UpdateDeclaration(string xml, IUnityContainer unityContainer, DeclarationType declarationType, Declaration declaration)
        {
            // Existing data is purged before the mapper writes the new values, so the declaration
            // is rebuilt from the XML rather than merged with its previous contents.
            declaration.PurgeData();
            IMapXmlToExistingBusinessObject mapper;
            var errors = new List<string>();
            if (declarationType.IsImport)
            {
                // A named registration chooses the mapper; a declaration type that is neither
                // import nor export gets no mapper.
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
            return MapToExistingDeclaration(xml, declaration, unityContainer, errors, mapper) as Declaration;
        }

        private CYRETIXBusinessObject MapToExistingDeclaration(string xml, Declaration declaration, IUnityContainer unityContainer, List<string> errors, IMapXmlToExistingBusinessObject mapper)
        {
            // Each message the mapper adds to the local list is wrapped in Errors with code
            // MappingError. Any message at all makes the result null, even when the mapper
            // returned a declaration.
            var updatedDeclaration = mapper.MapXmlToBusinessObject(xml, declaration, unityContainer, errors) as Declaration;
            if (errors.Count > 0)
            {
                foreach (var error in errors)
                {
                    Errors.Add(new DeclarationMappingError("MappingError", error));
                }

                return null;
            }
            return updatedDeclaration;
        }

        private DeclarationType DetermineDeclarationType(XDocument xDocument)
        {
            // The code comes from the first declarationType element, and if several types match
            // it, the first is used.
            var query = DeclarationTypeQueries.GetDeclarationTypeByCode(GetStringValueFromXml(xDocument, "declarationType"));
            var declarationTypes = PersistenceManager.GetEntities<DeclarationType>(query);
            if (declarationTypes.Count == 0)
            {
                Errors.Add(new DeclarationMappingError("UnknownDeclarationType", Resources.UnrecognisedDeclarationTypeErrorMessage));
                return null;
            }
            return declarationTypes[0];
        }

        private Declaration FindDeclaration(XDocument xDocument)
        {
            var declarationUcr = GetStringValueFromXml(xDocument, "declarationUcr");
            var declarationUcrPart = GetStringValueFromXml(xDocument, "declarationUcrPart");
            // An absent or empty declarationUcrPart searches by UCR alone; otherwise both the UCR
            // and the part number must match.
            var query = string.IsNullOrEmpty(declarationUcrPart) ? DeclarationQueries.GetDeclarationByUcr(declarationUcr) : DeclarationQueries.GetDeclarationByUcrAndPartNumber(declarationUcr, declarationUcrPart);
            var declarations = PersistenceManager.GetEntities<Declaration>(query);
            if (declarations.Count == 0)
            {
                Errors.Add(new DeclarationMappingError("NoDeclarationFound", Resources.UnableToFindDeclarationErrorMessage));
            }
            // Zero matches and several matches are both errors, so only a single match is
            // returned.
            if (declarations.Count > 1)
            {
                Errors.Add(new DeclarationMappingError("NoUniqueDeclarationFound", Resources.NoUniqueDeclarationFoundErrorMessage));
            }
            return Errors.Count > 0 ? null : declarations[0];
        }
    }
}
