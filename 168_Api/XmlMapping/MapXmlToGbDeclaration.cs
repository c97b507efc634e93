/*
 * Builds a new Declaration, or updates an existing one, from request XML. The first overload looks
 * up the declaration type, creates a Declaration of that type and passes it to the second
 * overload. The second overload resets Errors, parses the XML again and maps onto the given
 * Declaration in this order: type, external references, SAD header through
 * MapXmlToDeclarationHeader, an agent-inventory link for imports, then error-level validation. A
 * failed step copies messages into the caller's list and returns null, and success returns the
 * same instance that was passed in.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapXmlToGbDeclaration : MapXmlToDeclarationEntity, IMapXmlToBusinessObject, IMapXmlToExistingBusinessObject
    {
        public CYRETIXBusinessObject MapXmlToBusinessObject(string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors)
        {
            Errors = new List<DeclarationMappingError>();
            PersistenceManager = persistenceManager;
            var xDocument = ParseXml(xml);

            // ParseXml signals failure by returning null after recording its messages in Errors.
            if (xDocument == null)
            {
                errors.AddRange(Errors.Select(x => x.ErrorMessage));
                return null;
            }

            var declarationType = GetStringValueFromXml(xDocument, "declarationType");
            // The outcome of this lookup is judged by Errors below, not by the returned value.
            var existingDeclarationType = GetEntityFromString<DeclarationType>(ConstructRdbQueryFromDeclarationType(declarationType), declarationType);

            if (Errors.Count > 0)
            {
                errors.AddRange(Errors.Select(x => x.ErrorMessage));
                return null;
            }

            Declaration declaration = Declaration.Create(existingDeclarationType);
            // Inside this overload the XML is parsed and the type looked up again, and Errors is
            // reset there.
            return MapXmlToBusinessObject(xml, declaration, unityContainer, errors);
        }

        public CYRETIXBusinessObject MapXmlToBusinessObject(string xml, CYRETIXBusinessObject businessObject, IUnityContainer unityContainer, List<string> errors)
        {
            Errors = new List<DeclarationMappingError>();
            // Lookups use the persistence manager taken from the passed object.
            PersistenceManager = businessObject.PersistenceManager;


            var existingDeclaration = businessObject as Declaration;

            if (existingDeclaration == null)
            {
                errors.Add("Business Object is not a Declaration");
                return null;
            }

            var xDocument = ParseXml(xml);

            if (xDocument == null)
            {
                errors.AddRange(Errors.Select(x => x.ErrorMessage));
                return null;
            }

            var declarationType = GetStringValueFromXml(xDocument, "declarationType");

            var existingDeclarationType = GetEntityFromString<DeclarationType>(ConstructRdbQueryFromDeclarationType(declarationType), declarationType);
            if (Errors.Count > 0)
            {
                errors.AddRange(Errors.Select(x => x.ErrorMessage));
                return null;
            }

            // The type is set before header mapping and before the IsImport test, which reads the
            // new type.
            existingDeclaration.DeclarationType = existingDeclarationType;

            MapExternalReferences(existingDeclaration, xDocument);

            var declarationHeaderMapper = new MapXmlToDeclarationHeader(unityContainer);
            // The header mapper writes into this instance's Errors list, so its messages are
            // copied out when it fails.
            if (!declarationHeaderMapper.MapXmlToSadHeader(xml, existingDeclaration.SadHeader, Errors))
            {
                errors.AddRange(Errors.Select(x => x.ErrorMessage));
                return null;
            }

            if (existingDeclaration.DeclarationType.IsImport)
            {
                LinkDeclarationToAgentInventory(existingDeclaration);
            }


            // Only results of the Error type block the mapping.
            var validationResults = existingDeclaration.ValidateThis(FailedValidationType.Error).ToArray();
            if (validationResults.Length > 0)
            {
                errors.AddRange(validationResults.Select(x => x.ErrorMessage));
                return null;
            }

            return existingDeclaration;
        }

        private static RdbQuery ConstructRdbQueryFromDeclarationType(string declarationType)
        {
            // Requests use "EIDR", but the stored code for that type is "EID". Every other value
            // is used unchanged as the code.
            return declarationType == "EIDR"
                ? new RdbQuery(typeof(DeclarationType), DeclarationTypeDataRow.CodeEntityColumn,
                                      EntityQueryOp.EQ, "EID")
                : new RdbQuery(typeof(DeclarationType), DeclarationTypeDataRow.CodeEntityColumn,
                                      EntityQueryOp.EQ, declarationType);
        }

        private void LinkDeclarationToAgentInventory(Declaration declaration)
        {
            // A value shorter than 15 characters cannot hold the master fields, so no link is
            // attempted and AgentInventory is left as it was.
            if (string.IsNullOrEmpty(declaration.MasterUcr) || declaration.MasterUcr.Length < 15)
            {
                return;
            }

            // Fixed layout, for a 25-character MasterUcr: character 0 is mapped to an airport
            // code, 1–3 is the serial, 4–6 the year, 7–14 masterUcrCheckDigit, 15–22 the house UCR
            // (trimmed) and 23–24 the house check digit.
            string dispatchBase = ChiefAirportCodeHelper.GetIataAirportCode(declaration.MasterUcr.Substring(0, 1));
            string serialNumber = declaration.MasterUcr.Substring(1, 3);
            string year = declaration.MasterUcr.Substring(4, 3);
            string masterUcrCheckDigit = declaration.MasterUcr.Substring(7, 8);
            string houseUcr = string.Empty;
            string houseUcrCheckDigit = string.Empty;

            // Lengths 16 to 22 give no house fields. Lengths 23 and 24 give a house UCR only, and
            // only a length of exactly 25 also gives the house check digit.
            if (declaration.MasterUcr.Length >= 23)
            {
                houseUcr = declaration.MasterUcr.Substring(15, 8).Trim();
                if (declaration.MasterUcr.Length == 25)
                {
                    houseUcrCheckDigit = declaration.MasterUcr.Substring(23, 2);
                }
            }

            // The query also filters by the role on the header's badge, read through
            // SadHeaderDataRow.
            var query = AgentInventoryQueries.GetAgentInventory(((SadHeaderDataRow)declaration.SadHeader).Badge.Role,
                serialNumber, dispatchBase, year, masterUcrCheckDigit, houseUcr,
                houseUcrCheckDigit);

            var agentInventory = PersistenceManager.GetEntity<AgentInventory>(query);
            // When nothing matches, any existing AgentInventory is kept rather than cleared.
            if (!agentInventory.IsBusinessObjectNull())
            {
                declaration.AgentInventory = agentInventory;
            }
        }

        private void MapExternalReferences(Declaration existingDeclaration, XDocument xDocument)
        {
            // Elements are matched by local name only, so an externalReference element counts in
            // any namespace and at any depth.
            var references = xDocument.Descendants().Where(xElement => xElement.Name.LocalName == "externalReference").ToList();
            foreach (var xElement in references)
            {
                string externalReference = xElement.Value;
                // The comparison ignores case, so "ABC" is skipped when "abc" is already present.
                // Existing references are never duplicated or changed.
                var existingReference = existingDeclaration.ExternalDeclarationReferences.Any(x => x.Reference.Equals(externalReference, System.StringComparison.InvariantCultureIgnoreCase));
                if (!existingReference)
                {
                    BusinessObjectModel.ExternalDeclarationReference.Create(existingDeclaration, externalReference);
                }
            }
        }
    }
}
