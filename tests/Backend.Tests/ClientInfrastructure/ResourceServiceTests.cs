using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using Microsoft.Practices.Composite.Logging;
using Xunit;

namespace Backend.Tests.ClientInfrastructure
{
    public class ResourceServiceTests
    {
        /// <summary>
        /// Collects log messages so the test can find the one written when a resource is missing.
        /// </summary>
        private class Logs : ILoggerFacade
        {
            public readonly List<string> Messages = new List<string>();

            public void Log(string message, Category category, Priority priority) => Messages.Add(message);
        }

        // The client names its resources "res://name": the path is looked up in the runtime resources, then in the resource managers
        [Fact]
        public void AResourceIsFoundByThePathOfItsAddressAndAnAddressWithoutPrefixIsRefused()
        {
            var log = new Logs();
            var resources = new ResourceService(log);

            // The test never adds this caption, so the text comes from the resource managers.
            Assert.Equal("Access Denied", resources.GetText("res://AccessToModuleDeniedErrorCaption"));

            resources.AddResource("res://Greeting", "Hello");
            Assert.Equal("Hello", resources.GetText("res://Greeting"));
            resources.RemoveResource("res://Greeting");
            Assert.Null(resources.GetText("res://Greeting"));
            Assert.Contains("Resource 'Greeting' is not registered", log.Messages);

            // Without the prefix, the address is refused with an exception rather than a null.
            Assert.Throws<InvalidUriFormatException>(() => resources.GetText("Greeting"));
        }
    }
}
