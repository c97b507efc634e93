/*
 * Tests that ShipmentCommunication.StoreShipment falls back to creating a shipment. It sends
 * UpdateShipment first; when the response carries an error that the shipment for the reference
 * cannot be found, it sends CreateShipment and returns that response's ReturnValue. The fake Api
 * records each request's Action and answers from a queue, so the queued responses must be in call
 * order, and an extra call would make Dequeue throw on the empty queue.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.IntermediaryService.Common;
using CYRETIX.Sequoia.Api.IntermediaryService.Common.Mapping;
using CYRETIX.Sequoia.Api.IntermediaryService.Common.ServiceCommunication;
using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;
using Xunit;

namespace Backend.Tests.ApiIntermediaryService
{
    public class ShipmentCommunicationTests
    {
        // answers each request the way the Sequoia API does: an ApiResponseMessage whose payload is a SequoiaApiResponse
        private sealed class Api : IApiIntermediaryMessageProcessor
        {
            public readonly List<string> Actions = new List<string>();
            public readonly Queue<SequoiaApiResponse> Responses = new Queue<SequoiaApiResponse>();
            public List<IApiMessageProcessor> MessageProcessors { get; set; }

            public string Process(string requestMessage)
            {
                // Takes the Action element under the request's root element, which is what the
                // final assertion compares against.
                Actions.Add(XDocument.Parse(requestMessage).Root.Element("Action").Value);
                // Serialized twice: the SequoiaApiResponse becomes a string inside the PayLoad of
                // the ApiResponseMessage envelope, which is the shape the caller unwraps.
                return Serialize(new ApiResponseMessage { PayLoad = Serialize(Responses.Dequeue()) });
            }

            public void ProcessServerEvent(string eventName, string content)
            {
            }

            private static string Serialize(object value)
            {
                var writer = new StringWriter();
                new XmlSerializer(value.GetType()).Serialize(writer, value);
                return writer.ToString();
            }
        }

        [Fact]
        public void ShipmentUnknownToTheUpdateIsCreated()
        {
            var notFound = new ErrorResponse("Update failed");
            // This error text, naming the shipment reference, is the not-found answer after which
            // StoreShipment goes on to create the shipment.
            notFound.AddError("Unable to find Shipment for Reference: SHP-1");
            var api = new Api();
            api.Responses.Enqueue(new SequoiaApiResponse { Errors = new List<ErrorResponse> { notFound } });
            api.Responses.Enqueue(new SequoiaApiResponse { ReturnValue = "SHP-1" });
            var requests = new[] { new SequoiaRequest(XDocument.Parse("<shipment><reference>SHP-1</reference></shipment>"), SupportedRootSchemaTypes.Shipment) };

            var stored = new ShipmentCommunication().StoreShipment(requests, api, "T1", null);

            Assert.Equal("SHP-1", stored);
            // Exactly two calls, update and then create, in that order.
            Assert.Equal(new[] { "UpdateShipment", "CreateShipment" }, api.Actions);
        }
    }
}
