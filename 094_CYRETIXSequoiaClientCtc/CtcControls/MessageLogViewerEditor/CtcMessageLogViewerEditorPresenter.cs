/*
 * Drives the message log grid and its detail panes for one related entity. At construction it
 * builds the grid over a binding list, hooks up the XML content presenter, and loads status
 * lookups into a table of display-text overrides keyed by message type. ShowMessages then wraps
 * each summary that has an information provider in a row, newest first, and keeps the
 * summary-to-provider map that selection, the XML command and TearDown all read. Changing the
 * current row swaps the hosted detail view, and the XML command passes the selected message id and
 * the entity's trader reference to the XML presenter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;
using ICtcMessageSummary = CYRETIX.Sequoia.Common.Domain.Entities.Ctc.ICtcMessageSummary;

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor
{
    internal class CtcMessageLogViewerPresenter : ICtcMessageLogViewerPresenter, IBaseAsynchronousDataViewPresenter
    {
        private readonly ICtcMessageInformationProviderFactory m_CtcMessageInformationProviderFactory;

        private Action m_RetryDelegate;
        private readonly BindingList<CtcMessageLogViewObject> m_BindingList;
        /// <summary>
        /// Maps each summary shown by the latest ShowMessages call to its initialised provider; it
        /// stays null until that first call, which TearDown checks for.
        /// </summary>
        private Dictionary<ICtcMessageSummary, ICtcMessageInformationProvider> m_Messages;
        private readonly BindingSource m_BindingSource;
        private readonly ICtcXmlMessageContentPresenter m_CtcXmlMessageContentPresenter;
        private ISequoiaEntity m_RelatedSequoiaEntity;
        /// <summary>
        /// Maps a message type key to the status codes whose rows show a fixed action text instead
        /// of the summary's own status; filled once, in the constructor.
        /// </summary>
        private readonly Dictionary<string, List<MessageSummaryMetaData>> m_StatusActionOverrideDictionary;

        /// <summary>
        /// Keys of the override table, compared with each summary's MessageType.
        /// </summary>
        private const string ReleasedFromTransitOverrideMessageType = "025";
        private const string WriteOffOverrideMessageType = "045";
        private const string DiscrepanciesReportedOverrideMessageType = "019";
        private const string UnloadingRemarksSubmittedOverridMessageType = "044";
        private const string ArrivalRejectedOverridMessageType = "057";
        private const string DescrepancyNotificationOverridMessageType = "035";
        private const string IncidentNotificationOverridMessageType = "182";

        public ICommand RetryCommand { get; private set; }
        public ICtcMessageLogViewerView View { get; }
        public ICommand DisplayXmlMessageCommand { get; private set; }

        /// <summary>
        /// The override dictionary is created before AddStatusActionOverrideValues runs because the
        /// populate methods add to it directly.
        /// </summary>
        public CtcMessageLogViewerPresenter(ISequoiaEntityGridPresenter<CtcMessageLogViewObject> listPresenter, ICtcMessageLogViewerView view, IDelegateCommandFactory commandFactory, IUnityContainer unityContainer, ICtcMessageInformationProviderFactory ctcMessageInformationProviderFactory, ISequoiaEntityLookupService lookupService)
        {
            View = view;
            m_CtcMessageInformationProviderFactory = ctcMessageInformationProviderFactory;
            CreateCommands(commandFactory);

            View.SetPresenter(this);
            // The grid is built once here; its rows follow m_BindingList through the binding
            // source, so adding to the list is what fills the grid.
            listPresenter.BuildGrid(Constants.GridBuilderNames.MessagesGridBuilderName);
            m_BindingList = new BindingList<CtcMessageLogViewObject>();
            m_BindingSource = new BindingSource(m_BindingList, null);
            listPresenter.DataSource = m_BindingSource;
            View.SetGrid(listPresenter.View);
            m_CtcXmlMessageContentPresenter = unityContainer.Resolve<ICtcXmlMessageContentPresenter>();
            View.InitialiseXmlMessageContentControl(m_CtcXmlMessageContentPresenter.View);

            m_StatusActionOverrideDictionary = new Dictionary<string, List<MessageSummaryMetaData>>();
            AddStatusActionOverrideValues(lookupService);
        }

        /// <summary>
        /// Fetches the status lookups with an empty query text and materialises them as a list, so
        /// each populate method can search it repeatedly.
        /// </summary>
        private void AddStatusActionOverrideValues(ISequoiaEntityLookupService lookupService)
        {
            var ctcStatusLookups = lookupService.Lookup(typeof(ICtcStatusLookup), new SequoiaQuery(string.Empty))
                                        .Cast<ICtcStatusLookup>()
                                        .ToList();
            PopulateStatusActionOverrideDictionary(ctcStatusLookups);
        }

        /// <summary>
        /// Each call adds one message type key, and Dictionary.Add throws on a repeated key, so
        /// each key constant can be used by only one populate method.
        /// </summary>
        private void PopulateStatusActionOverrideDictionary(IList<ICtcStatusLookup> ctcStatusLookups)
        {
            PopulateGoodsReleased025MessageTypes(ctcStatusLookups);
            PopulateWriteOf045MessageTypes(ctcStatusLookups);
            PopulateDiscrepanciesReported019MessageTypes(ctcStatusLookups);
            PopulateUnloadingRemarksSubmitted044MessageTypes(ctcStatusLookups);
            PopulateGoodsReleased075MessageTypes(ctcStatusLookups);
            PopulateGoodsReleased035MessageTypes(ctcStatusLookups);
            PopulateIncidentReported182MessageTypes(ctcStatusLookups);
        }

        /// <summary>
        /// Each populate method pairs a lookup code with display text; FirstOrDefault with ?. gives
        /// a null code when the lookups lack that status, and a null code cannot match any non-null
        /// summary status code.
        /// </summary>
        private void PopulateIncidentReported182MessageTypes(IList<ICtcStatusLookup> ctcStatusLookups)
        {
            m_StatusActionOverrideDictionary.Add(IncidentNotificationOverridMessageType, new List<MessageSummaryMetaData>()
            {
                new MessageSummaryMetaData(ctcStatusLookups.FirstOrDefault(x => x.Code == CtcStatusCodes.IncidentReported)?.Code, "Incident reported")
            });
        }

        private void PopulateGoodsReleased035MessageTypes(IList<ICtcStatusLookup> ctcStatusLookups)
        {
            // Uses the same destination discrepancy status code as the 019 entry, but under this
            // key it shows the text Discrepancies Reported.
            m_StatusActionOverrideDictionary.Add(DescrepancyNotificationOverridMessageType, new List<MessageSummaryMetaData>()
            {
                new MessageSummaryMetaData(ctcStatusLookups.FirstOrDefault(x => x.Code == CtcStatusCodes.DiscrepanciesReportedAtDestination)?.Code, "Discrepancies Reported")
            });
        }

        private void PopulateGoodsReleased075MessageTypes(IList<ICtcStatusLookup> ctcStatusLookups)
        {
            // Two entries under one key: the summary's status code picks which text applies, so
            // one message type can show either rejection text.
            m_StatusActionOverrideDictionary.Add(ArrivalRejectedOverridMessageType, new List<MessageSummaryMetaData>()
            {
                new MessageSummaryMetaData(ctcStatusLookups.FirstOrDefault(x => x.Code == CtcStatusCodes.ArrivalNotificationRejected)?.Code, "Arrival Rejected"),
                new MessageSummaryMetaData(ctcStatusLookups.FirstOrDefault(x => x.Code == CtcStatusCodes.UnloadingInformationRejected)?.Code, "Unloading remarks rejected")
            });
        }

        private void PopulateUnloadingRemarksSubmitted044MessageTypes(IList<ICtcStatusLookup> ctcStatusLookups)
        {
            m_StatusActionOverrideDictionary.Add(UnloadingRemarksSubmittedOverridMessageType, new List<MessageSummaryMetaData>()
            {
                new MessageSummaryMetaData(ctcStatusLookups.FirstOrDefault(x => x.Code == CtcStatusCodes.UnloadingRemarksSubmitted)?.Code, "Unloading remarks submitted")
            });
        }

        private void PopulateDiscrepanciesReported019MessageTypes(IList<ICtcStatusLookup> ctcStatusLookups)
        {
            m_StatusActionOverrideDictionary.Add(DiscrepanciesReportedOverrideMessageType, new List<MessageSummaryMetaData>()
            {
                new MessageSummaryMetaData(ctcStatusLookups.FirstOrDefault(x => x.Code == CtcStatusCodes.DiscrepanciesReportedAtDestination)?.Code, "Discrepancies reported")
            });
        }

        private void PopulateWriteOf045MessageTypes(IList<ICtcStatusLookup> ctcStatusLookups)
        {
            m_StatusActionOverrideDictionary.Add(WriteOffOverrideMessageType, new List<MessageSummaryMetaData>()
            {
                new MessageSummaryMetaData(ctcStatusLookups.FirstOrDefault(x => x.Code == CtcStatusCodes.GoodsReleasedFromTransit)?.Code, "Write off")
            });
        }

        private void PopulateGoodsReleased025MessageTypes(IList<ICtcStatusLookup> ctcStatusLookups)
        {
            // Example: a type 025 summary whose status code equals GoodsNotReleasedFromTransit's
            // code shows Goods not released; with any other status code it keeps its own status.
            m_StatusActionOverrideDictionary.Add(ReleasedFromTransitOverrideMessageType, new List<MessageSummaryMetaData>()
            {
                new MessageSummaryMetaData(ctcStatusLookups.FirstOrDefault(x => x.Code == CtcStatusCodes.UnloadingRemarksGoodsReleasedFromTransit)?.Code, "Goods released"),
                new MessageSummaryMetaData(ctcStatusLookups.FirstOrDefault(x => x.Code == CtcStatusCodes.GoodsNotReleasedFromTransit)?.Code, "Goods not released")
            });
        }

        /// <summary>
        /// Both commands ignore their parameter; the handlers act only on presenter state.
        /// </summary>
        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            DisplayXmlMessageCommand = commandFactory.CreateDelegateCommand<object>(DisplayXmlMessageCommandHandler);
        }

        /// <summary>
        /// Shows the raw XML for the selected row; it does nothing without a selected row or
        /// without a non-empty trader reference from the related entity.
        /// </summary>
        private void DisplayXmlMessageCommandHandler(object obj)
        {
            var traderReference = GetTraderReferenceFromSequoiaEntity(m_RelatedSequoiaEntity);
            if (!(m_BindingSource.Current is CtcMessageLogViewObject messageSummary) || string.IsNullOrEmpty(traderReference))
            {
                return;
            }

            // Sanity check at this point
            if (!m_Messages.ContainsKey(messageSummary.MessageSummary))
            {
                // Reached when the selected row's summary is absent from the latest ShowMessages
                // map, so no XML is requested for it.
                return;
            }

            // MessageLogId identifies the stored message for the XML presenter, which fetches in
            // the background; the XML pane is shown straight away.
            m_CtcXmlMessageContentPresenter.SetXmlMessageContent(messageSummary.MessageSummary.MessageLogId, traderReference);
            View.ToggleXmlMessageContentControl(true);
        }

        /// <summary>
        /// Tries declaration, arrival and unloading remarks in that order and returns the first
        /// match's trader reference; a null entity or any other type gives null, which stops the
        /// XML command.
        /// </summary>
        private string GetTraderReferenceFromSequoiaEntity(ISequoiaEntity relatedSequoiaEntity)
        {
            if (relatedSequoiaEntity as ICtcDeclaration != null)
            {
                var declaration = relatedSequoiaEntity as ICtcDeclaration;
                return declaration.TraderReference;
            }

            if (relatedSequoiaEntity as ICtcArrival != null)
            {
                var arrival = relatedSequoiaEntity as ICtcArrival;
                return arrival.TraderReference;
            }

            if (relatedSequoiaEntity as ICtcUnloadingRemarks != null)
            {
                var unloadingRemarks = relatedSequoiaEntity as ICtcUnloadingRemarks;
                return unloadingRemarks.TraderReference;
            }

            return null;
        }

        /// <summary>
        /// ShowMessages appends to the binding list, so the list is cleared first; the delegate
        /// then repeats the latest call with the same summaries and entity.
        /// </summary>
        private void RetryCommandHandler(object obj)
        {
            m_BindingList.Clear();
            m_RetryDelegate();
        }

        /// <summary>
        /// Each call replaces the provider map and the retry target; summaries whose type has no
        /// provider are skipped and get no row.
        /// </summary>
        public void ShowMessages(List<ICtcMessageSummary> messageSummaries, ISequoiaEntity sequoiaEntity)
        {
            m_RetryDelegate = () => ShowMessages(messageSummaries, sequoiaEntity);
            m_RelatedSequoiaEntity = sequoiaEntity;
            m_Messages = new Dictionary<ICtcMessageSummary, ICtcMessageInformationProvider>();
            
            // Descending UTC time puts the newest message at the top of the grid.
            foreach (var ctcMessageSummary in messageSummaries.OrderByDescending(x => x.MessageTimeUtc))
            {
                var messageInformationProvider = m_CtcMessageInformationProviderFactory.GetMessageInformationProvider(ctcMessageSummary.MessageType);
                if (messageInformationProvider == null)
                {
                    continue;
                }

                // The provider is initialised with its summary and the entity before it is stored,
                // so later detail views come from a ready provider.
                messageInformationProvider.Initialise(ctcMessageSummary, sequoiaEntity);
                m_Messages.Add(ctcMessageSummary, messageInformationProvider);
                string messageAction = null;
                // Only types with override keys can get an action; otherwise messageAction stays
                // null and the row keeps the summary's status.
                if (m_StatusActionOverrideDictionary.TryGetValue(ctcMessageSummary.MessageType, out var messageSummaryMetaDatas))
                {
                    messageAction = messageSummaryMetaDatas.FirstOrDefault(x => x.MessageStatusCode == ctcMessageSummary.MessageStatusCode)?.MessageAction;

                }

                m_BindingList.Add(new CtcMessageLogViewObject(ctcMessageSummary, messageAction));
            }

            // Removing the handler before adding it keeps exactly one attached when ShowMessages
            // runs more than once.
            m_BindingSource.CurrentChanged -= OnSelectedMessageChanged;
            m_BindingSource.CurrentChanged += OnSelectedMessageChanged;

            // The add triggers an event that sets the current index of the binding source to 0 - meaning the first item is selected
            // by the time we hit this next instruction. This ensures that the first message event is shown
            UpdateSelectedMessageView();
        }

        private void OnSelectedMessageChanged(object sender, EventArgs e)
        {
            UpdateSelectedMessageView();
        }

        /// <summary>
        /// Swaps the hosted detail view for the selected row's provider, hides any open XML pane
        /// and sets the XML button for that provider; with no current row, nothing changes.
        /// </summary>
        private void UpdateSelectedMessageView()
        {
            if (!(m_BindingSource.Current is CtcMessageLogViewObject currentItem))
            {
                return;
            }
            
            if (m_Messages.TryGetValue(currentItem.MessageSummary, out var information))
            {   
                View.SetHostedControl(information.GetMessageDetailView());
            }

            View.ToggleXmlMessageContentControl(false);
            ToggleViewXmlMessageButton(information);
        }

        /// <summary>
        /// Hides the XML button only when the provider's message type equals Communication Error,
        /// ignoring case under the current culture; any other type shows it.
        /// </summary>
        private void ToggleViewXmlMessageButton(ICtcMessageInformationProvider messageInformationProvider)
        {
            // EDM297456: Exception occurs when attempting to view the XML for a Message Type
            // 02A Communications Error - as this message does not have an entry in the logging database.
            if (string.Equals(messageInformationProvider.Message.MessageType, "Communication Error", StringComparison.CurrentCultureIgnoreCase))
            {
                View.ToggleViewXmlMessageButton(false);
                return;
            }

            View.ToggleViewXmlMessageButton(true);
        }

        /// <summary>
        /// Tears down each provider in the latest map; does nothing if ShowMessages has not run.
        /// </summary>
        public void TearDown()
        {
            if (m_Messages == null)
            {
                return;
            }

            foreach (var controller in m_Messages)
            {
                controller.Value.TearDown();
            }
        }
    }
}
