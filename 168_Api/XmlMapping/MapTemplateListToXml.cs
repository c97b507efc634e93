/*
 * Produces an XML list of templates from a sequence of Template objects, writing for each one its
 * name, its type description with spaces removed, and an optional description. The document is
 * built with LINQ to XML under a single list namespace. If any step throws, one generic message is
 * added to the errors list, nothing is logged, and an empty string is returned.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapTemplateListToXml : IMapBusinessObjectsToXml
    {
        #region Implementation of IMapBusinessObjectsToXml

        public string MapBusinessObjectsToXml(IEnumerable<CYRETIXBusinessObject> businessObjects, List<string> errors)
        {
            var doc = new XDocument(
                new XDeclaration("1.0", "utf-8", "yes"));

            try
            {
                const string defaultElement = "templates";
                XNamespace ns = XNamespace.Get("cyretix.org.uk/Sequoia/DeclarationGbTemplateList");
                XNamespace nsXsi = XNamespace.Get("http://www.w3.org/2001/XMLSchema-instance");

                var rootElement = new XElement(ns + defaultElement);
                rootElement.Add(new XAttribute(XNamespace.Xmlns + "xsi", nsXsi.NamespaceName));

                // The foreach cast throws for an item that is not a Template, which the catch
                // turns into the generic error.
                foreach (Template template in businessObjects)
                {
                    // Spaces are stripped from the type description, so a description such as
                    // "Import Item" is written as ImportItem.
                    var element = new XElement(ns + "template",
                            new XElement(ns + "uniqueName", template.Name),
                            new XElement(ns + "templateType", template.TemplateType.Description.Replace(" ", string.Empty)));

                    // The description element is omitted entirely when the description is null or
                    // empty.
                    if (!string.IsNullOrEmpty(template.Description))
                    {
                        element.Add(new XElement(ns + "description", template.Description));
                    }

                    rootElement.Add(element);
                }
                doc.Add(rootElement);
                // XDocument.ToString leaves out the XML declaration, so it is prepended manually
                // here.
                return doc.Declaration + Environment.NewLine + doc;
            }
            catch (Exception)
            {
                errors.Add("Error generating response");
            }

            return string.Empty;

        }
        #endregion
    }
}
