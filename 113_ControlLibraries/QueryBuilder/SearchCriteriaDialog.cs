/*
 * A user control that asks for the name under which a search criteria is saved. Clicking Save
 * passes the typed text to Presenter.SaveCommand, so Presenter must be assigned before that click.
 * GetViewInfo returns keyed settings such as the caption and the requested and minimum sizes. The
 * first paint moves keyboard focus to the name box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder
{
    public partial class SearchCriteriaDialog : DevExpress.XtraEditors.XtraUserControl, IViewInfoProvider, ISearchCriteriaView, ISequoiaView
    {
        /// <summary>
        /// This starts false and becomes true on the first paint, so later repaints leave focus
        /// where the user put it.
        /// </summary>
        private bool m_Shown;

        public SearchCriteriaDialog()
        {
            InitializeComponent();
        }

        #region ISearchCriteriaView Members

        public ISearchCriteriaDialogPresenter Presenter { private get; set; }

        #endregion

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://viewTypeName", "view://searchCriteriaView/");
            viewInfo.Add("info://caption", "Save Criteria");
            viewInfo.Add("info://requestedSize", new Size(430, 175));
            viewInfo.Add("info://showMaximiseBox", false);
            viewInfo.Add("info://showMinimiseBox", false);
            viewInfo.Add("info://minimumSize", new Size(400, 175));

            return viewInfo;
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            Presenter.SaveCommand.Execute(txtName.Text);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!m_Shown)
            {
                m_Shown = true;
                txtName.Focus();
            }
        }
    }
}
