/*
 * Validates XML text against a named XSD whose resources live in an assembly, returning messages
 * as a list.
 */
using System.Collections.Generic;
using System.Reflection;

namespace CYRETIX.Common.Xml
{
    public interface IXmlDocumentValidator
    {
        List<string> ValidateXml(string xml, string xsdFileName, string schemaResourcesLocation, Assembly assembly);
    }
}
