using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce
{
    using System;
    using System.Drawing;
	using System.Windows.Forms;
    using DevExpress.XtraGrid;
    using DevExpress.XtraEditors.Repository;
    using CYRETIX.Sequoia.Controls.WinForms;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.Utils;
    using FensaFen.UI.WinForms.DevExpressControls;
    using DevExpress.XtraGrid.Views.Grid;

    
    /// <summary>
    /// Service for showing notes alert in a window.
    /// </summary>
    public partial class AccountNoteAlertForm : BaseForm, IAccountNoteAlertForm
    {
        void IAccountNoteAlertForm.Show()
        {
            base.Show();
        }

        #region Public methods

        public AccountNoteAlertForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Sets the biding source of the form.
        /// </summary>
        /// <param name="bindingList"></param>
        public void SetBindingSource(BindingSource bindingList)
        {
            this.colNotes.ColumnEdit = new RepositoryItemRichTextEdit
            {
                VerticalIndent = 2
            };

            this.xbmAlerts.BindingSource = bindingList;
            this.gvAlerts.VertScrollVisibility = ScrollVisibility.Always;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Close the form when OK button is clicked.
        /// </summary>
        /// <param name="sender">The btnOk button.</param>
		/// <param name="e">Event arguments.</param>
		private void OkClick(object sender, EventArgs e)
		{
		    this.Close();
		}

        /// <summary>
        /// Evenr handler to generate the image for the grid cell.
        /// </summary>
        /// <param name="sender">GridView.</param>
        /// <param name="e">event arguments.</param>
        private void CustomUnboundColumnDataHandler(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column.FieldName != "Image" || !e.IsGetData)
                return;
            var criticality = (int)((sender as ColumnView).GetRowCellValue(e.RowHandle, "DisplayOrder"));
             
            e.Value = this.GetBitMapFromInteger(criticality);
        }

        /// <summary>
        /// Generate image from the alert type.
        /// </summary>
        private Bitmap GetBitMapFromInteger(int criticality)
        {
            if (criticality == 0)
            {
                return Properties.Resources.crmCriticalNoteLarge;
            }
            if (criticality == 1)
            {
                return Properties.Resources.crmWarningNoteLarge;
            }
            return Properties.Resources.crmInformationNoteLarge;
        }

        #endregion
	}
}
