using System.Xml.Serialization;

namespace CYRETIX.Sequoia.EP.Common.Configuration
{
    /// <summary>
    /// Defines a userContext that will be applied for all processing performed by this <see cref="EventProcessorBase"/>
    /// </summary>
    /// <remarks>
    /// Any operation performed on behalf of a user by using the security compatible CYRETIX.Common services will require
    /// a userContext objet for authorization before the operation can successfully occur.
    /// </remarks>
    public class UserContextCfg
    {
        [XmlAttribute("userName")]
        public string UserName { get; set; }
    }
}
