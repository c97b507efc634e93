/*
 * Hosts the views of a node's subordinate presenters in one panel and coordinates validating and
 * saving them as a group. The constructor takes the presenter list from the host node and places
 * each presenter's view into the panel view in list order. Save collects error lists from every
 * presenter before saving any of them, so one invalid panel blocks the whole save. AllowPageChange
 * checks only the presenter of the view being left. All user feedback goes through an OK-only
 * dialog shown by the panel view.
 */
using Microsoft.ManagementConsole.Advanced;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.Properties;

namespace CYRETIX.Sequoia.Configuration.PanelHost
{
    /// <summary>
    /// Implementation of IPanelHostViewPresenter
    /// </summary>
    public class PanelHostViewPresenter : IPanelHostViewPresenter
    {
        #region Fields

        private readonly List<IMmcHostedPresenter> m_SubordinatePresenters;
        private readonly IPanelHostView m_View;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PanelHostViewPresenter"/> class.
        /// </summary>
        /// <param name="hostNode">The host node.</param>
        /// <param name="view">The view.</param>
        public PanelHostViewPresenter(IPanelHostNode hostNode, IPanelHostView view)
        {
            this.m_SubordinatePresenters = hostNode.HostedPresenters;
            this.m_View = view;

            this.SetupPresenter();
        }

        #endregion

        #region Setup

        /// <summary>
        /// Setups the presenter.
        /// </summary>
        private void SetupPresenter()
        {
            // Views are hosted in list order, so the panel shows them in the same order as the
            // node's HostedPresenters.
            foreach (IMmcHostedPresenter presenter in this.m_SubordinatePresenters)
            {
                this.m_View.HostControl(presenter.View);
            }
        }

        #endregion

        #region Save

        /// <summary>
        /// Saves the presenter.
        /// </summary>
        public void Save()
        {
            List<string> errors = new List<string>();

            foreach (IMmcHostedPresenter presenter in this.m_SubordinatePresenters)
            {
                // Every presenter is checked before any is saved, so validation errors across all
                // panels are reported together and nothing is written while any remain.
                errors.AddRange(presenter.GetErrorList());
            }

            if (errors.Count == 0)
            {
                bool savedOk = false;

                // Saves run in list order and stop at the first presenter whose Save returns
                // false. Presenters before it have already saved, and later ones are not
                // attempted.
                foreach (var presenter in this.m_SubordinatePresenters)
                {
                    if (!presenter.Save())
                    {
                        this.DisplayMessage(Resources.PanelHostViewPresenterSaveCaption, Resources.PanelHostViewPresenterSaveFailedMessage);

                        savedOk = false;

                        break;
                    }

                    // This is set after each successful save, so it ends true only when the loop
                    // runs to completion. With an empty presenter list it stays false and no
                    // success message is shown.
                    savedOk = true;
                }

                if (savedOk)
                {
                    this.DisplayMessage(Resources.SavePanelMessageBoxCaption, Resources.SavePanelMessageBoxText);
                }
            }
            else
            {
                this.DisplayErrorMessages(errors);
            }
        }

        #endregion

        #region Display Messages

        /// <summary>
        /// Displays the error messages.
        /// </summary>
        /// <param name="errorMessages">The error messages.</param>
        private void DisplayErrorMessages(List<string> errorMessages)
        {
            if (errorMessages.Count > 0)
            {
                StringBuilder error = new StringBuilder(Resources.PanelHostViewPresenterIssuesNeedAddressingMessage);

                // The first AppendLine ends the header line and the second leaves a blank line
                // before the bullets. For errors "A" and "B" the text is the header, a blank line,
                // " - A" and " - B".
                error.AppendLine();
                error.AppendLine();

                foreach (string errorMessage in errorMessages)
                {
                    error.AppendLine(" - " + errorMessage);
                }

                this.DisplayMessage(Resources.PanelHostViewPresenterIssuesCaption, error.ToString());
            }
        }

        /// <summary>
        /// Displays the message.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="message">The message.</param>
        private void DisplayMessage(string title, string message)
        {
            MessageBoxParameters parameters = new MessageBoxParameters();

            parameters.Caption = title;
            parameters.Buttons = MessageBoxButtons.OK;
            parameters.Text = message;

            this.m_View.ShowDialog(parameters);
        }

        #endregion

        #region Allow Page Change

        /// <summary>
        /// Determines whether [allow page change] for the specified view.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <returns>
        ///   <c>true</c> if [allow page change] for the specified view; otherwise, <c>false</c>.
        /// </returns>
        public bool AllowPageChange(IMmcHostedView view)
        {
            List<string> errors = new List<string>();

            // Only the presenter behind the given view is checked, not the other hosted
            // presenters. Its errors are shown, and the page change is refused until they are
            // cleared.
            errors.AddRange(view.Presenter.GetErrorList());

            if (errors.Count == 0)
            {
                return true;
            }
            
            this.DisplayErrorMessages(errors);
            
            return false;
        }

        #endregion
    }
}
