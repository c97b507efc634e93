/*
 * A DevExpress control that shows a title label, a read-only memo of text and a Close button.
 * SetupView fills the controls and stores the caption, size and skin. GetViewInfo later reports
 * those to the hosting window, so SetupView should run first, or the caption is null and the
 * requested size is empty. The Close button runs the presenter's CloseCommand.
 */
using System;
using System.Drawing;
using CYRETIX.Sequoia.Client.Interface.Views;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Core.ShowInformationDialogEditor
{
    public partial class ShowInformationDialogView : XtraUserControl, IShowInformationDialogView
    {
        private ShowInformationDialogPresenter m_Presenter;
        private string m_DialagCaption;
        private Size m_DialogFormSize;
        private string m_SkinName;

        /// <summary>
        /// Hides the base Presenter. The setter casts to the concrete presenter, so any other
        /// implementation throws InvalidCastException.
        /// </summary>
        public new IShowInformationDialogPresenter Presenter
        {
            get { return m_Presenter; }
            set { m_Presenter = (ShowInformationDialogPresenter)value; }
        }

        public void SetupView(string toolBarCaption, string dialogEditorTitle, string dialogEditorMainContent, Size dialogFormSize, string skinName)
        {
            m_DialagCaption = toolBarCaption;
            lblTitle.Text = dialogEditorTitle;
            memInformation.Text = dialogEditorMainContent;
            m_DialogFormSize = dialogFormSize;
            m_SkinName = skinName;
        }

        public ShowInformationDialogView()
        {
            InitializeComponent();
        }

        #region ISequoiaView Members

        /// <summary>
        /// Nothing to release when the host closes.
        /// </summary>
        public void HostClosed()
        {
        }

        /// <summary>
        /// Minimum 250x150 and maximum 720x720 are fixed, and only the requested size comes from
        /// SetupView.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            ViewInfo viewInfo = new ViewInfo {
                {"info://caption", m_DialagCaption},
                {"info://minimumSize", new Size(250, 150)},
                {"info://requestedSize", m_DialogFormSize},
                {"info://maximumSize", new Size(720, 720)},
                {"info://showMaximiseBox", false},
                {"info://showMinimiseBox", false},
                {"info://showInTaskBar", true},
                {"info://viewTypeName", string.Empty}
            };

            // Only a null skin is left out, so an empty string is still added.
            if (m_SkinName != null)
            {
                viewInfo.Add("info://skinName", m_SkinName);
            }

            return viewInfo;
        }
        #endregion

        /// <summary>
        /// Requires Presenter to have been set, which the presenter's constructor does.
        /// </summary>
        private void OnButtonClicked(Object sender, EventArgs e)
        {
            Presenter.CloseCommand.Execute(null);
        }
    }
}
