/*
 * Checks that the declaration-departure mapper turns an XML-serialized payload into an API
 * message. When the declaration type is known, the message content carries the UCR, the type, each
 * job reference and each external declaration reference. When the type is unknown, the mapper
 * returns null. The Value helper reads the content by local element name only, so the assertions
 * do not depend on the namespaces the mapper writes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Api.Publication;
using CYRETIX.Sequoia.Common.Domain.Events;
using Xunit;

namespace Backend.Tests.Api
{
    public class PublicationEventMapperTests
    {
        [Fact]
        public void DeclarationDepartureEventBecomesTheApiNotificationWithItsReferences()
        {
            var payload = new DeclarationDepartureNotificationEventPayload
            {
                DeclarationType = "EFD",
                DeclarationUcr = "GB123-UCR",
                DepartureDate = new DateTime(2026, 12, 1, 10, 30, 0),
                ExternalJobReferences = new List<ExternalJobReference> { new ExternalJobReference { Type = "PO", Reference = "PO-77" } },
                ExternalDeclarationReferences = new List<string> { "EXT-1" }
            };

            // The event name passed in comes back unchanged as message.EventName, and
            // message.Content is XML that is parsed for the checks below.
            var message = new DeclarationDepartureNotificationEventMapper().MapToApiEvent(Utilities.SerializeObjectToXml(payload), "declarationDeparture");

            var content = XDocument.Parse(message.Content);
            Assert.Equal("declarationDeparture", message.EventName);
            Assert.Equal("GB123-UCR", Value(content, "declarationUcr"));
            Assert.Equal("EFD", Value(content, "declarationType"));
            // The job reference's Type and Reference come out as the code and description
            // elements.
            Assert.Equal("PO", Value(content, "code"));
            Assert.Equal("PO-77", Value(content, "description"));
            // Only the value is checked here, because the element that holds an external
            // declaration reference is matched by its text rather than by its name.
            Assert.Contains(content.Descendants(), e => e.Value == "EXT-1");
        }

        [Fact]
        public void DeclarationDepartureEventOfAnUnknownDeclarationTypeIsNotPublished()
        {
            // The reference lists stay unset here, so the mapper must return null for the
            // unrecognised type without failing on the empty parts of the payload.
            var payload = new DeclarationDepartureNotificationEventPayload { DeclarationType = "XYZ", DeclarationUcr = "GB123-UCR" };

            Assert.Null(new DeclarationDepartureNotificationEventMapper().MapToApiEvent(Utilities.SerializeObjectToXml(payload), "declarationDeparture"));
        }

        /// <summary>
        /// Returns the text of the first element in document order whose local name matches,
        /// ignoring its namespace, or null when there is none, so an Assert.Equal against a missing
        /// element fails and shows null.
        /// </summary>
        private static string Value(XDocument document, string localName)
        {
            foreach (var element in document.Descendants())
            {
                if (element.Name.LocalName == localName)
                {
                    return element.Value;
                }
            }

            return null;
        }
    }
}
