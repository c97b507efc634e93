/*
 * User control that hosts the clarification grid in its upper panel and shows the selected row's
 * additional information in a read-only memo below. SetBindingSource subscribes to PositionChanged
 * on the clarifications binding source, so each change of current row refreshes the memo.
 * SetRequestDetailsListView swaps in the grid control supplied by the presenter.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects.InformationRequest;
using Control = System.Windows.Forms.Control;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.InformationRequest
{
    public partial class IcsClarificationRequestView : UserControl, IIcsClarificationRequestView
    {
        private IcsAdditionalInformationQueryViewObject m_ResponseViewObject;
        private IIcsClarificationRequestPresenter m_Presenter;
        private BindingSource m_ClarificationsBindingSource;

        public IcsClarificationRequestView()
        {
            InitializeComponent();
        }

        public void SetPresenter(IIcsClarificationRequestPresenter presenter)
        {
            m_Presenter = presenter;
        }

        /// <summary>
        /// The cast throws InvalidCastException for a non-Control argument. Clearing first keeps at
        /// most one hosted control, and Fill docking stretches it over the panel.
        /// </summary>
        public void SetRequestDetailsListView(object controlToSet)
        {
            var control = (Control) controlToSet;
            pnlRequestDetails.Controls.Clear();
            pnlRequestDetails.Controls.Add(control);
            control.Dock = DockStyle.Fill;
        }

        public void SetBindingSource(IcsAdditionalInformationQueryViewObject responseViewObject)
        {
            m_ResponseViewObject = responseViewObject;
            m_ClarificationsBindingSource = m_ResponseViewObject.ClarificationsBindingSource;
            m_ClarificationsBindingSource.PositionChanged += OnCurrentRowChanged;
        }

        private void OnCurrentRowChanged(object sender, EventArgs e)
        {
            // An empty source or a row of another type leaves the memo showing its previous text.
            var detailsRow = m_ClarificationsBindingSource.Current as ClarificationRequestResponseViewObject;
            if (detailsRow != null)
            {
                SetAdditionalInformation(detailsRow.AdditionalInformation);
            }
        }

        public void SetAdditionalInformation(string additionalInformation)
        {
            memInformation.Text = additionalInformation;
        }

        public void HostClosed()
        {
        }
    }
}
