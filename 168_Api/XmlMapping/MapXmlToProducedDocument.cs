/*
 * Maps one produced-document line from XML onto a host that manages documents. The code element is
 * looked up as a DocumentCode and the optional status as a DocumentStatus. Reference, part,
 * quantity and reason are read straight from the XML. A new document is added only when the shared
 * error list is still empty after all reads. The host's persistence manager and the caller's list
 * are kept on the inherited members, which the helpers use.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapXmlToProducedDocument : MapXmlToDeclarationEntity
    {
        internal bool MapXmlToDocumentLine(string xml, IManageDocument documentHost, IList<DeclarationMappingError> errors)
        {
            PersistenceManager = documentHost.PersistenceManager;
            Errors = errors;

            XDocument xDocument = ParseXml(xml);
            if (Errors.Count > 0)
            {
                return false;
            }

            string documentCodeCode = GetStringValueFromXml(xDocument, "code");
            var documentCodeQuery = RdbLibrary.DocumentQueries.DocumentCodeLookupQueryByCode(documentCodeCode);
            var documentCode = GetEntityFromString<DocumentCode>(documentCodeQuery, documentCodeCode);

            string documentStatusCode = GetStringValueFromXml(xDocument, "status");
            DocumentStatus documentStatus;
            // Status is optional. A missing or empty status element gets the persistence manager's
            // null DocumentStatus, and no lookup runs for it.
            if (!String.IsNullOrEmpty(documentStatusCode))
            {
                var documentStatusQuery = RdbLibrary.DocumentQueries.DocumentStatusLookupQueryByCode(documentStatusCode);
                documentStatus = GetEntityFromString<DocumentStatus>(documentStatusQuery, documentStatusCode);
            }
            else
            {
                documentStatus = PersistenceManager.GetNullEntity<DocumentStatus>();
            }

            string reference = GetStringValueFromXml(xDocument, "reference");
            string part = GetStringValueFromXml(xDocument, "part");
            // Quantity stays nullable all the way to the document, so a null from the helper is
            // stored as null rather than turned into zero.
            double? quantity = GetDoubleValueFromXml(xDocument, "quantity");
            string reason = GetStringValueFromXml(xDocument, "reason");
         
            // One check covers the code lookup, the status lookup and every value read, so all
            // problems are collected before returning false.
            if (Errors.Count > 0)
            {
                return false;
            }

            return AddDocument(documentHost, documentCode, documentStatus, reference, part, quantity, reason);
        }

        private bool AddDocument(IManageDocument documentHost, DocumentCode documentCode, DocumentStatus documentStatus, string reference, string part, double? quantity, string reason)
        {
            // Only InvalidOperationException is caught. It becomes a mapping error carrying the
            // exception's message, and the call returns false.
            try
            {
                var document = documentHost.AddNewDocument();
                document.DocumentCode = documentCode;
                document.DocumentStatus = documentStatus;
                document.Reference = reference;
                document.Part = part;
                document.Quantity = quantity;
                document.Reason = reason;
                return true;
            }
            catch (System.InvalidOperationException ex)
            {
                Errors.Add(new DeclarationMappingError("Exception", ex.Message));
                return false;
            }
        }
    }
}
