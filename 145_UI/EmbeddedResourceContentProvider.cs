/*
 * Returns the whole text of a resource embedded in the executing assembly; an unknown name gives a
 * null stream and the reader constructor throws.
 */
using System.IO;
using System.Reflection;

namespace CYRETIX.Sequoia.Server.Installer
{
    public class EmbeddedResourceContentProvider : IEmbeddedResourceContentProvider
    {
        #region Public
        public string GetStringContent(string embeddedResourceName)
        {
            using (var reader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(embeddedResourceName)))
            {
                return reader.ReadToEnd();
            }
        }
        #endregion
    }
}
