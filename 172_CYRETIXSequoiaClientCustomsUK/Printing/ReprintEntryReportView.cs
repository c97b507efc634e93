/*
 * A DevExpress user control for the re-print report dialog. The presenter injects a list control
 * into the entries panel and configures the C88 and FSD buttons. Each button click is forwarded to
 * the matching presenter command with a null parameter.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Customs.UK.Printing
{
    public partial class ReprintEntryReportView : DevExpress.XtraEditors.XtraUserControl, IViewInfoProvider, IReprintEntryReportView, INotifyWindowClosed
    {
        public ReprintEntryReportView()
        {
            InitializeComponent();
        }

        #region IViewInfoProvider Members

        /// <summary>
        /// Returns keyed settings: the view type, the caption, a requested size of 510 by 290, and
        /// maximise and minimise boxes turned off.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            var info = new ViewInfo();
            info["info://viewTypeName"] = "view://declarationEditor/ReprintDocument";
            info["info://caption"] = "Re-Print Report";
            info["info://requestedSize"] = new Size(510, 290);
            info["info://showMaximiseBox"] = false;
            info["info://showMinimiseBox"] = false;
            return info;
        }

        #endregion

        #region IReprintEntryReportView Members

        /// <summary>
        /// Must be set before any click or HostClosed, because the handlers use it directly.
        /// </summary>
        public IReprintEntryReportPresenter Presenter { get; set; }

        public void HostClosed()
        {
            Presenter.HostClosed();
        }

        public void SetListControl(Control listControl)
        {
            // Layout is suspended while the control is added and docked, so it is laid out once
            // with the fill docking applied.
            SuspendLayout();
            pnlEntries.Controls.Add(listControl);

            listControl.Dock = DockStyle.Fill;

            ResumeLayout();
        }

        public void ConfigurePrintC88Button(string caption, bool hideButton)
        {
            // Hiding leaves the caption as it is; otherwise only the text changes and visibility
            // is untouched.
            if (hideButton)
            {
                btnPrintC88.Visible = false;
            }
            else
            {
                btnPrintC88.Text = caption;
            }
        }

        public void ShowFsdButton()
        {
            // The designer hides the FSD button, and this is the only method here that shows it.
            btnPrintFsd.Visible = true;
        }

        #endregion

        #region EventHandlers

        //handle email click
        private void OnEmailClick(object sender, EventArgs e)
        {
            // The button labelled Email raises the presenter's email command.
            Presenter.EmailCommand.Execute(null);
        }

        //handle print click
        private void OnPrintClick(object sender, EventArgs e)
        {
            Presenter.PrintCommand.Execute(null);
        }

        //handle C88 print click
        private void OnPrintC88Click(object sender, EventArgs e)
        {
            Presenter.PrintC88Command.Execute(null);
        }

        //handle FSD print click
        private void OnPrintFsdClick(object sender, EventArgs e)
        {
            Presenter.PrintFsdCommand.Execute(null);
        }
        #endregion
    }
}
