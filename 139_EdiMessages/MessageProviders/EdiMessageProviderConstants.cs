/*
 * Holds string constants: two XML file names, node and attribute names, and a delimiter. The class
 * has only constants and a private constructor, so code outside it cannot create an instance;
 * callers read the values through the class name.
 */
namespace CYRETIX.Sequoia.EdiMessages.MessageProviders
{
    /// <summary>
    /// Constants for the edi message providers.
    /// </summary>
    internal class EdiMessageProviderConstants
    {
        internal const string MessageSubTypeLocationFileName = @"MessageSubTypelocations.xml";

        internal const string MessageProviderConfigurationFileName = @"MessageProviderConfiguration.xml";

        internal const string MessageTypeNodeName = "messageType";

        internal const string MessageNameAttribute = "messageName";

        internal const string DirectoryAttribute = "directory";

        internal const string StartPositionNode = "startPosition";

        internal const string LengthNode = "length";

        internal const string MessageClassName = "messageLocation";

        internal const string AssemblyName = "assembly";

        /// <summary>
        /// This is a verbatim string, so the value is one backslash character.
        /// </summary>
        internal const string Delimiter = @"\";

        private EdiMessageProviderConstants()
        {
        }
    }
}
