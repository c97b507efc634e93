/*
 * Hosts a memo editor with OK and Cancel buttons for the additional-text dialog and hands user
 * actions back to its presenter. The presenter passes in the caption, the view object to bind and
 * an optional length limit. The caption reaches the host only through GetViewInfo, so it must be
 * set before the host reads it. Both closing and the OK click are forwarded to the presenter.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls.AdditionalTextControl
{
    public partial class ShowAdditionalTextDialogView : UserControl, IShowAdditionalTextDialogView, IViewInfoProvider, INotifyWindowClosing
    {
        #region Member Variables

        private IShowAdditionalTextDialogHostPresenter m_Presenter;
        private string m_Caption;
        private AdditionalTextDialogViewObject m_ViewObject;

        #endregion

        #region Constructor

        public ShowAdditionalTextDialogView()
        {
            InitializeComponent();
        }

        #endregion

        #region IShowAdditionalTextDialogView Implementation

        public IViewInfo GetViewInfo()
        {
            // The requested and minimum size are both fixed at 300 by 200, and the window has no
            // maximise or minimise box.
            return new ViewInfo
            {
                {"info://viewTypeName", "AdditionalTextDialogView"},
                {"info://caption", m_Caption},
                {"info://requestedSize", new Size(300, 200)},
                {"info://minimumSize",   new Size(300, 200)},
                {"info://showMaximiseBox", false},
                {"info://showMinimiseBox", false}
            };
        }

        #endregion

        #region IHostedView Implementation

        public void HostClosing(ref bool cancel)
        {
            m_Presenter.HostClosing(ref cancel);
        }

        #endregion

        #region Public Methods

        public void SetupPresenter(IShowAdditionalTextDialogHostPresenter presenter)
        {
            m_Presenter = presenter;
        }

        public void SetBindingSource(AdditionalTextDialogViewObject viewObject)
        {
            m_ViewObject = viewObject;
            //ensures bidings get cleared on new binding source
            memAdditionalText.DataBindings.Clear();
            // With OnValidation, typed text reaches AdditionalText only when the editor validates,
            // not on each keystroke. That write is also what marks the view object dirty.
            memAdditionalText.DataBindings.Add("EditValue", m_ViewObject, "AdditionalText", false, DataSourceUpdateMode.OnValidation);
        }
        
        public void SetMaxTextLength(int maxLength)
        {
            // Replaces the 512-character limit set in the designer.
            memAdditionalText.Properties.MaxLength = maxLength;
        }

        public void SetDialogCaption(string dialogCaption)
        {
            m_Caption = dialogCaption;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Acceptance goes through the presenter's command, which validates first; the button also
        /// carries DialogResult.OK.
        /// </summary>
        private void OnOkButtonClick(object sender, EventArgs e)
        {
            m_Presenter.AcceptChangesCommand.Execute(null);
        }

        #endregion
    }
}
