/*
 * Loads an XDocument from a file name and saves one to a file.
 */
using System.Xml.Linq;

namespace CYRETIX.Common.Xml
{
    public interface IXmlDataProvider
    {
        XDocument GetData(string fileName);

        void Save(XDocument document, string filName);
    }
}
