/*
 * Deletes text messages after the user confirms a prompt. The given messages are imported into
 * this object's own persistence controller and fetched again by primary key. Each fetched record
 * is deleted, and all the changes are saved in one call. The controller is created in the
 * constructor and released only in Dispose, so callers must dispose each instance when they are
 * done with it.
 */
namespace CYRETIX.Sequoia.Client.TorroVik.TextMessagingPage
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.TorroVik.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using FensaFen.Persistence;

    public class DeleteMessageController : IDeleteMessageController
    {
        protected IPersistenceController PersistenceController { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        public DeleteMessageController(IPersistenceControllerService persistenceControllerService, IMessageBoxService messageBoxService)
        {
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            MessageBoxService = messageBoxService;
        }

        public bool DeleteTextMessage(IEnumerable<TextMessage> textMessagesToDelete)
        {
            // A cancelled prompt returns false and leaves the data untouched; any other prompt
            // result goes on to delete and returns true.
            if (MessageBoxService.PromptDelete(Resources.DeleteMessagePrompt) == PromptDeleteResult.Cancelled)
            {
                return false;
            }

            DeleteRecords(textMessagesToDelete);
            return true;
        }

        private void DeleteRecords(IEnumerable<TextMessage> textMessagesToDelete)
        {
            IList<TextMessage> controllerRecipients = ImportEntity(textMessagesToDelete);

            // The count is read once, before the first delete. Each pass deletes whatever record
            // is at index 0.
            for (int i = controllerRecipients.Count, j = 0; j < i; j++)
            {
                controllerRecipients[0].Delete();
            }

            // A single SaveChanges call commits every deletion made in the loop together.
            PersistenceController.SaveChanges();
        }

        /// <summary>
        /// Import the text message entities into the manager, refetch the data.
        /// </summary>
        /// <param name="textMessagesToDelete">The text messages to import and refetch.</param>
        /// <returns>List of text messages.</returns>
        private IList<TextMessage> ImportEntity(IEnumerable<TextMessage> textMessagesToDelete)
        {
            // Keys and entities are collected in one pass, so an empty input yields empty lists
            // and an empty fetch.
            var pkList = new PrimaryKeyList(typeof(TextMessage));
            IList<Entity> importList = new List<Entity>();

            foreach (var textMessage in textMessagesToDelete)
            {
                importList.Add(textMessage);
                pkList.Add(textMessage.PrimaryKey);
            }

            // The caller's entities are imported before the fetch. The fetch then returns
            // instances held by this controller, and those are the ones deleted and saved.
            PersistenceController.ImportEntities(importList);

            return PersistenceController.FetchEntities<TextMessage>(pkList);
        }

        /// <summary>
        /// Releases the persistence controller created in the constructor.
        /// </summary>
        public void Dispose()
        {
            PersistenceController.Dispose();
        }
    }
}
