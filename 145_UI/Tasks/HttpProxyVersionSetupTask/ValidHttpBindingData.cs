/*
 * Maps XML with root element validHttpBindingData and a single binding element to a string
 * property.
 */
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.HttpProxyVersionSetupTask
{
    [XmlRoot("validHttpBindingData")]
    public class ValidHttpBindingData
    {
        [XmlElement("binding")] 
        public string Binding { get; set; }
    }
}
