/*
 * A WinForms dialog view that shows a declaration's LRN and MRN in a header and hosts a child
 * control in a panel below it. The presenter registers itself through SetPresenter, fills the
 * header through Setup and places the message log control with SetChildControl. When the host
 * window closes, HostClosed passes the notice on to the presenter. GetViewInfo tells the host the
 * view type, caption and a fixed window size.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.MessageLogViewerEditor
{
    public partial class CdsDeclarationMessagesHostDialogView : BaseAsynchronousDataView, ICdsDeclarationMessagesHostDialogView
    {
        #region <Fields>

        private ICdsDeclarationMessagesHostDialogPresenter m_Presenter;

        #endregion </Fields>

        #region <Constructor>

        public CdsDeclarationMessagesHostDialogView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
              
        }

        #endregion </Constructor>
              
        #region <IViewInfoProvider Implementation>
        
              /// <summary>
              /// Requested, minimum and maximum sizes are all 700 by 600 and UseMaximumSize is
              /// true, so the window keeps that size; the maximise and minimise boxes are hidden.
              /// </summary>
              public IViewInfo GetViewInfo()
              {
                  var viewInfo = new ViewInfo
                   {
                       {ViewInfoNames.ViewTypeName, "view://cdsDeclarationStateHostDialogView"},
                       {ViewInfoNames.Caption, Resources.CdsDeclarationMessagesHostDialogViewCaption},
                       {ViewInfoNames.RequestedSize, new System.Drawing.Size(700, 600)},
                       {ViewInfoNames.MinimumSize, new System.Drawing.Size(700, 600)},
                       {ViewInfoNames.MaximumSize, new System.Drawing.Size(700, 600)},
                       {ViewInfoNames.UseMaximumSize, true},
                       {ViewInfoNames.ShowMaximiseBox, false},
                       {ViewInfoNames.ShowMinimiseBox, false},
                       {ViewInfoNames.ShowInTaskBar, true}
                   };
                  return viewInfo;
              }

        #endregion </IViewInfoProvider Implementation>

        #region <INotifyWindowClosed Implementation>

              public void HostClosed()
              {
                  // SetPresenter must have run first, because m_Presenter is otherwise null.
                  m_Presenter.HostClosed();
              }

        #endregion </INotifyWindowClosed Implementation>

        #region <Methods>

        public void SetPresenter(ICdsDeclarationMessagesHostDialogPresenter presenter)
        {
            m_Presenter = presenter;
            // The same presenter is also given to the base class as its host presenter.
            BaseHostPresenter = presenter;
        }

        /// <summary>
        /// The presenter calls this from the fetch's completion delegate once a declaration record
        /// is found.
        /// </summary>
        public void Setup(string localReferenceNumber, string movementReferenceNumber)
        {
            lblLrnText.Text = localReferenceNumber;
            lblMrnText.Text = movementReferenceNumber; 
        }

        public void SetChildControl(object controlToHost)
        {
            // The cast throws if the presenter's view is not a Control. Clearing the panel first
            // keeps a single hosted child, and docking it after the add makes it fill pnlState.
            var childControl = (Control)controlToHost;
            pnlState.Controls.Clear();
            pnlState.Controls.Add(childControl);
            childControl.Dock = DockStyle.Fill;
        }
        #endregion </Methods>
    }
}
