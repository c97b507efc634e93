/*
 * Marks a Helios payload as a failed request and, when a response text is given, records it under
 * the ReasonForCommunicationFailure metadata key.
 */
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;


namespace CYRETIX.Sequoia.Gateways.Helios.HeliosMessageFactories.Request
{
    public class SendNctslHeliosRequestHandlerBase
    {
        internal void SetCommunicationFailureDetailsOnMessagePayload(HeliosMessagePayload messagePayload, string responseObjectString)
        {
            messagePayload.CommunicationType = MessageCommunicationType.RequestError;

            // A null or empty response leaves the reason metadata unset while the payload is still
            // marked RequestError.
            if (!string.IsNullOrEmpty(responseObjectString))
            {
                messagePayload.AddMetaDataValue("ReasonForCommunicationFailure", responseObjectString);
            }
        }
    }
}
