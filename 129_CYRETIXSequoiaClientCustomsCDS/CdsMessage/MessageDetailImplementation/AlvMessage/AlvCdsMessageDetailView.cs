/*
 * Shows one notification's local and movement reference numbers and its action time. It replaces
 * the default description with text chosen by the first statement code found in the notification's
 * nested error results. The presenter sets itself on the view before calling SetDataSource, and
 * the View Errors button forwards clicks to the presenter's command.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.AlvMessage
{
    public partial class AlvCdsMessageDetailView : UserControl, IAlvCdsMessageDetailView
    {
        private IAlvCdsMessageDetailPresenter m_Presenter;

        /// <summary>
        /// Statement codes mapped to the text shown in the description label; a code missing here
        /// leaves the designer's default text in place.
        /// </summary>
        readonly Dictionary<string, string> m_AvailableDefraCodes = new Dictionary<string, string>
        {
            {"H01", "DEFRA have advised the declaration is on hold - Awaiting decision [H01]"},
            {"H02", "DEFRA have advised the declaration is on hold - Awaiting inspection [H02]"},
            {"N01", "DEFRA have refused the declaration - [N01]"},
            {"N02", "DEFRA have refused the declaration - [N02]"},
            {"N03", "DEFRA have refused the declaration - [N03]"},
            {"N04", "DEFRA have refused the declaration - [N04]"},
            {"N05", "DEFRA have refused the declaration - [N05]"},
            {"N06", "DEFRA have refused the declaration - [N06]"},
            {"N07", "DEFRA have refused the declaration - [N07]"},
            {"E01", "DEFRA have queried the declaration - [E01]"},
            {"E02", "DEFRA have queried the declaration - [E02]"},
            {"E03", "DEFRA have queried the declaration - [E03]"},
            {"X00", "DEFRA could not match the declaration - [X00]"},
        };

        public AlvCdsMessageDetailView()
        {
            InitializeComponent();
        }

        public void SetDataSource(ICdsMessage dataSource)
        {
            ICdsMessageNotification notification = dataSource.Notification;

            txtLrn.Text = notification.LocalReferenceNumber;
            txtMrn.Text = notification.MovementReferenceNumber;
            // "g" gives the current culture's short date followed by short time.
            txtTimeOfHold.Text = notification.ActionDateUtc.ToString("g");
            string statementCode = GetStatementCode(notification.Errors);
            if (!string.IsNullOrEmpty(statementCode))
            {
                SetNotificationFromMessageCode(statementCode);
            }
        }

        /// <summary>
        /// Depth-first search: the first result with any additional information groups wins, taking
        /// the code of the first item of its first group. Otherwise that result's own Results are
        /// searched before its next sibling. For example, Results [A without groups, whose child B
        /// has a group holding code "H02"] returns "H02"; null means no code was found anywhere.
        /// </summary>
        string GetStatementCode(ICdsNotificationMessageErrors errors)
        {
            foreach (ICdsNotificationMessageErrors error in errors.Results)
            {
                if (error.AdditionalInformationGroups != null && error.AdditionalInformationGroups.Any())
                {
                    return error.AdditionalInformationGroups?.First().AdditionalInformation.First()?.StatementCode;
                }
                string statementCode = GetStatementCode(error);
                if (!string.IsNullOrEmpty(statementCode))
                {
                    return statementCode;
                }
            }
            return null;
        }

        /// <summary>
        /// TryGetValue leaves the description null for an unknown code, so the label keeps its
        /// current text.
        /// </summary>
        void SetNotificationFromMessageCode(string statementCode)
        {
            string defraDescription;
            m_AvailableDefraCodes.TryGetValue(statementCode, out defraDescription);
            if (!string.IsNullOrEmpty(defraDescription))
            {
                lblMessageDescription.Text = defraDescription;
            }
        }

        public void SetPresenter(IAlvCdsMessageDetailPresenter presenter)
        {
            m_Presenter = presenter;
        }

        public void ShowErrorButton(bool showButton)
        {
            if (showButton)
            {
                btnViewErrors.Show();
            }
            else
            {
                btnViewErrors.Hide();
            }
        }

        /// <summary>
        /// SetPresenter must have been called first, since the presenter field is only set there.
        /// </summary>
        private void btnViewErrors_Click_1(object sender, System.EventArgs e)
        {
            m_Presenter.ViewErrorsCommand.Execute(null);
        }

    }
}
