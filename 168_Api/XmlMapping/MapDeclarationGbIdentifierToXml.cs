/*
 * Serialises a Declaration's UCR and optional part number into a small XML identifier document and
 * returns it as a string that includes its XML declaration. Each failure (a null object, a wrong
 * type, an empty UCR or an exception while building) adds one message to the caller's errors list
 * and returns an empty string instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Common.EntityModel;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapDeclarationGbIdentifierToXml : IMapBusinessObjectToXml
    {
        public string MapBusinessObjectToXml(CYRETIXBusinessObject businessObject, List<string> errors)
        {
            if (businessObject.IsBusinessObjectNull())
            {
                errors.Add("BusinessObject is null");
                return string.Empty;
            }

            // This is checked before the as-cast below, so the cast cannot yield null here.
            if (!(businessObject is Declaration))
            {
                errors.Add("BusinessObject is not Declaration");
                return string.Empty;
            }

            var declaration = businessObject as Declaration;

            // The UCR is the only required value, and without it no document is produced.
            if (string.IsNullOrEmpty(declaration.SadHeader.DeclarationUcr))
            {
                errors.Add("No Declaration Ucr set");
                return string.Empty;
            }

            var response = new XDocument(new XDeclaration("1.0", "utf-8", "yes"));



            try
            {
                XNamespace ns = XNamespace.Get("declarations.example/Sequoia/DeclarationGbIdentifier");
                XNamespace ucrns = XNamespace.Get("declarations.example/Sequoia/DeclarationGbIdentityType");

                XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";

                // The root element declares the prefixes xsi, this and ucr, so the root and
                // declarationIdentity are written as this: and the values inside them as ucr:.
                var declarationIdentifier = new XElement((ns + "declarationIdentifier"),
                                                new XAttribute(XNamespace.Xmlns + "xsi", xsi.NamespaceName),
                                                new XAttribute(XNamespace.Xmlns + "this", ns),
                                                new XAttribute(XNamespace.Xmlns + "ucr", ucrns));


                var ucrElement = new XElement(ns + "declarationIdentity",
                                                new XElement(ucrns + "declarationUcr", declaration.SadHeader.DeclarationUcr),
                                                string.IsNullOrEmpty(declaration.SadHeader.DeclartionUcrPartNumber)  ? null 
                                                    : new XElement(ucrns + "declarationUcrPartNumber", declaration.SadHeader.DeclartionUcrPartNumber)
                                             );
                declarationIdentifier.Add(ucrElement);

                response.Add(declarationIdentifier);


                // XDocument.ToString() leaves out the XML declaration, so it is added by hand and
                // the output begins with <?xml version="1.0" encoding="utf-8" standalone="yes"?>
                // followed by a newline.
                return response.Declaration + Environment.NewLine + response;
            }
            catch (Exception)
            {
                errors.Add("Error generating response");
            }



            return string.Empty;
        }
    }
}
