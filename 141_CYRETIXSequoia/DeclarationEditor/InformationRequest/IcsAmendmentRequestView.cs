// Written for the build: the amendment request view that IcsModule registers for IIcsAmendmentRequestView, the
// counterpart of IcsClarificationRequestView: it hosts the request list and shows the additional information of the
// amendment row selected in it.
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects.InformationRequest;
using Control = System.Windows.Forms.Control;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.InformationRequest
{
    public class IcsAmendmentRequestView : UserControl, IIcsAmendmentRequestView
    {
        /// <summary>
        /// Fills whatever space the bottom-docked text box leaves and hosts the request list
        /// control.
        /// </summary>
        private readonly Panel pnlRequestDetails = new Panel { Dock = DockStyle.Fill };
        /// <summary>
        /// Read-only, multi-line, 80 pixels high, docked to the bottom; shows the selected
        /// amendment's additional information.
        /// </summary>
        private readonly TextBox memInformation = new TextBox { Dock = DockStyle.Bottom, Height = 80, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
        private IIcsAmendmentRequestPresenter m_Presenter;
        private BindingSource m_AmendmentsBindingSource;

        /// <summary>
        /// The Fill panel is added first. WinForms lays out docked controls from the last-added
        /// back, so the bottom text box claims its 80 pixels before the panel fills the rest.
        /// Reversing the order would let the panel cover it.
        /// </summary>
        public IcsAmendmentRequestView()
        {
            Controls.Add(pnlRequestDetails);
            Controls.Add(memInformation);
        }

        public void SetPresenter(IIcsAmendmentRequestPresenter presenter)
        {
            m_Presenter = presenter;
        }

        /// <summary>
        /// The cast throws InvalidCastException if the object is not a Control. Any previously
        /// hosted list control is removed before the new one is added and docked to fill.
        /// </summary>
        public void SetRequestDetailsListView(object controlToSet)
        {
            var control = (Control)controlToSet;
            pnlRequestDetails.Controls.Clear();
            pnlRequestDetails.Controls.Add(control);
            control.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Subscribes to the amendments source, so moving the current row updates the text box.
        /// </summary>
        public void SetBindingSource(IcsAdditionalInformationQueryViewObject responseViewObject)
        {
            m_AmendmentsBindingSource = responseViewObject.AmendmentsBindingSource;
            m_AmendmentsBindingSource.PositionChanged += OnCurrentRowChanged;
        }

        private void OnCurrentRowChanged(object sender, EventArgs e)
        {
            // When Current is null, for example on an empty list, or is not an amendment row, the
            // text box keeps its previous text.
            if (m_AmendmentsBindingSource.Current is IcsAmendmentQueryAdditionalInformationViewObject detailsRow)
            {
                SetAdditionalInformation(detailsRow.AdditionalInformation);
            }
        }

        public void SetAdditionalInformation(string additionalInformation)
        {
            memInformation.Text = additionalInformation;
        }

        /// <summary>
        /// The null check covers a host closed before SetBindingSource was ever called.
        /// </summary>
        public void HostClosed()
        {
            if (m_AmendmentsBindingSource != null)
            {
                m_AmendmentsBindingSource.PositionChanged -= OnCurrentRowChanged;
            }
        }
    }
}
