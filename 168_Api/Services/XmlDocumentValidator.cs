using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;

namespace CYRETIX.Sequoia.Api.Services
{
    /// <summary>
    /// Xml docuemnt schema validator interface.
    /// </summary>
    public interface IXmlDocumentValidator
    {
        /// <summary>
        /// Validates the XML
        /// </summary>
        List<string> ValidateXml(string xml, string xsdFileName);
    }
}
