using System;
using CYRETIX.Common.ServiceStack;
using Xunit;

namespace Backend.Tests.ServiceStack
{
    public class ServiceStackLicenceTests
    {
        [Fact]
        public void JsonSerializerIsRefusedWithoutAServiceStackLicence()
        {
            // the product registers a placeholder key; ServiceStack refuses it, so nothing built on it runs
            var exception = Assert.Throws<TypeInitializationException>(() => new JsonSerializer());
            Assert.IsType<global::ServiceStack.LicenseException>(exception.GetBaseException());
        }
    }
}
