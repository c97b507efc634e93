/*
 * Hosts one child control that fills the body and overlays a small indicator showing the current
 * item number and the total, and turns a number typed into that indicator into a jump request to
 * the presenter. SetPresenter must be called before the user edits the box, because the change
 * handler calls the presenter directly.
 */
#region Using Directives

using System;
using System.Windows.Forms;

#endregion

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.ListPresenter
{   
	/// <summary>
	/// Class DeclarationItemListControl.
	/// </summary>

    public partial class DeclarationItemListControl : DevExpress.XtraEditors.XtraUserControl, IDeclarationItemListControl
    {
        #region Private Fields

        private bool m_UpdatingItemCount;

        #endregion Private Fields

        #region Class Properties

        protected IItemListPresenter Presenter { get; private set; }

        #endregion Class Properties

        #region Constructors

        public DeclarationItemListControl()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Public API

        public void SetPresenter(IItemListPresenter presenter)
        {
            Presenter = presenter;
        }

        public void UpdateItemCountText(int current, int itemCount)
        {
            // Set before the write so the change handler skips it; without it, showing the
            // position would be sent back as a jump request.
            m_UpdatingItemCount = true;

            txtJumpToItem.EditValue = current.ToString();

            m_UpdatingItemCount = false;

            lblItemCount.Text = string.Format("of {0}", itemCount);
        }

        public void HostControl(Control controlToHost)
        {
            // Removes any previously hosted control so only one is shown at a time.
            pnlHost.Controls.Clear();
            pnlHost.Controls.Add(controlToHost);
            controlToHost.Dock = DockStyle.Fill;
        }

        #endregion Public API

        private void OnJumpToItemEditValueChanged(object sender, EventArgs e)
        {
            // The designer mask allows one or two digits, so non-empty text converts to a number
            // from 0 to 99.
            if (m_UpdatingItemCount || txtJumpToItem.EditValue == null || ((string) txtJumpToItem.EditValue) == string.Empty)
            {
                return;
            }

            Presenter.JumpToItem(Convert.ToInt32(txtJumpToItem.EditValue));
        }
    }
}
