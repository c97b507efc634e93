/*
 * Reads strings from the resource classes, both by property and by name through GetString, and
 * checks that none of them comes back empty.
 */
using CYRETIX.Sequoia.Common.Resources;
using Xunit;

namespace Backend.Tests.Common230
{
    public class ResourcesTests
    {
        [Fact]
        public void PublicResourceClassesReadTheirEmbeddedStringTables()
        {
            // each public class below reads a ResourceManager table of the assembly at type initialisation
            Assert.False(string.IsNullOrEmpty(ClientResources.Send));
            Assert.False(string.IsNullOrEmpty(ClientResources.GetString("AccessIsDenied")));
            Assert.False(string.IsNullOrEmpty(BusinessObjectStringResources.PassedInBusinessObjectMustBeOfTypeX));
            Assert.False(string.IsNullOrEmpty(ConfigurationResources.Activate));
            // The {0} placeholder receives "x", so this check pins the exact English wording and
            // also shows the message formats.
            Assert.Equal("Process URI, x, is not valid. Only Report URIs are supported at present.",
                string.Format(SequoiaCommonStringResources.ProcessUriIsNotValid, "x"));
        }
    }
}
