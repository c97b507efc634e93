/*
 * Drives the clarification-request screen. SetupPresenter keeps the query view object and the
 * response codes, and binds the view. It then subscribes to the clarification additional-text
 * event and builds a grid whose combo column offers the R-prefixed codes other than R202 and R203.
 * Finally it binds the grid to the clarifications binding source. When the event fires for one of
 * this query's clarification rows, a modal dialog opens, and any result other than Cancel is
 * written to the row's AdditionalText. The handler relies on SetupPresenter having stored the view
 * object first, and TearDown removes the subscription.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ics.Constants;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls.AdditionalTextControl;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects.InformationRequest;
using CYRETIX.Sequoia.Client.Ics.Events;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using IIcsClarificationRequestPresenter = CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts.IIcsClarificationRequestPresenter;
using IIcsClarificationRequestView = CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts.IIcsClarificationRequestView;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.InformationRequest
{
    public class IcsClarificationRequestPresenter : IIcsClarificationRequestPresenter
    {
        /// <summary>
        /// One logger per type, named after the declaring class, which is found through reflection
        /// when the type is initialised.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private IcsAdditionalInformationQueryViewObject m_ResponseViewObject;
        private readonly ISequoiaEntityGridPresenter<ClarificationRequestResponseViewObject> m_GridPresenter;
        private readonly IUnityContainer m_UnityContainer;
        private SubscriptionToken m_ShowHouseAdditionalTextToken;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IModalDialogService m_ModalDialogService;
        private IList<IcsResponseCodeViewObject> m_IcsResponseCodes;

        public IIcsClarificationRequestView View { get; private set; }

        public IcsClarificationRequestPresenter(IIcsClarificationRequestView view,
            ISequoiaEntityGridPresenter<ClarificationRequestResponseViewObject> gridPresenter,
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

        public void SetupPresenter(IcsAdditionalInformationQueryViewObject responseViewObject,
            IList<IcsResponseCodeViewObject> icsResponseCodes)
        {
            m_ResponseViewObject = responseViewObject;
            m_IcsResponseCodes = icsResponseCodes;
            View.SetBindingSource(responseViewObject);
            BindEvents();

            Logger.Debug(_ => _.Message("About to invoke LookupService to get IIcsAdditionalInformationCodeSubsetLookup"));
            // Example: codes R101, R202, R203 and X100 leave only R101's DisplayValue.
            var filteredResponseCodes = Filter(icsResponseCodes);
            // The builder is cast to IComboBoxColumnSettingsProvider, which throws if the named
            // registration does not implement it; the column setting is added before BuildGrid
            // receives the builder.
            var builder = m_UnityContainer.Resolve<ISequoiaEntityGridBuilder>(
                GridBuilderNames.ClarificationRequestLookupGridBuilderName);
            ((IComboBoxColumnSettingsProvider)builder).AddLookupEditColumnSetting(GridConstants.ClarificationRequestsResponseCodes,
                new ComboBoxColumnSettings
                {
                    ComboBoxItems = filteredResponseCodes,
                    PlaceHolderItem = "Choose Response",
                    ShouldDisableDropDownValueEdit = true
                });
            m_GridPresenter.BuildGrid(builder);

            m_GridPresenter.DataSource = m_ResponseViewObject.ClarificationsBindingSource;
            // An empty binding source or an item of another type gives null here, leaving the
            // information box untouched.
            var response = m_ResponseViewObject.ClarificationsBindingSource.Current as ClarificationRequestResponseViewObject;

            if (response != null)
            {
                View.SetAdditionalInformation(response.AdditionalInformation);
            }

            View.SetRequestDetailsListView(m_GridPresenter.View);
        }

        private IList<string> Filter(IList<IcsResponseCodeViewObject> icsResponseCodes)
        {
            // StartsWith is case-sensitive here, so a code such as r101 is dropped, and a null
            // Code throws NullReferenceException. Distinct runs on the view objects by their
            // default equality before the projection, so two different objects with the same
            // DisplayValue both remain.
            return icsResponseCodes.Where(item => item.Code.StartsWith("R") 
                && item.Code != "R202" && item.Code != "R203").Distinct().Select(x => x.DisplayValue).ToList();
        }

        private void BindEvents()
        {
            m_ShowHouseAdditionalTextToken = m_EventAggregator.GetEvent<ShowClarificationRequestAdditionalTextEvent>().Subscribe(ShowClarificationRequestAdditionalTextEventHandler);
        }

        private void ShowClarificationRequestAdditionalTextEventHandler(ClarificationRequestResponseViewObject currentRow)
        {
            // Rows that are null or outside this query's Clarifications are ignored, since other
            // screens can publish the same event.
            if (currentRow == null || !m_ResponseViewObject.Clarifications.Contains(currentRow))
            {
                return;
            }

            // The dialog caps the text at 512 characters.
            var additionalTextArgs = new AdditionalTextDialogArgs
                                         {
                                             DialogCaption = "Additional Text",
                                             MaxTextLength = 512
                                         };

            var additionalTextPresenter = m_UnityContainer.Resolve<IShowAdditionalTextDialogPresenter>();
            additionalTextPresenter.SetupPresenter(currentRow.AdditionalText, additionalTextArgs);

            object result;
            var dialogResult = m_ModalDialogService.ShowDialog(additionalTextPresenter, out result);
            // Only Cancel is rejected; every other result is written back. A null result sets
            // AdditionalText to null, and a non-string result throws InvalidCastException.
            if (dialogResult == MessageDialogResult.Cancel)
                return;
            
            currentRow.AdditionalText = (string)result;
        }

        public void TearDown()
        {
            // Unsubscribes only if SetupPresenter subscribed; the token is kept, so repeated calls
            // unsubscribe the same token again.
            if (m_ShowHouseAdditionalTextToken != null)
            {
                m_EventAggregator.GetEvent<ShowClarificationRequestAdditionalTextEvent>().Unsubscribe(m_ShowHouseAdditionalTextToken);
            }
        }
    }
}
