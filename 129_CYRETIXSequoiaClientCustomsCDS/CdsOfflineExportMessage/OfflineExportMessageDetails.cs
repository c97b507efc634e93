// Written for the build: the offline export (CDS exports) message log's providers, factory, presenters and views that the module
// registers under "Query submitted" and "Response received" and no file held; they follow the CDS message ones
// (MessageInformationProviderBase): the provider resolves the detail presenter registered under the message's type, the
// presenter the view registered under it, and the view shows the message (type, time, who submitted it, the response).
using System;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsOfflineExportMessage
{
    public class CdsOfflineExportMessageInformationProviderFactory : ICdsOfflineExportMessageInformationProviderFactory
    {
        private readonly IUnityContainer m_UnityContainer;

        public CdsOfflineExportMessageInformationProviderFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// Looks up the provider registered in the Unity container under the message type name. It
        /// returns null when the name is null or empty, or when nothing is registered under it, so
        /// callers must check for null before use.
        /// </summary>
        public ICdsOfflineExportMessageInformationProvider GetMessageInformationProvider(string messageType)
        {
            return !string.IsNullOrEmpty(messageType) && m_UnityContainer.IsRegistered<ICdsOfflineExportMessageInformationProvider>(messageType)
                ? m_UnityContainer.Resolve<ICdsOfflineExportMessageInformationProvider>(messageType)
                : null;
        }
    }

    /// <summary>
    /// Holds one message and creates its detail presenter lazily, on the first GetMessageDetailView
    /// call. SetMessage does not reset the cached presenter, so once a presenter exists, later
    /// calls return the view built for the message it was first given.
    /// </summary>
    public class OfflineExportMessageInformationProviderBase : ICdsOfflineExportMessageInformationProvider
    {
        private readonly IUnityContainer m_UnityContainer;
        private ICdsOfflineExportMessageDetailPresenter m_MessageDetailPresenter;

        public OfflineExportMessageInformationProviderBase(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public ICdsOfflineExportMessage Message { get; private set; }

        public void SetMessage(ICdsOfflineExportMessage message)
        {
            Message = message;
        }

        public ICdsOfflineExportMessageDetailView GetMessageDetailView()
        {
            if (m_MessageDetailPresenter == null)
            {
                try
                {
                    // The presenter is resolved under the message's own MessageType name, so a
                    // message typed "Query submitted" gets the presenter registered under that
                    // name. A null Message throws here and is caught below.
                    m_MessageDetailPresenter = m_UnityContainer.Resolve<ICdsOfflineExportMessageDetailPresenter>(Message.MessageType);
                    m_MessageDetailPresenter.SetMessage(Message);
                }
                catch (Exception)
                {
                    // If Resolve threw, the field is still null and the next call tries again. If
                    // Resolve succeeded but SetMessage threw, the presenter stays cached, and
                    // later calls return its View, which may be null.
                    return null;
                }
            }
            return m_MessageDetailPresenter.View;
        }

        public void TearDown()
        {
            // Does nothing when GetMessageDetailView never created a presenter, so TearDown may be
            // called first.
            if (m_MessageDetailPresenter != null)
                m_MessageDetailPresenter.TearDown();
        }
    }

    /// <summary>
    /// Each subclass fixes the registration name through the constructor. SetMessage resolves a new
    /// view under that name on every call and fills it, so View is null until the first SetMessage
    /// call.
    /// </summary>
    public class OfflineExportMessageDetailPresenterBase : ICdsOfflineExportMessageDetailPresenter
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly string m_MessageType;

        protected OfflineExportMessageDetailPresenterBase(string messageType, IUnityContainer unityContainer)
        {
            m_MessageType = messageType;
            m_UnityContainer = unityContainer;
        }

        public ICdsOfflineExportMessageDetailView View { get; private set; }

        public void SetMessage(ICdsOfflineExportMessage message)
        {
            View = m_UnityContainer.Resolve<ICdsOfflineExportMessageDetailView>(m_MessageType);
            View.SetDataSource(message);
        }

        public void TearDown()
        {
        }
    }

    /// <summary>
    /// Builds its layout in code as a four-row, two-column grid: a 120-pixel label column and a
    /// value column that takes the remaining width.
    /// </summary>
    public class OfflineExportMessageDetailViewBase : UserControl, ICdsOfflineExportMessageDetailView
    {
        /// <summary>
        /// All four boxes are read-only, so the view only displays the message and accepts no
        /// edits.
        /// </summary>
        private readonly TextBox txtMessageType = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
        private readonly TextBox txtMessageDateTime = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
        private readonly TextBox txtSubmittedBy = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
        private readonly TextBox txtResponse = new TextBox { ReadOnly = true, Dock = DockStyle.Fill, Multiline = true };

        public OfflineExportMessageDetailViewBase()
        {
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            layout.Controls.Add(new Label { Text = "Message", AutoSize = true }, 0, 0);
            layout.Controls.Add(txtMessageType, 1, 0);
            layout.Controls.Add(new Label { Text = "Date/Time", AutoSize = true }, 0, 1);
            layout.Controls.Add(txtMessageDateTime, 1, 1);
            layout.Controls.Add(new Label { Text = "Submitted By", AutoSize = true }, 0, 2);
            layout.Controls.Add(txtSubmittedBy, 1, 2);
            layout.Controls.Add(new Label { Text = "Response", AutoSize = true }, 0, 3);
            layout.Controls.Add(txtResponse, 1, 3);
            Controls.Add(layout);
            Size = new Size(420, 200);
        }

        public void SetDataSource(ICdsOfflineExportMessage dataSource)
        {
            txtMessageType.Text = dataSource.MessageType;
            // A missing MessageDateTime leaves the box empty. Otherwise the "g" pattern shows the
            // current culture's short date followed by its short time.
            txtMessageDateTime.Text = dataSource.MessageDateTime.HasValue ? dataSource.MessageDateTime.Value.ToString("g") : string.Empty;
            txtSubmittedBy.Text = dataSource.SubmittedBy;
            var response = dataSource.OfflineExportMessageNotification;
            // With no notification the box stays empty. Otherwise the fields are joined into one
            // line: response type X, UCR A, part 1 and MUCR M give "X (UCR A 1, MUCR M) received"
            // followed by the received time in the same "g" pattern.
            txtResponse.Text = response == null ? string.Empty
                : string.Format("{0} (UCR {1} {2}, MUCR {3}) received {4:g}", response.ResponseType, response.Ucr, response.UcrPart, response.Mucr, response.ReceivedUtc);
        }
    }
}

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.OfflineExportMessageLogViewerEditor.MessageInfoProviders
{
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsOfflineExportMessage;

    /// <summary>
    /// Adds no behaviour to OfflineExportMessageInformationProviderBase; the query and response
    /// providers differ only by type.
    /// </summary>
    public class QueryOfflineExportMessageInformationProvider : OfflineExportMessageInformationProviderBase
    {
        public QueryOfflineExportMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }

    public class ResponseOfflineExportMessageInformationProvider : OfflineExportMessageInformationProviderBase
    {
        public ResponseOfflineExportMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }
}

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsOfflineExportMessage.MessageDetailImplementation.QueryMessage
{
    /// <summary>
    /// Binds the base presenter to the name "Query submitted", so SetMessage resolves the view
    /// registered under that name.
    /// </summary>
    public class QueryOfflineExportMessageDetailPresenter : OfflineExportMessageDetailPresenterBase
    {
        public QueryOfflineExportMessageDetailPresenter(IUnityContainer unityContainer) : base("Query submitted", unityContainer)
        {
        }
    }

    /// <summary>
    /// Inherits the full layout and data binding from OfflineExportMessageDetailViewBase unchanged.
    /// </summary>
    public class QueryOfflineExportMessageDetailView : OfflineExportMessageDetailViewBase
    {
    }
}

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsOfflineExportMessage.MessageDetailImplementation.ResponseMessage
{
    /// <summary>
    /// Binds the base presenter to the name "Response received", so SetMessage resolves the view
    /// registered under that name.
    /// </summary>
    public class ResponseOfflineExportMessageDetailPresenter : OfflineExportMessageDetailPresenterBase
    {
        public ResponseOfflineExportMessageDetailPresenter(IUnityContainer unityContainer) : base("Response received", unityContainer)
        {
        }
    }

    public class ResponseOfflineExportMessageDetailView : OfflineExportMessageDetailViewBase
    {
    }
}
