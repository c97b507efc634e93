/*
 * Receives messages the Api service pushes over the duplex channel and re-raises each one as a
 * MessageReceived event with its event name and content. A message arriving with no subscriber is
 * dropped.
 */
using System;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.CallBacks;
using CYRETIX.Sequoia.Api.Contracts.ServiceContracts;

namespace CYRETIX.Sequoia.Api.IntermediaryService.ServiceClient
{
    public class SequoiaApiServiceCallback : ISequoiaApiServiceCallback
    {
        #region Events

        #region ISequoiaApiServiceCallback Members

        public event Action<string, string> MessageReceived;

        #endregion

        #endregion

        #region Public Methods

        #region ISequoiaApiServiceCallback Members

        public void PublishMessage(PublishedMessage message)
        {
            if (MessageReceived != null)
            {
                MessageReceived(message.EventName, message.Content);
            }
        }

        #endregion

        #endregion
    }
}
