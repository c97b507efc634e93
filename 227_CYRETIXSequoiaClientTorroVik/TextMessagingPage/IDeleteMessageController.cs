/*
 * Contract for deleting a batch of text messages with a bool result; because it is IDisposable,
 * whoever creates it should dispose of it.
 */
#region

using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.BusinessObjectModel;

#endregion

namespace CYRETIX.Sequoia.Client.TorroVik.TextMessagingPage
{
    public interface IDeleteMessageController : IDisposable
    {
        #region Methods

        bool DeleteTextMessage(IEnumerable<TextMessage> textMessagesToDelete);

        #endregion
    }
}
