/*
 * User control that hosts the dialog's grid and forwards user actions to its presenter. The
 * presenter supplies the grid control, the caption and itself through the setter methods.
 * GetViewInfo then reports the caption and window settings to the host, and HostClosing and the OK
 * button hand control back to the presenter.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

#endregion

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.AdditionalListControl
{
    public partial class ShowAdditionalListDialogView : UserControl, IShowAdditionalListDialogView
    {
        private IShowAdditionalListDialogHostPresenter m_Presenter;
        private string m_Caption;

        public ShowAdditionalListDialogView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The caption is whatever SetDialogCaption stored last, so it is null unless that method
        /// ran first. Both sizes are 300 by 200.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            var info = new ViewInfo();
            info.Add("info://viewTypeName", "CtcAdditionalSealsDialogView");
            info.Add("info://caption", m_Caption);
            info.Add("info://requestedSize", new Size(300, 200));
            info.Add("info://minimumSize", new Size(300, 200));
            info.Add("info://showMaximiseBox", false);
            info.Add("info://showMinimiseBox", false);

            return info;
        }

        public void HostClosing(ref bool cancel)
        {
            m_Presenter.HostClosing(ref cancel);
        }

        public void SetupGrid(Control controlToDisplay)
        {
            // ReSharper disable once RedundantNameQualifier
            System.Windows.Forms.Control gridView = controlToDisplay;
            // Clearing first means a repeated call replaces the grid instead of stacking controls
            // in the panel.
            pnlGrid.Controls.Clear();
            pnlGrid.Controls.Add(controlToDisplay);
            
            // ReSharper disable once PossibleNullReferenceException
            gridView.Dock = DockStyle.Fill;
        }

        public void SetupPresenter(IShowAdditionalListDialogHostPresenter presenter)
        {
            m_Presenter = presenter;
        }

        public void SetDialogCaption(string dialogFriendlyName)
        {
            m_Caption = dialogFriendlyName;
        }

        private void OnOkButtonClick(object sender, EventArgs e)
        {
            // OK only triggers the accept command, which itself checks validation.
            m_Presenter.AcceptChangesCommand.Execute(null);
        }
    }
}
