/*
 * Reads a container number from an XML fragment and adds a container carrying it to a declaration
 * item. Problems are reported through the caller's error list and a false result instead of being
 * thrown.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapXmlToContainer : MapXmlToDeclarationEntity
    {
        internal bool MapXmlToContainerLine(string xml, DeclarationItem declarationItem, IList<DeclarationMappingError> errors)
        {
            PersistenceManager = declarationItem.PersistenceManager;
            Errors = errors;

            var document = ParseXml(xml);

            // Any error present in the list after parsing stops the mapping before the item is
            // changed.
            if (Errors.Count > 0)
            {
                return false;
            }

            var number = GetStringValueFromXml(document, "number");

            if (string.IsNullOrEmpty(number))
            {
               Errors.Add(new DeclarationMappingError("MissingContainerNumber", Resources.ContainerNumberErrorMessage));
                return false;
            }

            try
            {
                var container = declarationItem.AddNewContainer();
                container.Number = number;
                return true;
            }
            catch(System.InvalidOperationException ie)
            {
                // An InvalidOperationException from adding the container becomes an "Exception"
                // error carrying its message.
                Errors.Add(new DeclarationMappingError("Exception", ie.Message));
                return false;
            }
        }
    }
}
