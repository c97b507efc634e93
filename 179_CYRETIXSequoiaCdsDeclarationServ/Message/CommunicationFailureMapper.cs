/*
 * Copies error messages from a serialised communication-failure response into the request's
 * HeliosValidationResults list. The text is first screened by IsValidJson, which accepts only a
 * non-blank string wrapped in braces or brackets that JToken.Parse can read; anything else leaves
 * the request unchanged. Valid text is read into the nested DeserialIsedContent, ResponseStatus
 * and HeliosValidationError types, and each error's Message is appended. Any exception during that
 * step is swallowed, so no error reaches the caller.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;

namespace CYRETIX.Sequoia.CdsDeclarationService.Message
{
    internal class CommunicationFailureMapper : RequestMessageMapperBase, ICdsMessageRequestMapper
    {
        public CommunicationFailureMapper(IDomainEntitiesProvider domainEntitiesProvider) : base(domainEntitiesProvider)
        {
        }

        public override void PopulateRequestFromSerialisedRequest(ICdsMessageRequest messageRequest, Guid cdsDeclarationId, string serialisedRequest)
        {
            if (IsValidJson(serialisedRequest) == false)
                return;
            try
            {
                var communicationFailureRequest = JsonConvert.DeserializeObject<DeserialIsedContent>(serialisedRequest);

                // A null or empty list is replaced with a new one, while a non-empty list is kept
                // and the new messages go after its existing entries.
                if (messageRequest.HeliosValidationResults == null || messageRequest.HeliosValidationResults.Any() == false)
                {
                    messageRequest.HeliosValidationResults = new List<string>();
                }

                // A JSON object with no ResponseStatus makes this dereference throw; the catch
                // below discards it, so nothing is added.
                foreach (var valideErr in communicationFailureRequest.ResponseStatus.Errors)
                {
                    messageRequest.HeliosValidationResults.Add(valideErr.Message);
                }
            }
            catch (Exception)
            {
                
            }
        }

        private bool IsValidJson(string strInput)
        {
            if (string.IsNullOrWhiteSpace(strInput))
            {
                return false;
            }
            strInput = strInput.Trim();
            // A JSON array passes this check and the parse, but it cannot be deserialised into
            // DeserialIsedContent, so it also ends in the swallowed exception.
            if ((strInput.StartsWith("{") && strInput.EndsWith("}")) || //For object
                (strInput.StartsWith("[") && strInput.EndsWith("]"))) //For array
            {
                try
                {
                    JToken.Parse(strInput);
                    return true;
                }
                catch (JsonReaderException jex)
                {
                    return false;
                }
                catch (Exception ex) //some other exception
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }

    internal class DeserialIsedContent
    {
        public ResponseStatus ResponseStatus { get; set; }
    }

    internal class ResponseStatus
    {
        public List<HeliosValidationError> Errors { get; set; }

        public ResponseStatus()
        {
            // Starting with an empty list means a JSON object without an Errors field produces no
            // messages rather than a null list.
            Errors = new List<HeliosValidationError>();
        }
    }

    internal class HeliosValidationError
    {
        public string Message { get; set; }
    }
}
