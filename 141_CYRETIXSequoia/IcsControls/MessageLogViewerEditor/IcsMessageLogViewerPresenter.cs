/*
 * Presents a log of sent ICS messages for one related entity, with a grid of rows on one side and,
 * on the other, the detail view of the selected message plus an optional raw XML view.
 * ShowMessages sorts the summaries newest first and asks a factory for an information provider for
 * each message name. It keeps each provider keyed by its summary and adds a grid row whose action
 * text comes from a status override table, which the constructor builds from a status lookup.
 * Selection changes on the shared binding source swap the hosted detail view and hide the XML tab,
 * and the XML and retry commands read the same binding source and state. TearDown releases the
 * providers kept by the latest ShowMessages call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ics.IcsMessage;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using IcsDeclarationStatus = CYRETIX.Sequoia.Common.Domain.Constants.IcsDeclarationStatus;

namespace CYRETIX.Sequoia.Client.Ics.IcsControls.MessageLogViewerEditor
{
   internal class IcsMessageLogViewerPresenter : IIcsMessageLogViewerPresenter
   {
      private readonly IIcsMessageInformationProviderFactory m_IcsMessageInformationProviderFactory;
      /// <summary>
      /// Replays the last ShowMessages call with the same arguments; RetryCommandHandler clears the
      /// rows before invoking it.
      /// </summary>
      private Action m_RetryDelegate;

      private readonly BindingList<IcsMessageLogViewObject> m_BindingList;
      /// <summary>
      /// Maps each shown summary to the provider created for it. It is replaced on every
      /// ShowMessages call, so UpdateSelectedMessageView, DisplayXmlMessageCommandHandler and
      /// TearDown only see the latest set. Summaries whose name had no provider are absent from it.
      /// </summary>
      private Dictionary<IIcsMessageSummary, IIcsMessageInformationProvider> m_Messages;

      private readonly BindingSource m_BindingSource;
      private readonly IIcsXmlMessageContentPresenter m_IcsXmlMessageContentPresenter;

      private ISequoiaEntity m_RelatedSequoiaEntity;

      /// <summary>
      /// Keyed by message name; each list pairs a declaration status code with the action text
      /// shown in the grid when a message of that name has that send status. It is built once in
      /// the constructor and only read afterwards.
      /// </summary>
      private readonly Dictionary<string, List<MessageSummaryMetaData>> m_StatusActionOverrideDictionary;
      private const string IcsRegisteredMessageTypesMessageType = "IE3R01";
      private const string IcsDeclarationSubmittedMessageType = "IE3F50";
      private const string IcsErrorsReportedMessageType = "IE3N99";
      private const string IcsDeclarationAmendmentSubmittedMessageType = "IE3A50";
      private const string IcsDeclarationCancellationSubmittedMessageType = "IE3Q04";
      private const string IcsDeclarationAmendmentRegisteredMessageType = "IE3N10";

      public ICommand RetryCommand
      {
         get; private set;
      }

      public IIcsMessageLogViewerView View
      {
         get;
      }

      public ICommand DisplayXmlMessageCommand
      {
         get; private set;
      }


      /// <summary>
      /// The binding list and source must exist before the grid is handed to the view, and the
      /// status table must be filled before any ShowMessages call, because each row reads it when
      /// it is created.
      /// </summary>
      public IcsMessageLogViewerPresenter(ISequoiaEntityGridPresenter<IcsMessageLogViewObject> listPresenter,
                                          IIcsMessageLogViewerView view, 
                                          IDelegateCommandFactory commandFactory, 
                                          IUnityContainer unityContainer, 
                                          IIcsMessageInformationProviderFactory icsMessageInformationProviderFactory, 
                                          ISequoiaEntityLookupService lookupService)
      {
         View = view;
         m_IcsMessageInformationProviderFactory = icsMessageInformationProviderFactory;
         // Commands are built before the view receives this presenter, so DisplayXmlMessageCommand
         // is already set when the view's button handler can reach it.
         CreateCommands(commandFactory);

         View.SetPresenter(this);

         //Previously committed Messages Grid
         listPresenter.BuildGrid(Constants.GridBuilderNames.MessagesGridBuilderName);
         m_BindingList = new BindingList<IcsMessageLogViewObject>();
         // The grid and this presenter share this one source; its Current item is the selected row
         // read by the selection and XML handlers.
         m_BindingSource = new BindingSource(m_BindingList, null);
         listPresenter.DataSource = m_BindingSource;
         View.SetGrid(listPresenter.View);

         m_IcsXmlMessageContentPresenter = unityContainer.Resolve<IIcsXmlMessageContentPresenter>();
         View.InitialiseXmlMessageContentControl(m_IcsXmlMessageContentPresenter.View);
         m_StatusActionOverrideDictionary = new Dictionary<string, List<MessageSummaryMetaData>>();
         AddStatusActionOverrideValues(lookupService);
      }

      private void AddStatusActionOverrideValues(ISequoiaEntityLookupService lookupService)
      {
         var icsStatusLookupQuery = new SequoiaQuery(string.Empty);
         // Materialised to a list because every Populate method scans it again with
         // FirstOrDefault.
         var icsStatusLookups = lookupService.Lookup(typeof(IIcsDeclarationStatusLookup), icsStatusLookupQuery).Cast<IIcsDeclarationStatusLookup>().ToList();
         PopulateStatusActionOverrideDictionary(icsStatusLookups);
      }

      /// <summary>
      /// Each Populate call adds one key with Dictionary.Add, which throws on a repeated key, so
      /// this must run only once per instance; the six message-type constants differ from each
      /// other.
      /// </summary>
      private void PopulateStatusActionOverrideDictionary(IList<IIcsDeclarationStatusLookup> icsStatusLookups)
      {
         PopulateDeclarationSubmittedMessageTypes(icsStatusLookups);
         PopulateDeclarationRegisteredMessageTypes(icsStatusLookups);
         PopulateErrorsReportedIe3N99MessageTypes(icsStatusLookups);
         PopulateDeclarationAmendmentSubmittedMessageTypes(icsStatusLookups);
         PopulateDeclarationCancellationSubmittedMessageTypes(icsStatusLookups);
         PopulateDeclarationAmendmentRegisteredMessageTypes(icsStatusLookups);
      }

      private void PopulateDeclarationCancellationSubmittedMessageTypes(IList<IIcsDeclarationStatusLookup> icsStatusLookups)
      {
         m_StatusActionOverrideDictionary.Add(IcsDeclarationCancellationSubmittedMessageType, new List<MessageSummaryMetaData>
            {
               new MessageSummaryMetaData(icsStatusLookups.FirstOrDefault(x => x.Code == IcsDeclarationStatus.CancellationSubmitted)?.Code, "Cancellation submitted")
            });
      }

      private void PopulateDeclarationAmendmentSubmittedMessageTypes(IList<IIcsDeclarationStatusLookup> icsStatusLookups)
      {
         m_StatusActionOverrideDictionary.Add(IcsDeclarationAmendmentSubmittedMessageType, new List<MessageSummaryMetaData>
            {
               new MessageSummaryMetaData(icsStatusLookups.FirstOrDefault(x => x.Code == IcsDeclarationStatus.AmendmentSubmitted)?.Code, "Amendment submitted")
            });
      }

      private void PopulateDeclarationAmendmentRegisteredMessageTypes(IList<IIcsDeclarationStatusLookup> icsStatusLookups)
      {
         m_StatusActionOverrideDictionary.Add(IcsDeclarationAmendmentRegisteredMessageType, new List<MessageSummaryMetaData>
            {
               new MessageSummaryMetaData(icsStatusLookups.FirstOrDefault(x => x.Code == IcsDeclarationStatus.AmendmentRegistered)?.Code, "Amendment registered")
            });
      }

      private void PopulateDeclarationSubmittedMessageTypes(IList<IIcsDeclarationStatusLookup> icsStatusLookups)
      {
         m_StatusActionOverrideDictionary.Add(IcsDeclarationSubmittedMessageType, new List<MessageSummaryMetaData>
         {
            new MessageSummaryMetaData(icsStatusLookups.FirstOrDefault(x => x.Code == IcsDeclarationStatus.DeclarationSubmitted)?.Code, "Declaration submitted")
         });
      }

      private void PopulateDeclarationRegisteredMessageTypes(IList<IIcsDeclarationStatusLookup> icsStatusLookups)
      {
         m_StatusActionOverrideDictionary.Add(IcsRegisteredMessageTypesMessageType, new List<MessageSummaryMetaData>
         {
            new MessageSummaryMetaData(icsStatusLookups.FirstOrDefault(x => x.Code == IcsDeclarationStatus.Registered)?.Code, "Declaration registered")
         });
      }

      private void PopulateErrorsReportedIe3N99MessageTypes(IList<IIcsDeclarationStatusLookup> icsStatusLookups)
      {
         // Two status codes map to the same action text: a message of this name whose send status
         // equals either the Errorsreported or the InformationResponseRejected lookup code is
         // shown as "Errors reported". A status missing from the lookup becomes a null code
         // through ?., so that entry can then only match a send status equal to null.
         m_StatusActionOverrideDictionary.Add(IcsErrorsReportedMessageType, new List<MessageSummaryMetaData>
            {
               new MessageSummaryMetaData(icsStatusLookups.FirstOrDefault(x => x.Code == IcsDeclarationStatus.Errorsreported)?.Code, "Errors reported"),
               new MessageSummaryMetaData(icsStatusLookups.FirstOrDefault(x => x.Code == IcsDeclarationStatus.InformationResponseRejected)?.Code, "Errors reported")
            });
      }

      private void CreateCommands(IDelegateCommandFactory commandFactory)
      {
         RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
         DisplayXmlMessageCommand = commandFactory.CreateDelegateCommand<object>(DisplayXmlMessageCommandHandler);
      }

      private void DisplayXmlMessageCommandHandler(object obj)
      {
         var localReferenceNumber = GetLocalReferenceNumberFromSequoiaEntity(m_RelatedSequoiaEntity);
         // Nothing happens unless a row is selected and the related entity is an IIcsDeclaration
         // with a non-empty local reference number.
         if(!(m_BindingSource.Current is IcsMessageLogViewObject currentIcsMessageLogViewObject) || string.IsNullOrEmpty(localReferenceNumber))
         {
            return;
         }
         // A row whose summary has no stored provider does not show its XML either.
         if(!m_Messages.ContainsKey(currentIcsMessageLogViewObject.MessageSummary))
         {
            return;
         }
         // The XML is identified by the selected message's id together with the declaration's
         // local reference number; the view then shows the XML tab and disables the View XML
         // button.
         m_IcsXmlMessageContentPresenter.SetXmlMessageContent(currentIcsMessageLogViewObject.MessageSummary.MessageId, localReferenceNumber);
         View.ToggleXmlMessageContentControl(true);
      }

      private string GetLocalReferenceNumberFromSequoiaEntity(ISequoiaEntity relatedSequoiaEntity)
      {
         if(relatedSequoiaEntity is IIcsDeclaration icsDeclaration)
         {
            return icsDeclaration.LocalReferenceNumber;
         }
         return null;
      }

      private void RetryCommandHandler(object obj)
      {
         // ShowMessages only appends to the binding list, so the rows are cleared here; without
         // this, a retry would duplicate every row.
         m_BindingList.Clear();
         m_RetryDelegate.Invoke();
      }

      public void ShowMessages(List<IIcsMessageSummary> messageSummaries, ISequoiaEntity sequoiaEntity)
      {
         // Captures the arguments so that a retry rebuilds exactly the same list.
         m_RetryDelegate = () =>
                           {
                              ShowMessages(messageSummaries, sequoiaEntity);                              
                           };
         m_RelatedSequoiaEntity = sequoiaEntity;
         m_Messages = new Dictionary<IIcsMessageSummary, IIcsMessageInformationProvider>();

         // Sorted newest first by DateSent, so the first row is the latest message. Example:
         // summaries sent at 09:00 and 10:00 become rows 10:00 then 09:00.
         foreach (var icsMessageSummary in messageSummaries.OrderByDescending(x => x.DateSent))
         {
            var messageInformationProvider = m_IcsMessageInformationProviderFactory.GetMessageInformationProvider(icsMessageSummary.MessageName);

            // A message whose name has no provider from the factory gets neither a stored provider
            // nor a grid row.
            if (messageInformationProvider == null)
            {
               continue;
            }

            messageInformationProvider.Initialise(icsMessageSummary, sequoiaEntity);
            // Dictionary.Add throws if a summary equal to an earlier one in the list appears
            // again.
            m_Messages.Add(icsMessageSummary, messageInformationProvider);

            string messageAction = null;
            // Only names in the override table get an action; other names, and names whose send
            // status matches none of the listed codes, show a null action. Example: a summary
            // named IcsDeclarationSubmittedMessageType whose send status equals the
            // DeclarationSubmitted lookup code gets "Declaration submitted".
            if (m_StatusActionOverrideDictionary.TryGetValue(icsMessageSummary.MessageName, out var messageSummaryMetaData))
            {
               messageAction = messageSummaryMetaData.FirstOrDefault(x => x.MessageStatusCode == icsMessageSummary.MessageSendStatus)?.MessageAction;
            }

            m_BindingList.Add(new IcsMessageLogViewObject(icsMessageSummary, messageAction));
         }

         // Removing the handler before adding it keeps exactly one subscription, however many
         // times ShowMessages runs.
         m_BindingSource.CurrentChanged -= OnSelectedMessageChanged;
         m_BindingSource.CurrentChanged += OnSelectedMessageChanged;
         // Refreshes the detail pane for whichever row is current once the rows have been added.
         UpdateSelectedMessageView();
      }

      private void OnSelectedMessageChanged(object sender, EventArgs e)
      {
         UpdateSelectedMessageView();
      }

      private void UpdateSelectedMessageView()
      {
         // Returns when no row is selected, as with an empty list, and leaves the pane unchanged.
         if (!(m_BindingSource.Current is IcsMessageLogViewObject currentIcsMessageLogViewObject))
         {
            return;
         }

         if (m_Messages.TryGetValue(currentIcsMessageLogViewObject.MessageSummary, out var messageInformationProvider))
         {
            View.SetHostedControl(messageInformationProvider.GetMessageDetailView());
         }

         // Any open XML tab is hidden on each selection change, so it never keeps showing the XML
         // of a previously selected message.
         View.ToggleXmlMessageContentControl(false);
         ToggleViewXmlMessageButton(messageInformationProvider);
      }

      private void ToggleViewXmlMessageButton(IIcsMessageInformationProvider messageInformationProvider)
      {
         // The button is hidden only for a message named "Communication Error", compared
         // case-insensitively in the current culture; every other message shows it.
         if(string.Equals(messageInformationProvider.Message.MessageName, "Communication Error", StringComparison.CurrentCultureIgnoreCase)) 
         {
            View.ToggleViewXmlMessageButton(false);
         }
         else 
         { 
            View.ToggleViewXmlMessageButton(true);
         }
      }

      public void TearDown()
      {
         // Null until ShowMessages has run once.
         if (m_Messages == null)
         {
            return;
         }
         // m_Messages holds only the providers from the latest ShowMessages call.
         foreach (var icsMessageInformationProvider in m_Messages)
         {
            icsMessageInformationProvider.Value.TearDown();
         }
      }
   }

   /// <summary>
   /// Pairs a declaration status code with the action text shown for it; the code is null when the
   /// status lookup had no matching entry.
   /// </summary>
   internal class MessageSummaryMetaData
   {
      public MessageSummaryMetaData(int? messageStatusCode, string messageAction)
      {
         MessageAction = messageAction;
         MessageStatusCode = messageStatusCode;
      }

      public int? MessageStatusCode
      {
         get;
         set;
      }

      public string MessageAction
      {
         get;
      }
   }
}
