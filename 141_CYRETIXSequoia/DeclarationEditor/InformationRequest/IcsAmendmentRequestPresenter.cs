/*
 * Drives the amendment-request screen. SetupPresenter stores the query view object and binds the
 * view to it. It then subscribes to the amendment additional-text event, builds a grid whose
 * response-code drop-down offers only two codes, and binds that grid to the amendments binding
 * source. When the event arrives for a row of this query, a modal dialog edits that row's
 * additional text and writes it back on OK. SetupPresenter must run before any event arrives,
 * because the handler reads the stored view object. TearDown removes the subscription.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Ics.Constants;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls.AdditionalTextControl;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects.InformationRequest;
using CYRETIX.Sequoia.Client.Ics.Events;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.InformationRequest
{
    public class IcsAmendmentRequestPresenter : IIcsAmendmentRequestPresenter
    {
        /// <summary>
        /// Set by SetupPresenter; the event handler checks incoming rows against its Amendments
        /// list.
        /// </summary>
        private IcsAdditionalInformationQueryViewObject m_ResponseViewObject;

        private readonly ISequoiaEntityGridPresenter<IcsAmendmentQueryAdditionalInformationViewObject>
            m_GridPresenter;

        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Stays null until SetupPresenter subscribes; TearDown skips unsubscribing while it is
        /// null.
        /// </summary>
        private SubscriptionToken m_ShowHouseAdditionalTextToken;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IModalDialogService m_ModalDialogService;

        public IIcsAmendmentRequestView View { get; private set; }

        public IcsAmendmentRequestPresenter(IIcsAmendmentRequestView view,
            ISequoiaEntityGridPresenter<IcsAmendmentQueryAdditionalInformationViewObject> gridPresenter,
            IEventAggregator eventAggregator,
            IModalDialogService modalDialogService,
            IUnityContainer unityContainer)
        {
            m_EventAggregator = eventAggregator;
            m_UnityContainer = unityContainer;
            View = view;
            m_GridPresenter = gridPresenter;
            m_ModalDialogService = modalDialogService;
            View.SetPresenter(this);
        }

        public void SetupPresenter(IcsAdditionalInformationQueryViewObject responseViewObject, IList<IcsResponseCodeViewObject> icsResponseCodes)
        {
            m_ResponseViewObject = responseViewObject;
            View.SetBindingSource(responseViewObject);
            BindEvents();
            // Only codes R203 and R103 survive, and the drop-down shows their
            // AmendmentDisplayValue text in input order.
            var filteredResponseCodes = FilterResponseCodes(icsResponseCodes);
            // The builder is resolved by name and cast to IComboBoxColumnSettingsProvider, which
            // throws InvalidCastException if the registered builder lacks that interface; the
            // combo setting is added before BuildGrid receives the builder.
            var builder = m_UnityContainer.Resolve<ISequoiaEntityGridBuilder>(GridBuilderNames.AmendmentRequestLookupGridBuilderName);
            ((IComboBoxColumnSettingsProvider)builder).AddLookupEditColumnSetting(GridConstants.AmendmentRequestsResponseCodes,
                new ComboBoxColumnSettings
                {
                    ComboBoxItems = filteredResponseCodes,
                    PlaceHolderItem = "Choose Response",
                    ShouldDisableDropDownValueEdit = true
                });
            m_GridPresenter.BuildGrid(builder);
            m_GridPresenter.DataSource = m_ResponseViewObject.AmendmentsBindingSource;
            // Current is null when the binding source is empty, and the as-cast gives null for any
            // other item type; in both cases the information box is left untouched.
            var response = m_ResponseViewObject.AmendmentsBindingSource.Current as IcsAmendmentQueryAdditionalInformationViewObject;

            if (response != null)
            {
                View.SetAdditionalInformation(response.AdditionalInformation);
            }

            View.SetRequestDetailsListView(m_GridPresenter.View);
        }
        
        private IList<string> FilterResponseCodes(IList<IcsResponseCodeViewObject> icsResponseCodes)
        {
            // Example: codes R103, R203 and R202 yield the display values of the first two, in
            // list order. No Distinct is applied, so repeated codes give repeated entries, and a
            // null list throws ArgumentNullException from Where.
            return icsResponseCodes.Where(icsResponseCodeViewObject => icsResponseCodeViewObject.Code == "R203" || icsResponseCodeViewObject.Code == "R103").Select(x => x.AmendmentDisplayValue).ToList();
        }

        private void BindEvents()
        {
            m_ShowHouseAdditionalTextToken = m_EventAggregator.GetEvent<ShowAmendmentRequestAdditionalTextEvent>().Subscribe(ShowAmendmentRequestAdditionalTextEventHandler);
        }

        private void ShowAmendmentRequestAdditionalTextEventHandler(IcsAmendmentQueryAdditionalInformationViewObject currentRow)
        {
            // The event can carry rows from any screen, so a null row or one outside this query's
            // Amendments is ignored.
            if (currentRow == null || !m_ResponseViewObject.Amendments.Contains(currentRow))
            {
                return;
            }

            // The dialog limits the edited text to 512 characters.
            var additionalTextArgs = new AdditionalTextDialogArgs
            {
                DialogCaption = "Additional Text",
                MaxTextLength = 512
            };

            var additionalTextPresenter = m_UnityContainer.Resolve<IShowAdditionalTextDialogPresenter>();
            additionalTextPresenter.SetupPresenter(currentRow.AdditionalText, additionalTextArgs);

            object result;
            // Only OK writes the result back; any other dialog result leaves AdditionalText
            // unchanged.
            if (m_ModalDialogService.ShowDialog(additionalTextPresenter, out result) == MessageDialogResult.OK)
            {
                currentRow.AdditionalText = (string)result;
            }
        }

        /// <summary>
        /// Does nothing if SetupPresenter never ran. The token is not cleared, so a second call
        /// repeats Unsubscribe with the same token.
        /// </summary>
        public void TearDown()
        {
            if (m_ShowHouseAdditionalTextToken != null)
            {
                m_EventAggregator.GetEvent<ShowAmendmentRequestAdditionalTextEvent>().Unsubscribe(m_ShowHouseAdditionalTextToken);
            }
        }
    }
}
