/*
 * Drives a text message editor view. It either creates a new message in awaiting-send status or
 * shows an existing one read-only, working through one persistence controller that it owns for its
 * lifetime. Commands from a factory route the send, delete, new-message and recipient-lookup
 * actions. Sending validates, saves and then hands the message to the send service, and success
 * publishes a close event for the view. When the host closes with unsaved changes, the user is
 * prompted, and choosing Save runs the same send path; HostClosed disposes the controller, so no
 * calls should follow it.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.TorroVik.TextMessagingPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Persistence;
using FensaFen.Util;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Unity;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.TorroVik.TextMessageEditor
{
    internal class TextMessageEditorPresenter: ITextMessageEditorPresenter
    {
        /// <summary>
        /// Set only by CreateNewTextMessage or DisplayExistingTextMessage. Send, delete, lookup and
        /// the close check dereference it, so one of those two must run first.
        /// </summary>
        private TextMessage m_CurrentTextMessage;

        public TextMessageEditorPresenter(
            IUnityContainer container
            , ITextMessageEditorView view
            , IPersistenceControllerService persistenceService
            , ISendMessageService sendMessageService
            , ILookupDialogService lookupDialogService
            , IListConverterService listConverterService
            , IValidationDialogService validateService
            , IMessageBoxService messageBoxService
            , IEventAggregator eventAggregator
        )
        {
            Container = container;
            ValidateService = validateService;
            MessageBoxService = messageBoxService;
            EventAggregator = eventAggregator;
            PersistenceService = persistenceService;
            // This one controller creates, fetches, saves and looks up every entity the editor
            // touches. It is disposed in HostClosed.
            PersistenceController = PersistenceService.CreatePersistenceController();
            SendMessageService = sendMessageService;
            LookupDialogService = lookupDialogService;
            ListConverterService = listConverterService;
            // Must come after Container is assigned, because CreateCommands resolves its factory
            // from it.
            CreateCommands();
            View = view;
            View.Presenter = this;
            View.SetFormCaption(Resources.TextMessageCaption);
        }

        public ITextMessageEditorView View { get; set; }

        public ICommand DeleteCommand { get; private set; }

        public ICommand LookupAgentCommand { get; private set; }

        public ICommand SendCommand { get; private set; }

        public ICommand NewTextMessageCommand { get; private set; }

        protected IPersistenceController PersistenceController { get; private set; }

        protected ISendMessageService SendMessageService { get; private set; }

        protected ILookupDialogService LookupDialogService { get; private set; }

        protected IListConverterService ListConverterService { get; private set; }

        protected IUnityContainer Container { get; private set; }

        protected IPersistenceControllerService PersistenceService { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        protected IEventAggregator EventAggregator { get; private set; }

        protected IValidationDialogService ValidateService { get; private set; }

        public void CreateNewTextMessage()
        {
            m_CurrentTextMessage = PersistenceController.CreateEntity(pm => TextMessage.Create(pm));
            // The status is built with the new message's own persistence manager, so both entities
            // belong to the same manager.
            m_CurrentTextMessage.MessageStatus = TextMessageStatus.AwaitingSend(m_CurrentTextMessage.PersistenceManager);
            View.SetBindingSource(new BindingSource { DataSource = m_CurrentTextMessage });
            // Supplies the view with the list of choices for the Sender property, built against
            // this presenter's controller.
            View.ApplyListBuilder(ListConverterService.GetBuilder(PersistenceController, EntityPropertyDescriptors.TextMessage.Sender, "listConverterService://textMessageSenderAgent"));
            View.SelectFirstControl();
        }

        public void DisplayExistingTextMessage(TextMessage textMessage)
        {
            // The caller's entity is imported into this controller and then fetched back by its
            // primary key. This makes m_CurrentTextMessage the instance held by this controller,
            // and the first fetched result is taken.
            PersistenceController.ImportEntities(new Entity[] { textMessage });
            var pk = new PrimaryKeyList(new[] { new PrimaryKey(typeof(TextMessage), textMessage.TextMessageID) });
            var entities = PersistenceController.FetchEntities<TextMessage>(pk);
            m_CurrentTextMessage = entities[0];
            View.SetBindingSource(new BindingSource { DataSource = m_CurrentTextMessage });
            View.SetViewReadOnly();
        }

        public void HostClosing(ref bool cancel)
        {
            // Returning here leaves cancel as the caller passed it, so a close with no changes, or
            // with an empty message, goes ahead without a prompt.
            if (!PersistenceController.HasChanges || m_CurrentTextMessage.IsEmptyMessage())
            {
                return;
            }

            // A prompt result not named below also leaves cancel unchanged.
            switch (MessageBoxService.PromptSave())
            {
                case PromptSaveResult.Save:
                    // Save runs the full validate, save and send path. Any failed step returns
                    // false, which sets cancel to true and keeps the host open.
                    cancel = !SendTextMessage();
                    break;
                case PromptSaveResult.Cancel:
                    cancel = true;
                    break;
                case PromptSaveResult.DontSave:
                    cancel = false;
                    break;
            }
        }

        public void HostClosed()
        {
            PersistenceController.Dispose();
        }

        private void CreateCommands()
        {
            // If the factory comes back null, all four command properties stay null.
            var DelegateCommandFactory = Container.SafeResolve<IDelegateCommandFactory>();
            if (DelegateCommandFactory == null)
                return;

            SendCommand = DelegateCommandFactory.CreateDelegateCommand<object>(
                SendCommandHandler, "action://imports/textMessageEditor/sendTextMessage");

            NewTextMessageCommand = DelegateCommandFactory.CreateDelegateCommand<object>(
                NewTextMessageCommandHandler, "action://imports/textMessageEditor/createTextMessage");

            DeleteCommand = DelegateCommandFactory.CreateDelegateCommand<object>(
                DeleteCommandHandler, "action://imports/textMessageEditor/deleteTextMessage");

            LookupAgentCommand = DelegateCommandFactory
                .CreateDelegateCommand<EventArgs<string>>(LookupAgentCommandHandler, "action://imports/textMessageEditor/lookupRecipient");
        }

        private void SendCommandHandler(object args)
        {
            if (!SendTextMessage())
            {
                //stay on screen so user can fix invalid data or resubmit.
                return;
            }
            CloseView();
        }

        private bool SendTextMessage()
        {
            // The steps run in order: view validation, entity validation, save, then send. Each
            // failing step returns false before the later ones run, so a message is only sent
            // after it has been saved.
            View.Validate();
            if (!ValidateTextMessage())
            {
                return false;
            }

            if (!SaveTextMessage())
            {
                return false;
            }

            // The service's result becomes the result of the whole send. This decides whether
            // SendCommandHandler closes the view and whether HostClosing cancels.
            return SendMessageService.Send(m_CurrentTextMessage, "process://genral.usr.dormelio");
        }

        private bool ValidateTextMessage()
        {
            // Reports any rule failures from ValidateThis under the editor caption, and returns
            // whether the message may proceed.
            return ValidateService.CheckAndNotify(
                m_CurrentTextMessage.ValidateThis(), Resources.TextMessageCaption);
        }

        private bool SaveTextMessage()
        {
            // On failure, the code logs the save failure, shows the user an alert and returns
            // false, so nothing is sent.
            if (PersistenceController.SaveChanges())
            {
                return true;
            }

            Container.Resolve<ILoggerFacade>()
                     .Log(Resources.TextMessageSaveFailer, Category.Exception, Priority.Low);
            MessageBoxService.Alert(Resources.TextMessagesCaption, Resources.SendMessageFailure, null);
            return false;
        }

        private void CloseView()
        {
            // The view itself is the event payload; subscribers to the event do the actual
            // closing.
            EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private void NewTextMessageCommandHandler(object args)
        {
            // Delegates to the command registered under this cue URI. This editor and its current
            // message are left as they are.
            Container.Resolve<ICueCommandService>()
                .GetCueByUri("command://newTextMessage").Command.Execute(null);
        }

        private void DeleteCommandHandler(object args)
        {
            bool textMessageDeleted;
            // The using block disposes the delete controller once the single-item list has been
            // processed. The view closes only when the deletion reports success.
            using (var deleteTextMessageController = Container.Resolve<IDeleteMessageController>())
            {
                textMessageDeleted = deleteTextMessageController.DeleteTextMessage(new List<TextMessage> { m_CurrentTextMessage });
            }

            if (textMessageDeleted)
                CloseView();
        }

        private void LookupAgentCommandHandler(EventArgs<string> eventArgs)
        {
            var agentLookup = LookupDialogService;
            // Settings are passed by key. The lookup shares this presenter's
            // PersistenceController, so the chosen user lives in the same controller as the
            // message. The typed text seeds the search, and filtering uses the user code and user
            // name columns.
            var recipient = agentLookup.Lookup<TextMessageUser>(null,
                new Dictionary<string, object>
                {
                    {
                        "Title",
                        Resources.TextMessageRecipientLookupTitle
                    },
                    {
                        "Description",
                        Resources.TextMessageRecipientLookupDescriptions
                    },
                    {
                        "PersistenceController",
                        PersistenceController
                    },
                    {
                        "RdbQuery",
                        TextMessageUserQueries.GetAllTextMessageUsers()
                    },
                    {
                        "LookupText",
                        eventArgs.Data
                    },
                    {
                        "FilterColumns",
                        new[]
                        {
                            EntityPropertyDescriptors.TextMessageUser.Code.Name,
                            EntityPropertyDescriptors.TextMessageUser.UserName.Name
                        }
                    }
                });

            // A null business object result, for example when nothing is chosen, leaves the
            // current recipient unchanged.
            if (recipient.IsBusinessObjectNull())
            {
                return;
            }

            m_CurrentTextMessage.Recipient = recipient;
        }
    }
}
