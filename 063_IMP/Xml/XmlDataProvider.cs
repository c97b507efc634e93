/*
 * Loads a whole XML file into an XDocument and saves one back by path; I/O and parse errors
 * propagate to the caller.
 */
using System.Xml.Linq;

namespace CYRETIX.Common.Xml
{
    public class XmlDataProvider : IXmlDataProvider
    {
        public XDocument GetData(string fileName)
        {
            return XDocument.Load(fileName);
        }

        public void Save(XDocument document, string filName)
        {
            document.Save(filName);
        }
    }
}
