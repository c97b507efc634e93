/*
 * Shows a validation grid in a dialog. The presenter passes in the grid control and the caption,
 * title and description; the view puts the grid in a panel and reports its caption and size
 * through GetViewInfo. Closing, by button or by the host, goes to the presenter. GetViewInfo reads
 * m_Caption, so SetDialogCaptionAndDescription should run first. SetPresenter must run before the
 * close paths, since they use m_Presenter.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ics.Validation
{
    /// <summary>
    /// Default implementation of the <see cref="IIcsDeclarationValidationView"/> view.
    /// </summary>
    public partial class IcsDeclarationValidationView : BaseAsynchronousDataView, 
        IIcsDeclarationValidationView
    {
        private IIcsDeclarationValidationPresenter m_Presenter;
        /// <summary>
        /// Stays null until SetDialogCaptionAndDescription sets it.
        /// </summary>
        private string m_Caption;

        #region Constructors

        public IcsDeclarationValidationView(IUnityContainer unityContainer): base(unityContainer)
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region IViewInfoProvider

        /// <summary>
        /// Returns a <see cref="IViewInfo"/> object that contains meta data about
        /// this view.
        /// </summary>
        /// <returns></returns>
        public IViewInfo GetViewInfo()
        {
            // The caption is read at call time, so it shows the last value given to
            // SetDialogCaptionAndDescription.
            return new ViewInfo
                       {
                           {"info://viewTypeName", "IcsDeclarationValidation"},
                           {"info://caption", m_Caption},
                           {"info://requestedSize", new Size(680, 236)},
                           {"info://showMaximiseBox", false},
                           {"info://showMinimiseBox", false}
                       };
        }

        #endregion IViewInfoProvider

        #region IIcsDeclarationValidationView

        /// <summary>
        /// Sets the presenter for this view.
        /// </summary>
        public void SetPresenter(IIcsDeclarationValidationPresenter validationPresenter)
        {
            m_Presenter = validationPresenter;
            // The same presenter also becomes the base view's host presenter.
            BaseHostPresenter = validationPresenter;
        }

        public void SetValidationGridControl(object controlToHost)
        {
            // The cast throws if the object passed in is not a Control.
            var childControl = (Control)controlToHost;

            // Clearing first leaves only the new control in the panel on a repeat call;
            // Controls.Clear does not dispose the removed controls.
            pnlGrid.Controls.Clear();
            pnlGrid.Controls.Add(childControl);

            // Fill makes the grid resize with pnlGrid, which is anchored on all four sides.
            childControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Sets the dialog caption and description.
        /// </summary>
        public void SetDialogCaptionAndDescription(IcsDeclarationValidationDialogArgs dialogArgs)
        {
            m_Caption = dialogArgs.Caption;

            dtbValidationWarnings.Title       = dialogArgs.Title;
            dtbValidationWarnings.Description = dialogArgs.Description;
        }

        /// <summary>
        /// Indicates that the host form has closed.
        /// </summary>
        public void HostClosed()
        {
            m_Presenter.HostClosed();
        }

        #endregion IIcsDeclarationValidationView

        #region Events

        /// <summary>
        /// Close the view by executing CloseViewCommand
        /// </summary>
        private void OnButtonCloseClick(object sender, System.EventArgs e)
        {
            // Throws if SetPresenter was never called.
            m_Presenter.CloseViewCommand.Execute(null);
        }

        #endregion Events
    }
}
