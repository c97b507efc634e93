/*
 * Deletes a declaration found by the UCR, and optionally the part number, read from the request
 * XML. Messages from the inherited parsing and lookup helpers collect in the Errors list, which is
 * reset on each call. At each stage a non-empty list stops further work and the messages are
 * copied into the caller's list. The matched declaration is returned only when the delete
 * succeeded; otherwise the result is null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapXmlToDeleteGbDeclaration : MapXmlToDeclarationEntity, IMapXmlToBusinessObject
    {

        public CYRETIXBusinessObject MapXmlToBusinessObject(string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors)
        {
            // Resetting here keeps messages from an earlier call on this instance out of this
            // call's checks.
            Errors = new List<DeclarationMappingError>();
            PersistenceManager = persistenceManager;
            var document = ParseXml(xml);

            if (Errors.Count > 0)
            {
                errors.AddRange(Errors.Select(error => error.ErrorMessage));
                return null;
            }

            var result = FindDeclaration(document);
            if (Errors.Count == 0 && !result.IsBusinessObjectNull())
            {
                // A declaration in inventory-failure status is refused before any delete is
                // attempted.
                if (result.DeclarationStatus == DeclarationStatusDataRow.InventoryFailure(PersistenceManager))
                {
                    Errors.Add(new DeclarationMappingError("DeleteFailed", Resources.DeleteDeclarationInventoryFailureErrorMessage));
                }
                else if (!result.DeleteDeclaration())
                {
                    Errors.Add(new DeclarationMappingError("DeleteFailed", Resources.DeleteDeclarationFailedErrorMessage));
                }
            }

            if (Errors.Count > 0)
            {
                errors.AddRange(Errors.Select(error => error.ErrorMessage));
            }

            // Lookup failures and delete failures both end here with a null result.
            return Errors.Count > 0 ? null : result;
        }

        private Declaration FindDeclaration(XDocument xDocument)
        {
            var declarationUcr = GetStringValueFromXml(xDocument, "declarationUcr");
            var declarationUcrPartNumber = GetStringValueFromXml(xDocument, "declarationUcrPartNumber");

            // A part number narrows the query, and without one every declaration sharing the UCR
            // matches.
            var rdbQuery = !string.IsNullOrEmpty(declarationUcrPartNumber) ? DeclarationQueries.GetDeclarationByUcrAndPartNumber(declarationUcr, declarationUcrPartNumber) : DeclarationQueries.GetDeclarationByUcr(declarationUcr);
            var entityList = PersistenceManager.GetEntities<Declaration>(rdbQuery);

            // Exactly one match is required: zero matches records NoDeclarationFound, two or more
            // record NoUniqueDeclarationFound, and in both cases null is returned.
            if (entityList.Count == 0)
            {
                Errors.Add(new DeclarationMappingError("NoDeclarationFound", Resources.UnableToFindDeclarationErrorMessage));
            }

            if (entityList.Count > 1)
            {
                Errors.Add(new DeclarationMappingError("NoUniqueDeclarationFound", Resources.NoUniqueDeclarationFoundErrorMessage));
            }

            return Errors.Count > 0 ? null : entityList[0];
        }

    }
}
