/*
 * Checks how the factory chooses a request builder for a message action and message name. It
 * resolves named IHttpRequestMessageBuilder registrations from a Unity container. A builder
 * registered under the message's name wins, the GenericPostRequest builder is the fallback, and an
 * action the factory does not accept throws.
 */
using System;
using CYRETIX.Sequoia.Common.Http.Configuration;
using CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.HeliosGateway
{
    public class HttpRequestMessageBuilderFactoryTests
    {
        private class ConfigurationReader : IHeliosConfigurationReader
        {
            /// <summary>
            /// Gives an empty string for every key; the test checks which builder type is chosen,
            /// not what that builder produces.
            /// </summary>
            public string GetConfigurationValue(string key) { return string.Empty; }
        }

        [Fact]
        public void GetHttpRequestMessage_TakesTheActionsBuilderElseTheGenericPostOne()
        {
            var container = new UnityContainer();
            container.RegisterType<IHeliosConfigurationReader, ConfigurationReader>();
            // Builders are registered under names, and the message name passed to the factory is
            // matched against those names.
            container.RegisterType<IHttpRequestMessageBuilder, HttpCancelIcsDeclarationRequestMessageBuilder>("CancelImportControlSystemDeclaration");
            container.RegisterType<IHttpRequestMessageBuilder, GenericPostMessageRequestBuilder>("GenericPostRequest");
            var factory = new HttpRequestMessageBuilderFactory(container);

            Assert.IsType<HttpCancelIcsDeclarationRequestMessageBuilder>(factory.GetHttpRequestMessage(MessageActionEnum.GenericPost, "CancelImportControlSystemDeclaration"));
            // No builder is registered as SendCtcAcknowledgement, so the one named
            // GenericPostRequest is returned.
            Assert.IsType<GenericPostMessageRequestBuilder>(factory.GetHttpRequestMessage(MessageActionEnum.GenericPost, "SendCtcAcknowledgement"));
            // With Send, the factory throws ArgumentOutOfRangeException even though a message name
            // is given.
            Assert.Throws<ArgumentOutOfRangeException>(() => factory.GetHttpRequestMessage(MessageActionEnum.Send, "SendCtcAcknowledgement"));
        }
    }
}
