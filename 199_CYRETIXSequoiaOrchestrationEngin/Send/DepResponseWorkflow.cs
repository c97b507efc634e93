/*
 * Builds a general response message and sends it. The designer sequence runs CreateNewMessage,
 * then UpdateMessageLogSenderRecipient, then SendGenralMessageToCcsuk. The send activity takes its
 * text from BuiltMessage. The code step copies SenderAddress, RecipientAddress and ResponseMessage
 * onto the message and records them in the message log. On any exception the fault handler logs
 * it, publishes a failure notification and rethrows.
 */
using System;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;

using CYRETIX.Common;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Genral;

// ReSharper disable CheckNamespace
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
// ReSharper restore CheckNamespace
{
    public sealed partial class DepResponseWorkflow : BaseBusinessObjectWorkflow
    {
        /// <summary>
        /// Dependency properties, so callers and activity bindings can set these values on the
        /// workflow instance.
        /// </summary>
        public static DependencyProperty SenderAddressProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<DepResponseWorkflow>(x => x.SenderAddress), typeof(String), typeof(DepResponseWorkflow));
        public static DependencyProperty RecipientAddressProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<DepResponseWorkflow>(x => x.RecipientAddress), typeof(String), typeof(DepResponseWorkflow));
        public static DependencyProperty ResponseMessageProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<DepResponseWorkflow>(x => x.ResponseMessage), typeof(String), typeof(DepResponseWorkflow));

        public String SenderAddress
        {
            get { return (String)GetValue(SenderAddressProperty); }
            set { SetValue(SenderAddressProperty, value); }
        }

        public String RecipientAddress
        {
            get { return (String)GetValue(RecipientAddressProperty); }
            set { SetValue(RecipientAddressProperty, value); }
        }

        public String ResponseMessage
        {
            get { return (String)GetValue(ResponseMessageProperty); }
            set { SetValue(ResponseMessageProperty, value); }
        }

        /// <summary>
        /// An empty value means the message text has not been built yet.
        /// </summary>
        private String m_BuiltMessage = String.Empty;
        public String BuiltMessage
        {
            //This needs to be a public property as we are targeting it.
            get
            {
                // The text is built lazily and cached, so later reads return the first non-empty
                // result even if the message changes. When NewMessage is null, an empty string is
                // returned and the next read tries again.
                if (String.IsNullOrEmpty(m_BuiltMessage))
                {
                    if(CreateNewMessage.NewMessage != null)
                        m_BuiltMessage = CreateNewMessage.NewMessage.MessageBuild();
                }

                return m_BuiltMessage;
            }
        }

		public DepResponseWorkflow()
		{
			InitializeComponent();
		}

        private void UpdateMessageLogSenderRecipient(Object sender, EventArgs e)
        {
            // This check comes before the 'as' cast, which would give null for any other message
            // type.
            Guard.Check.CorrectMessageType<GenralMessage>(CreateNewMessage.NewMessage);

            GenralMessage message = CreateNewMessage.NewMessage as GenralMessage;
            // These fields must be set before BuiltMessage is first read below. Because of the
            // cache, an earlier read would keep text without the sender, recipient and response.
            message.SenderAddress = SenderAddress;
            message.RecipientAddress = RecipientAddress;
            message.MessageText = ResponseMessage;

            // Saves the log id, built text, character set name, recipient and sender to the
            // message log, then SaveChanges commits them.
            var attributes = DirectDataAccess.DirectDataAccessFactory.Create();
            attributes
                .MessageLog(CreateNewMessage.NewMessageLog.Id)
                .Message(BuiltMessage)
                .CharacterSet(CreateNewMessage.NewMessage.CharacterSet.Name)
                .Recipient(RecipientAddress)
                .Sender(SenderAddress)
                .Update();
            attributes.SaveChanges();
        }
	}
}
