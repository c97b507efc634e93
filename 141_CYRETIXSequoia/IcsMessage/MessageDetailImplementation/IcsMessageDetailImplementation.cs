// Written for the build: the message detail presenters and views that IcsModule registers under each ICS2 message type
// (IE3A50 … IE3R07) and that the message log viewer resolves for the selected message. Each presenter resolves the view
// registered under its message type and hands it the message; the view lists the message's summary (type, direction,
// status, dates, sender). The error notifications (IE3N01, IE3N99) open the errors of the message, the information request
// (IE3Q02) opens the request, as the events of the ICS module do elsewhere.
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ics.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation
{
    /// <summary>
    /// Resolves its view by name from the container, so each message type's view must be registered
    /// under exactly that name. Initialise stores the message and entity and passes both to the
    /// view. By default, TearDown does nothing.
    /// </summary>
    public abstract class IcsMessageDetailPresenterBase : IIcsMessageDetailPresenter
    {
        protected IcsMessageDetailPresenterBase(IUnityContainer unityContainer, string messageType)
        {
            // Unity fails to resolve when no view is registered under this name.
            View = unityContainer.Resolve<IIcsMessageDetailView>(messageType);
        }

        public IIcsMessageDetailView View { get; }

        /// <summary>
        /// Null until Initialise is called; the command handlers check for this before publishing.
        /// </summary>
        protected IIcsMessageSummary Message { get; private set; }

        /// <summary>
        /// May be null. The IE3Q02 handler then falls back to Guid.Empty.
        /// </summary>
        protected ISequoiaEntity SequoiaEntity { get; private set; }

        /// <summary>
        /// Overrides should call the base, or Message stays null and the commands do nothing.
        /// </summary>
        public virtual void Initialise(IIcsMessageSummary message, ISequoiaEntity sequoiaEntity)
        {
            Message = message;
            SequoiaEntity = sequoiaEntity;
            View.SetDataSource(message, sequoiaEntity);
        }

        public virtual void TearDown()
        {
        }
    }

    /// <summary>A message detail presenter whose view offers the errors of the message (IE3N01, IE3N99).</summary>
    public abstract class IcsErrorMessageDetailPresenterBase : IcsMessageDetailPresenterBase
    {
        private readonly IEventAggregator m_EventAggregator;

        protected IcsErrorMessageDetailPresenterBase(IUnityContainer unityContainer, IDelegateCommandFactory commandFactory, IEventAggregator eventAggregator, string messageType)
            : base(unityContainer, messageType)
        {
            m_EventAggregator = eventAggregator;
            // Created in the constructor, before any message is known. The handler reads Message
            // at click time.
            ShowErrorsCommand = commandFactory.CreateDelegateCommand<object>(ShowErrorsCommandHandler);
        }

        public ICommand ShowErrorsCommand { get; }

        private void ShowErrorsCommandHandler(object obj)
        {
            // A click before Initialise publishes nothing.
            if (Message == null)
            {
                return;
            }

            // The payload carries only the LRN and message id; the declaration entity is not sent.
            m_EventAggregator.GetEvent<ShowIcsErrorsEvent>().Publish(new ShowIcsErrorsEventPayload
            {
                LocalReferenceNumber = Message.LocalReferenceNumber,
                MessageId = Message.MessageId
            });
        }
    }

    /// <summary>Lists the summary of the message it is given; a command button is shown when one is set.</summary>
    public class IcsMessageDetailViewBase : BaseAsynchronousDataView, IIcsMessageDetailView
    {
        /// <summary>
        /// Read-only, so the summary can be selected and copied but not edited.
        /// </summary>
        private readonly TextBox m_Details = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
        /// <summary>
        /// Hidden until SetCommand is given a command.
        /// </summary>
        private readonly Button m_CommandButton = new Button { Dock = DockStyle.Bottom, Visible = false };
        private ICommand m_Command;

        public IcsMessageDetailViewBase()
        {
            // Docking is laid out from the last-added control back, so the bottom button takes its
            // strip first and the text box fills what remains. Swapping the two Add calls would
            // let the text box cover the button.
            Controls.Add(m_Details);
            Controls.Add(m_CommandButton);
            // The command is read at click time, so SetCommand can change it later. After TearDown
            // it is null and a click does nothing. The command parameter is always null.
            m_CommandButton.Click += (sender, args) => m_Command?.Execute(null);
        }

        public virtual void SetDataSource(IIcsMessageSummary dataSource, ISequoiaEntity sequoiaEntity)
        {
            // A null message clears the text box. This replaces any details appended earlier.
            m_Details.Text = dataSource == null ? string.Empty : DescribeMessage(dataSource);
        }

        /// <summary>The lines the view shows for a message.</summary>
        public static string DescribeMessage(IIcsMessageSummary message)
        {
            var text = new StringBuilder();
            text.AppendLine($"Message: {message.MessageName}");
            text.AppendLine($"Direction: {message.Direction}");
            // The LRN and its suffix are joined with no separator: "ABC123" with suffix "01" shows
            // "LRN: ABC12301". A null part shows as nothing.
            text.AppendLine($"LRN: {message.LocalReferenceNumber}{message.LocalReferenceNumberSuffix}");
            // The "g" format gives short date and short time in the current culture.
            text.AppendLine($"Status: {message.MessageSendStatusDescription} ({message.MessageStatusDateTime:g})");
            text.AppendLine($"Sent: {message.DateSent:g}");
            // Append, not AppendLine, so the text ends without a newline. AppendDetails puts a
            // newline before each line it adds.
            text.Append($"Submitted by: {message.SubmittedBy}");
            return text.ToString();
        }

        /// <summary>Shows a button that runs <paramref name="command"/>.</summary>
        protected void SetCommand(ICommand command, string caption)
        {
            m_Command = command;
            m_CommandButton.Text = caption;
            // The caption is set even when the command is null, but the button is then hidden.
            m_CommandButton.Visible = command != null;
        }

        /// <summary>Adds the public properties of a response below the summary.</summary>
        protected void AppendDetails(object response)
        {
            // A null response leaves the summary as it is.
            if (response == null)
            {
                return;
            }

            // Starts from the text already shown, so this must run after SetDataSource, which
            // would overwrite it. Calling it twice appends the properties twice.
            var text = new StringBuilder(m_Details.Text);
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(response))
            {
                // One "Name: value" line per property, with no fixed order enforced here. A null
                // value prints as nothing after the colon.
                text.AppendLine().Append($"{property.Name}: {property.GetValue(response)}");
            }

            m_Details.Text = text.ToString();
        }

        public void TearDown()
        {
            // Hides the button and drops the command reference, so the presenter's command can no
            // longer run from this view.
            SetCommand(null, null);
        }
    }
}

namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3N01
{
    /// <summary>
    /// The constructor casts View to IIcsMessageDetailViewIe3N01, so the view registered as
    /// "IE3N01" must implement it, or an InvalidCastException is thrown. The base constructor has
    /// already created ShowErrorsCommand, so SetPresenter finds it set.
    /// </summary>
    public class IcsMessageDetailPresenterIe3N01 : IcsErrorMessageDetailPresenterBase, IIcsMessageDetailPresenterIe3N01
    {
        public IcsMessageDetailPresenterIe3N01(IUnityContainer unityContainer, IDelegateCommandFactory commandFactory, IEventAggregator eventAggregator)
            : base(unityContainer, commandFactory, eventAggregator, "IE3N01")
        {
            ((IIcsMessageDetailViewIe3N01)View).SetPresenter(this);
        }

        /// <summary>
        /// Replaces the empty base TearDown and tears down the view, which hides its button.
        /// </summary>
        public override void TearDown()
        {
            ((IIcsMessageDetailViewIe3N01)View).TearDown();
        }
    }

    public class IcsMessageDetailViewIe3N01 : IcsMessageDetailViewBase, IIcsMessageDetailViewIe3N01
    {
        public void SetPresenter(IIcsMessageDetailPresenterIe3N01 presenter)
        {
            // The button runs the presenter's ShowErrorsCommand.
            SetCommand(presenter.ShowErrorsCommand, "Show errors");
        }
    }
}

namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3N99
{
    /// <summary>
    /// Works like the IE3N01 presenter, but under "IE3N99", and its view must implement
    /// IIcsMessageDetailViewIe3N99.
    /// </summary>
    public class IcsMessageDetailPresenterIe3N99 : IcsErrorMessageDetailPresenterBase, IIcsMessageDetailPresenterIe3N99
    {
        public IcsMessageDetailPresenterIe3N99(IUnityContainer unityContainer, IDelegateCommandFactory commandFactory, IEventAggregator eventAggregator)
            : base(unityContainer, commandFactory, eventAggregator, "IE3N99")
        {
            ((IIcsMessageDetailViewIe3N99)View).SetPresenter(this);
        }

        /// <summary>
        /// Tears down the view, as for IE3N01.
        /// </summary>
        public override void TearDown()
        {
            ((IIcsMessageDetailViewIe3N99)View).TearDown();
        }
    }

    public class IcsMessageDetailViewIe3N99 : IcsMessageDetailViewBase, IIcsMessageDetailViewIe3N99
    {
        public void SetPresenter(IIcsMessageDetailPresenterIe3N99 presenter)
        {
            // Same button and caption as IE3N01.
            SetCommand(presenter.ShowErrorsCommand, "Show errors");
        }
    }
}

namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3Q02
{
    /// <summary>The information request (amendment, clarification or document request): its command opens the request.</summary>
    public class IcsMessageDetailPresenterIe3Q02 : IcsMessageDetailPresenterBase, IIcsMessageDetailPresenterIe3Q02
    {
        private readonly IEventAggregator m_EventAggregator;

        public IcsMessageDetailPresenterIe3Q02(IUnityContainer unityContainer, IDelegateCommandFactory commandFactory, IEventAggregator eventAggregator)
            : base(unityContainer, "IE3Q02")
        {
            m_EventAggregator = eventAggregator;
            // Must be created before SetPresenter, which reads ShowResponseCommand. Reversing the
            // two would give the view a null command and leave its button hidden.
            ShowResponseCommand = commandFactory.CreateDelegateCommand<object>(ShowResponseCommandHandler);
            ((IIcsMessageDetailViewIe3Q02)View).SetPresenter(this);
        }

        public ICommand ShowResponseCommand { get; }

        private void ShowResponseCommandHandler(object obj)
        {
            // A click before Initialise publishes nothing.
            if (Message == null)
            {
                return;
            }

            // When no entity was given, IcsDeclarationId is Guid.Empty. HeliosMessageId takes the
            // message's MessageId.
            m_EventAggregator.GetEvent<ViewInformationRequestEvent>().Publish(new ViewInformationRequestEventPayload
            {
                LocalReferenceNumber = Message.LocalReferenceNumber,
                IcsDeclarationId = SequoiaEntity?.Id ?? Guid.Empty,
                HeliosMessageId = Message.MessageId
            });
        }

        /// <summary>
        /// Tears down the view, which hides its button.
        /// </summary>
        public override void TearDown()
        {
            ((IIcsMessageDetailViewIe3Q02)View).TearDown();
        }
    }

    public class IcsMessageDetailViewIe3Q02 : IcsMessageDetailViewBase, IIcsMessageDetailViewIe3Q02
    {
        public void SetPresenter(IIcsMessageDetailPresenterIe3Q02 presenter)
        {
            // The button runs ShowResponseCommand.
            SetCommand(presenter.ShowResponseCommand, "Show request");
        }
    }
}

namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3N09
{
    /// <summary>
    /// Has no command. Its view's SetPresenter does nothing, so the button stays hidden.
    /// </summary>
    public class IcsMessageDetailPresenterIe3N09 : IcsMessageDetailPresenterBase, IIcsMessageDetailPresenterIe3N09
    {
        public IcsMessageDetailPresenterIe3N09(IUnityContainer unityContainer) : base(unityContainer, "IE3N09")
        {
            ((IIcsMessageDetailViewIe3N09)View).SetPresenter(this);
        }
    }

    public class IcsMessageDetailViewIe3N09 : IcsMessageDetailViewBase, IIcsMessageDetailViewIe3N09
    {
        public void SetPresenter(IIcsMessageDetailPresenterIe3N09 presenter)
        {
        }

        /// <summary>
        /// Appends the response's properties below the summary; call it after Initialise, since
        /// SetDataSource overwrites the text.
        /// </summary>
        public void SetNotificationDetails(IIcsResponseIE3N09 response)
        {
            AppendDetails(response);
        }
    }
}

namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3A50
{
    /// <summary>
    /// Resolves its view under "IE3A50" and adds nothing else, so the view shows only the summary
    /// with no button.
    /// </summary>
    public class IcsMessageDetailPresenterIe3A50 : IcsMessageDetailPresenterBase
    {
        public IcsMessageDetailPresenterIe3A50(IUnityContainer unityContainer) : base(unityContainer, "IE3A50")
        {
        }
    }

    /// <summary>
    /// Resolved as IIcsMessageDetailView under its message type; it has no type-specific interface.
    /// </summary>
    public class IcsMessageDetailViewIe3A50 : IcsMessageDetailViewBase
    {
    }
}

namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3F50
{
    /// <summary>
    /// Summary-only presenter, resolved under "IE3F50".
    /// </summary>
    public class IcsMessageDetailPresenterIe3F50 : IcsMessageDetailPresenterBase
    {
        public IcsMessageDetailPresenterIe3F50(IUnityContainer unityContainer) : base(unityContainer, "IE3F50")
        {
        }
    }

    public class IcsMessageDetailViewIe3F50 : IcsMessageDetailViewBase
    {
    }
}

namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3N03
{
    /// <summary>
    /// Summary-only presenter, resolved under "IE3N03".
    /// </summary>
    public class IcsMessageDetailPresenterIe3N03 : IcsMessageDetailPresenterBase
    {
        public IcsMessageDetailPresenterIe3N03(IUnityContainer unityContainer) : base(unityContainer, "IE3N03")
        {
        }
    }

    public class IcsMessageDetailViewIe3N03 : IcsMessageDetailViewBase
    {
    }
}

namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3N10
{
    /// <summary>
    /// Summary-only presenter, resolved under "IE3N10".
    /// </summary>
    public class IcsMessageDetailPresenterIe3N10 : IcsMessageDetailPresenterBase
    {
        public IcsMessageDetailPresenterIe3N10(IUnityContainer unityContainer) : base(unityContainer, "IE3N10")
        {
        }
    }

    public class IcsMessageDetailViewIe3N10 : IcsMessageDetailViewBase
    {
    }
}

namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3Q04
{
    /// <summary>
    /// Summary-only presenter, resolved under "IE3Q04".
    /// </summary>
    public class IcsMessageDetailPresenterIe3Q04 : IcsMessageDetailPresenterBase
    {
        public IcsMessageDetailPresenterIe3Q04(IUnityContainer unityContainer) : base(unityContainer, "IE3Q04")
        {
        }
    }

    public class IcsMessageDetailViewIe3Q04 : IcsMessageDetailViewBase
    {
    }
}

namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3R01
{
    /// <summary>
    /// Summary-only presenter, resolved under "IE3R01".
    /// </summary>
    public class IcsMessageDetailPresenterIe3R01 : IcsMessageDetailPresenterBase
    {
        public IcsMessageDetailPresenterIe3R01(IUnityContainer unityContainer) : base(unityContainer, "IE3R01")
        {
        }
    }

    public class IcsMessageDetailViewIe3R01 : IcsMessageDetailViewBase
    {
    }
}

namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3R02
{
    /// <summary>
    /// Summary-only presenter, resolved under "IE3R02".
    /// </summary>
    public class IcsMessageDetailPresenterIe3R02 : IcsMessageDetailPresenterBase
    {
        public IcsMessageDetailPresenterIe3R02(IUnityContainer unityContainer) : base(unityContainer, "IE3R02")
        {
        }
    }

    public class IcsMessageDetailViewIe3R02 : IcsMessageDetailViewBase
    {
    }
}

namespace CYRETIX.Sequoia.Client.Ics.IcsMessage.MessageDetailImplementation.MessageIe3R07
{
    /// <summary>
    /// Summary-only presenter, resolved under "IE3R07".
    /// </summary>
    public class IcsMessageDetailPresenterIe3R07 : IcsMessageDetailPresenterBase
    {
        public IcsMessageDetailPresenterIe3R07(IUnityContainer unityContainer) : base(unityContainer, "IE3R07")
        {
        }
    }

    /// <summary>
    /// Shows only the summary, since no command is ever set on it.
    /// </summary>
    public class IcsMessageDetailViewIe3R07 : IcsMessageDetailViewBase
    {
    }
}
