/*
 * Produces an XML list of declaration identities from a sequence of Declaration objects, one
 * <declaration> element per item carrying its UCR, an optional part number and a last-modified
 * day. The document is built with LINQ to XML under a fixed list namespace, with identity fields
 * in a second namespace. Any exception while building is logged and reported through the caller's
 * errors list, and the method then returns an empty string instead of partial XML.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapDeclarationListToXml : IMapBusinessObjectsToXml
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Implementation of IMapBusinessObjectsToXml

        public string MapBusinessObjectsToXml(IEnumerable<CYRETIXBusinessObject> businessObjects, List<string> errors)
        {
            // The declaration is attached to the document here, but XDocument.ToString does not
            // emit it, which is why the return statement prepends doc.Declaration by hand.
            var doc = new XDocument(
                new XDeclaration("1.0", "utf-8", "yes"));

            try
            {
                const string defaultElement = "declarations";
                XNamespace ns = XNamespace.Get("cyretix.org.uk/Sequoia/DeclarationGbIdentifierList");
                XNamespace nsXsi = XNamespace.Get("http://www.w3.org/2001/XMLSchema-instance");
                XNamespace nsNavType = XNamespace.Get("cyretix.org.uk/Sequoia/DeclarationGbIdentityType");

                var rootElement = new XElement(ns + defaultElement);
                // Both the xsDeclarationGbIdentityType and N1 prefixes are bound to the
                // identity-type namespace, so the serializer can use either prefix for the UCR
                // child elements.
                rootElement.Add(new XAttribute(XNamespace.Xmlns + "xsDeclarationGbIdentityType", nsNavType),
                                new XAttribute(XNamespace.Xmlns + "xsi", nsXsi.NamespaceName),
                                new XAttribute(XNamespace.Xmlns + "N1", nsNavType));

                // The foreach cast throws InvalidCastException for any item that is not a
                // Declaration; the catch below turns that into the generic error and an empty
                // result.
                foreach (Declaration declaration in businessObjects)
                {
                    var declarationElement = new XElement(ns + "declaration");

                    // LINQ to XML skips null content, so when the part number is null or empty no
                    // declarationUcrPartNumber element is written, while declarationUcr is always
                    // written.
                    var declarationIdentityElement = new XElement(ns + "declarationIdentity",
                                                                                       new XElement(nsNavType + "declarationUcr", declaration.SadHeader.DeclarationUcr),
                                                                                       string.IsNullOrEmpty(declaration.SadHeader.DeclartionUcrPartNumber) ? null : new XElement(nsNavType + "declarationUcrPartNumber", declaration.SadHeader.DeclartionUcrPartNumber));

                    // Records never modified fall back to their creation time, so every entry gets
                    // a lastModified value.
                    DateTime lastModified = declaration.ModifiedOn.HasValue
                                              ? declaration.ModifiedOn.Value
                                              : declaration.CreatedOn;

                    // Only the calendar day is kept; the time of day is dropped by the yyyy-MM-dd
                    // format.
                    var lastModifiedElement = new XElement(ns + "lastModified", lastModified.ToString("yyyy-MM-dd"));

                    declarationElement.Add(declarationIdentityElement);
                    declarationElement.Add(lastModifiedElement);

                    rootElement.Add(declarationElement);
                }
                doc.Add(rootElement);
                return doc.Declaration + Environment.NewLine + doc;
            }
            catch (Exception ex)
            {
                // The caller sees only the fixed message; the exception detail goes to the log
                // alone.
                Logger.Error(x => x.Message("Error generating response").Exception(ex));
                errors.Add("Error generating response");
            }
            return string.Empty;
        }
        #endregion
    }
}
