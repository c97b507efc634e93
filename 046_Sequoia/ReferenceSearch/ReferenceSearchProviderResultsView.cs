/*
 * A user control that shows search results in a list hosted in a panel, with a title bar and OK
 * and Cancel buttons. The presenter supplies the list control through SetList. OK clicks and
 * window closing are forwarded to the presenter, and GetViewInfo describes the caption, sizes and
 * window boxes for the hosting window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Core.ReferenceSearch
{
    public partial class ReferenceSearchProviderResultsView : XtraUserControl, IReferenceSearchProviderResultsView, IViewInfoProvider, INotifyWindowClosed
    {
        /// <summary>
        /// The entries give the view type, the caption, the requested and minimum sizes, and turn
        /// off the maximise and minimise boxes.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            IViewInfo viewInfo = new ViewInfo
                                     {
                                         {"info://viewTypeName", "view://core/referenceSearch/"},
                                         {"info://caption", "Search Results"},
                                         {"info://requestedSize", new Size(600, 270)},
                                         {"info://minimumSize", new Size(500, 250)},
                                         {"info://showMaximiseBox", false},
                                         {"info://showMinimiseBox", false}
                                     };

            return viewInfo;
        }

        public IReferenceSearchResultsPresenter Presenter { get; set; }

        public ReferenceSearchProviderResultsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Anything that is not a Control is ignored. The panel's existing children are removed
        /// before the new list is docked to fill it, with layout suspended during the swap.
        /// </summary>
        public void SetList(object view)
        {
            var control = view as Control;
            if( control == null )
            {
                return;
            }

            SuspendLayout();

            pnlListHost.Controls.Clear();
            pnlListHost.Controls.Add(control);
            control.Dock = DockStyle.Fill;

            ResumeLayout();
        }

        /// <summary>
        /// OK runs RealAcceptCommand rather than AcceptCommand, so the presenter first records the
        /// selected row and then accepts. Presenter must be set before the first click.
        /// </summary>
        private void OnBtnOkClick( object sender, EventArgs e )
        {
            Presenter.RealAcceptCommand.Execute(null);
        }

        #region INotifyWindowClosed
        
        public void HostClosed()
        {            
            Presenter.HostClosed();
        }

        #endregion
    }
}
