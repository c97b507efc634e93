/*
 * Publishes an API message by looking up the callback-channel extension attached to the WCF
 * instance context. It then pushes the message straight to the client over the duplex callback
 * channel that extension returns.
 */
using CYRETIX.Sequoia.Api.Contracts.DataContracts.CallBacks;
using CYRETIX.Sequoia.Api.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.Session.Callback;

namespace CYRETIX.Sequoia.Api.Services
{
    // ReSharper disable UnusedMember.Global
    internal class CallbackMessagePublisher : IApiMessagePublisher
    {
        #region Implementation of IApiMessagePublisher

        public void PublishMessage(PublishedMessage message, System.ServiceModel.InstanceContext instanceContext)
        {
            #region var callbackChannel = instanceContext.Extensions.Find<ICallbackChannelSessionExtension>( ).GetCallbackChannel<ISequoiaApiServiceCallback>( )

            // Find returns null when no ICallbackChannelSessionExtension is attached to this
            // context, and the chained call then throws.
            var callbackChannel = instanceContext.Extensions.Find<ICallbackChannelSessionExtension>( ).GetCallbackChannel<ISequoiaApiServiceCallback>( );

            #endregion
            callbackChannel.PublishMessage(message);
        }

        #endregion
        // ReSharper restore UnusedMember.Global
    }
}
