/*
 * Adds a seal with the number read from an XML fragment to a declaration header. A missing number
 * or a failure while adding is reported in the caller's error list and a false result.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapXmlToSeal : MapXmlToDeclarationEntity
    {
        internal bool MapXmlToSealLine(string xml, SadHeader sadHeader, IList<DeclarationMappingError> errors)
        {
            PersistenceManager = sadHeader.PersistenceManager;
            Errors = errors;

            var document = ParseXml(xml);

            if (Errors.Count > 0)
            {
                return false;
            }

            var number = GetStringValueFromXml(document, "number");

            // Empty or absent numbers are rejected with a SealNumberMissing error before a seal is
            // created.
            if (string.IsNullOrEmpty(number))
            {
                Errors.Add(new DeclarationMappingError("SealNumberMissing", Resources.SealNumberErrorMessage));
                return false;
            }
            try
            {
                var seal = sadHeader.AddNewSeal();
                seal.SealNumber = number;
                return true;
            } 
            catch(System.InvalidOperationException ie)
            {
                Errors.Add(new DeclarationMappingError("Exception", ie.Message));
                return false;
            }
        }
    }
}
