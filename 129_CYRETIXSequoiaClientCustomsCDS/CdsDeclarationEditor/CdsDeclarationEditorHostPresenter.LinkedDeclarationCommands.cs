/*
 * Handles the CDS declaration editor's commands for creating or opening linked ICS and ENS
 * declarations, reverting a declaration to its last accepted state, and tearing down
 * sub-presenters when the host closes. CreateCommands binds each command to a private handler, and
 * some commands also get an action URI string. Creating a linked declaration always saves first
 * through DoSave and stops if that fails, then publishes a create event. Opening a linked
 * declaration looks up the link through the linking service and publishes an open event with the
 * linked local reference number. A revert is only offered after an amendment rejection, and it
 * rebuilds the view object on a background worker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Events;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Ics.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public partial class CdsDeclarationEditorHostPresenter : Contracts.ICdsDeclarationEditorHostPresenter, IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Builds the payload for closing views related to this declaration, keyed by the current
        /// local reference number and marked with the CDS declaration parent form type.
        /// </summary>
        private Events.CloseCdsDeclarationRelatedViewEventPayload
            GetCloseCdsDeclarationRelatedViewEventPayload()
        {
            return new Events.CloseCdsDeclarationRelatedViewEventPayload
            {
                LocalReferenceNumber = m_ViewObject.LocalReferenceNumber,
                ParentFormTypeEnum = Enum.ParentFormType.CdsDeclaration
            };
        }

        #region View Data Handlers

        /// <summary>
        /// The host form is closed.
        /// </summary>
        public void HostClosed()
        {
            //tear down all the embedded presenters that actually send messages
            //this is so that we get the presenters to clean up properly
            m_HeaderPresenter?.TearDown();
            // Each sub-presenter or manager is torn down through a null-conditional call, so any
            // that was never created is skipped without an exception.
            m_ItemPresenter?.TearDown();
            m_LrnManager?.TearDown();
            m_CdsDeclarationUcrManager?.TearDown();
            m_CdsDeclarationAccountAlerter?.TearDown();
            m_CdsPartyChangedManager?.TearDown();
            m_CrmAdditionalInformationManager?.TearDown();
            m_CrmDocumentsManager?.TearDown();
            m_MessageLogViewerPresenter?.TearDown();
            m_DefermentManager?.TearDown();
            m_GuaranteeManager?.TearDown();

            // Event unsubscription runs only after every sub-presenter has been torn down.
            UnsubscribeFromEvents();
        }

        #region Save, Send, and Validate Declaration Data

        /// <summary>
        /// Create the commands.
        /// </summary>
        /// <param name="delegateCommandFactory">The delegate command factory.</param>
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            // Save, retry and similar commands get no action URI; Send, Delete, Unlock, Copy to
            // live, Arrive and the ENS/ICS commands pass one as the second argument.
            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            SendCommand = delegateCommandFactory.CreateDelegateCommand<object>(SendCommandHandler,
                "action://declaration/cds/send");
            DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler,
                "action://declaration/cds/delete");
            CopyToLiveCommand = delegateCommandFactory.CreateDelegateCommand<object>(CopyToLiveCommandHandler,
                "action://declaration/cds/copyDeclaration");
            CopyToTraderDressRehearsalCommand =
                delegateCommandFactory.CreateDelegateCommand<object>(CopyToTestCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            ViewMessagesCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewMessagesCommandHandler);
            ShowDeclarationDataElementsCommand =
                delegateCommandFactory.CreateDelegateCommand<object>(ShowDeclarationDataElementsCommandHandler);
            ShowDeclarationRegimeInformationCommand =
                delegateCommandFactory.CreateDelegateCommand<object>(ShowDeclarationRegimeInformationCommandHandler);
            SetDeclarationRegimeCommand =
                delegateCommandFactory.CreateDelegateCommand<CdsDeclarationViewObject>(
                    SetDeclarationRegimeCommandHandler);
            UnlockDeclarationCommand = delegateCommandFactory.CreateDelegateCommand<object>(UnlockDeclarationCommandHandler,
                "action://declaration/cds/unlock");
            ImportWorksheetIntoDeclarationCommand =
                delegateCommandFactory.CreateDelegateCommand<object>(ImportWorksheetIntoDeclarationCommandHandler);
            ViewTransitionalDataCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewTransitionalDataCommandHandler);
            KeyCombinationPressedCommand = delegateCommandFactory.CreateDelegateCommand<KeyCombinationPressedArgs>(KeyCombinationPressedCommandHandler);
            DisplayReportsCommand = delegateCommandFactory.CreateDelegateCommand<object>(DisplayReportsCommandHandler);
            DisplayRevenueDetailsCommand = delegateCommandFactory.CreateDelegateCommand<object>(DisplayRevenueDetailsCommandHandler);
            ShowDeclarationStateCommand = delegateCommandFactory.CreateDelegateCommand<object>(ShowDeclarationStateCommandHandler);
            ShowErrorsCommand = delegateCommandFactory.CreateDelegateCommand<object>(ShowErrorsCommandHandler);
            // ValidateCommand is not built by the factory: it reuses the commodity measure command
            // already held by the document selection validation handler.
            ValidateCommand = m_DocumentSelectionValidationHandler.ValidateCommodityMeasureCommand;
            CopyDeclarationToTemplateCommand =
                delegateCommandFactory.CreateDelegateCommand<object>(CopyDeclarationToTemplateCommandHandler);
            ValidateDeclarationCommand =
                delegateCommandFactory.CreateDelegateCommand<object>(ValidateDeclarationCommandHandler);
            ShowCdsDeclarationDocumentsUploadCommand =
                delegateCommandFactory.CreateDelegateCommand<object>(ShowCdsDeclarationDocumentsUploadCommandHandler);
            // Arrive uses the same action URI as Send, so both commands share one URI string.
            ArriveCdsDeclarationCommand = delegateCommandFactory.CreateDelegateCommand<object>(ArriveCdsDeclarationCommandHandler,
                "action://declaration/cds/send");
            ShowListAssociatedRemovalsCommand =
                delegateCommandFactory.CreateDelegateCommand<object>(ShowListAssociatedRemovalsCommandHandler);
            ToggleLabelsCommand =
                delegateCommandFactory.CreateDelegateCommand<object>(ToggleLabelsCommandHandler);
            RevertDeclarationToPreviouslyAcceptedCommand = delegateCommandFactory
                .CreateDelegateCommand<object>(RevertDeclarationToPreviouslyAcceptedCommandHandler);
            EnsDeclarationCommand =
                delegateCommandFactory.CreateDelegateCommand<object>
                    (EnsDeclarationCommandHandler, "action://safetyandsecurity/declaration/create");
            // New and New-from-template share the ICS create URI; they differ only in the
            // useTemplate flag passed to CreateNewOrOpenIcsDeclaration.
            NewIcsDeclarationCommand =
                delegateCommandFactory.CreateDelegateCommand<object>
                    (NewIcsDeclarationCommandHandler, "action://safetyandsecurity/ics2/declaration/create");
            NewIcsDeclarationFromTemplateCommand =
                delegateCommandFactory.CreateDelegateCommand<object>
                    (NewIcsDeclarationFromTemplateCommandHandler, "action://safetyandsecurity/ics2/declaration/create");
            // OpenIcsDeclarationCommand is created with the ICS amend URI rather than the create
            // URI used by the two commands above.
            OpenIcsDeclarationCommand =
                delegateCommandFactory.CreateDelegateCommand<object>
                    (OpenIcsDeclarationCommandHandler, "action://safetyandsecurity/ics2/declaration/amend");
        }

        /// <summary>
        /// Opens the linked ICS declaration
        /// </summary>
        private void OpenIcsDeclarationCommandHandler(object obj)
        {
            // Unlike CreateNewOrOpenIcsDeclaration, this handler never saves or creates: with no
            // linked ICS declaration it returns without showing any message.
            var icsDeclarationInformation = GetLinkedIcsDeclarationInformation();
            if (icsDeclarationInformation == null)
            {
                return;
            }

            Logger.Debug(x =>
                x.Message("About to invoke openIcsDeclaration event [{0}]", icsDeclarationInformation.LocalReferenceNumber));
            m_EventAggregator
                .GetEvent<OpenIcsDeclarationEvent>()
                .Publish(icsDeclarationInformation.LocalReferenceNumber);
        }

        /// <summary>
        /// Creates from a template ICS declaration
        /// </summary>
        private void NewIcsDeclarationFromTemplateCommandHandler(object obj)
        {
            // Passing true asks the create event to start from a template; if a linked ICS
            // declaration already exists the flag is ignored and that declaration is opened.
            CreateNewOrOpenIcsDeclaration(true);
        }

        /// <summary>
        /// Creates a new ICS declaration
        /// </summary>
        private void NewIcsDeclarationCommandHandler(object obj)
        {
            CreateNewOrOpenIcsDeclaration(false);
        }

        private bool CheckApplicableIcsBorderTransportModeSet()
        {
            // Returns false when no border transport mode is set; otherwise the mode must appear
            // in ApplicableIcsBorderTransportModes.
            var transportMode = m_ViewObject.WrappedEntity.BorderTransportMode;
            return transportMode.HasValue && ApplicableIcsBorderTransportModes.Contains(transportMode.Value);
        }

        /// <summary>
        /// Creates new or opens an ICS declaration.
        /// </summary>
        private void CreateNewOrOpenIcsDeclaration(bool useTemplate)
        {
            // The save happens only on the create path; opening an existing linked declaration
            // publishes the open event without saving.
            var icsDeclarationInformation = GetLinkedIcsDeclarationInformation();
            if (icsDeclarationInformation == null)
            {
                //an ics declaration does not exist so try creating one
                // we can only create if the cds declaration has been saved so ensure that is the case first & exit if it was not success.
                if (!DoSave())
                {
                    return;
                }
                // The transport mode check runs inside this call, after the save, so the
                // declaration is saved even when the mode later turns out to be unsupported.
                PublishCreateIcsDeclarationEvent(useTemplate);

            }
            else
            {
                Logger.Debug(x =>
                    x.Message("About to invoke openIcsDeclaration event [{0}]", icsDeclarationInformation.LocalReferenceNumber));
                m_EventAggregator
                    .GetEvent<OpenIcsDeclarationEvent>()
                    .Publish(icsDeclarationInformation.LocalReferenceNumber);
            }
        }

        /// <summary>
        /// Gets the information about the ICS Declaration linked to the current CDS declaration.
        /// </summary>
        /// <returns>The ICS Declaration Information or null if there is no linked ICS declaration</returns>
        private IcsDeclarationInformation GetLinkedIcsDeclarationInformation()
        {
            // An empty DeclarationIdentifier means the declaration has not been saved yet, so
            // there can be no link and no service call is made.
            if (m_ViewObject.DeclarationIdentifier == Guid.Empty)
            {
                return null;
            }
            // A found link identifier is cached in m_LinkedIcsEntityIdentifier and reused on later
            // calls, while a null lookup result is not cached, so the linking service is asked
            // again on the next call.
            if (m_LinkedIcsEntityIdentifier == null)
            {
                var cdsDeclarationIdentifier =
                    m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(m_ViewObject.DeclarationIdentifier);

                m_LinkedIcsEntityIdentifier =
                    EntityLinkingServiceClient.GetIcsDeclarationLinkedToCdsDeclaration(cdsDeclarationIdentifier);

                if (m_LinkedIcsEntityIdentifier == null)
                {
                    return null;
                }
            }

            Logger.Debug(x =>
                x.Message("About to invoke IcsDeclarationService GetIcsDeclarations [{0}]", m_LinkedIcsEntityIdentifier));
            // The query filters on the linked entity's Id formatted into the query text; when
            // several rows come back only the first is used, and an empty list yields null through
            // FirstOrDefault.
            var icsDeclarations = IcsDeclarationServiceClient.GetIcsDeclarations(
               new SequoiaQuery(string.Format("IcsDeclarationId = '{0}'", m_LinkedIcsEntityIdentifier.Id)));

            if (icsDeclarations == null)
            {
                return null;
            }

            return icsDeclarations.FirstOrDefault();
        }

        /// <summary>
        /// Publish create ics declaration event.
        /// </summary>
        private void PublishCreateIcsDeclarationEvent(bool useTemplate)
        {
            // With no mode, or a mode outside the applicable set, the user gets a warning and no
            // create event is published.
            if (!CheckApplicableIcsBorderTransportModeSet())
            {
                ShowUnsupportedTransportModeMessage();
                return;
            }

            // The payload carries m_CdsDeclarationIdentifier as the single object to create from.
            m_EventAggregator.GetEvent<CreateIcsDeclarationEvent>().Publish(new CreateIcsDeclarationEventPayload
            {
                ObjectsToCreateFrom = new List<object> { m_CdsDeclarationIdentifier },
                UseTemplate = useTemplate
            });
        }

        private void ShowUnsupportedTransportModeMessage()
        {
            var mode = m_ViewObject.WrappedEntity.BorderTransportMode;
            var availableTransportModes = m_ViewObject.AvailableTransportModes;

            string warningMessage;
            // The mode-specific text is used only when a mode is set and the available modes list
            // is non-null and non-empty; every other case reports the mode as not set, even when a
            // mode exists but the list is empty.
            if (mode.HasValue && availableTransportModes != null && availableTransportModes.Any())
            {
                // If no available mode matches, the null-conditional yields null and the message
                // is formatted without a mode name.
                var modeDisplayValue =
                    availableTransportModes.FirstOrDefault(x => x.Mode == mode.Value)
                            ?.TransportModeDisplayValue;
                warningMessage = string.Format("ICS2 ENS Declaration not supported for {0}", modeDisplayValue);
            }
            else
            {
                warningMessage = "Border Transport Mode not set";
            }
            // The caption and main message come from resources; only the detail text changes
            // between the two cases.
            m_MessageBoxService.Alert(
                Resources.CdsDeclarationEditorHostPresenterNewIcsDeclarationCaption,
                Resources.CdsDeclarationEditorHostPresenterNewIcsDeclarationMessage,
                warningMessage);
        }

        #region Ens Declaration

        /// <summary>
        /// Creates a new ENS declaration, or opens the associated one.
        /// </summary>
        private void EnsDeclarationCommandHandler(object obj)
        {
            // Both branches call DoSave first and stop if it fails; the branch only decides
            // whether a link lookup is worth making.
            if (m_ViewObject.DeclarationIdentifier == Guid.Empty)
            {
                if (!DoSave())
                {
                    return;
                }
                // This branch publishes m_CdsDeclarationIdentifier, while the other branch
                // publishes an identifier it builds from DeclarationIdentifier.
                m_EventAggregator.GetEvent<CreateSafetyAndSecurityDeclarationEvent>()
                                 .Publish(new CreateSafetyAndSecurityDeclarationEventPayload
                                 {
                                     ObjectsToCreateFrom = new List<object> { m_CdsDeclarationIdentifier }
                                 });
            }
            else
            {
                if (!DoSave())
                {
                    return;
                }

                // The identifier is rebuilt from the view object's DeclarationIdentifier so it can
                // be passed to the linking service.
                var cdsDeclarationIdentifier =
                    m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(m_ViewObject.DeclarationIdentifier);
                var associatedDeclarationId =
                    EntityLinkingServiceClient.GetSafetyAndSecurityDeclarationLinkedToCdsDeclaration(
                        cdsDeclarationIdentifier);
                // No linked safety and security declaration exists, so one is created from this
                // declaration instead of opened.
                if (associatedDeclarationId == null)
                {
                    m_EventAggregator.GetEvent<CreateSafetyAndSecurityDeclarationEvent>()
                                     .Publish(new CreateSafetyAndSecurityDeclarationEventPayload
                                     {
                                         ObjectsToCreateFrom = new List<object> { cdsDeclarationIdentifier }
                                     });
                    return;
                }

                var ensDeclarations = m_CdsDeclarationServiceClient.GetSafetyAndSecurityDeclarations(
                    new SequoiaQuery(string.Format("SafetyAndSecurityDeclarationId = '{0}'", associatedDeclarationId.Id)));

                // A link that resolves to no declaration ends the command without opening anything
                // or showing a message.
                if (ensDeclarations == null || !ensDeclarations.Any())
                {
                    return;
                }
                // Only the first returned declaration is opened, identified by its local reference
                // number.
                m_EventAggregator.GetEvent<OpenSafetyAndSecurityDeclarationEvent>().Publish(ensDeclarations[0].LocalReferenceNumber);
            }
        }

        #endregion

        #region Revert Declaration to Previously Accepted state

        /// <summary>
        /// Ask the user if they want to revert, then return to the previously accepted state.
        /// </summary>
        private void RevertDeclarationToPreviouslyAcceptedCommandHandler(object obj)
        {
            // Reverting requires a movement reference number and a rejected amendment after the
            // most recent acceptance; otherwise an explanatory alert is shown and nothing changes.
            if (string.IsNullOrEmpty(m_ViewObject.MovementReferenceNumber) || !WasAmendmentRejectedAfterLastAcceptance())
            {
                m_MessageBoxService.Alert(Resources.CdsDeclarationEditorHostPresenterRevertDeclarationCaption,
                    Resources.CdsDeclarationEditorHostPresenterRevertDeclarationMessage,
                    Resources.CdsDeclarationEditorHostPresenterRevertDeclarationDetail);
                return;
            }

            // OK is mapped to the Revert button and None to the Don't Revert button, so the check
            // below treats None as a refusal.
            var revertToPreviouslyAcceptedCommandLastMeasure = new CustomDialogConfig
            {
                WindowTitle = Resources.CdsDeclarationEditorHostPresenterRevertDeclarationCaption,
                MainInstruction = Resources.CdsDeclarationEditorHostPresenterRevertDeclarationInstruction,
                MessageText = Resources.CdsDeclarationEditorHostPresenterRevertDeclarationText,
                Buttons = new[]{new CustomDialogButton(CustomDialogResult.OK, "Revert"),
                    new CustomDialogButton(CustomDialogResult.None, "Don't Revert")}
            };

            // Any result other than None, including OK, goes on to start the background revert.
            if (m_MessageBoxService.PromptCustom(revertToPreviouslyAcceptedCommandLastMeasure) == CustomDialogResult.None)
            {
                return;
            }

            GetLastKnownAcceptedStateAsync();
        }

        private bool WasAmendmentRejectedAfterLastAcceptance()
        {
            // The status code is compared against each message's notification; messages without a
            // notification give null and never match.
            const int amendmentRejectedDeclarationStatusCode = 35;
            var messageTypesOfInterest = new[] { "ACC", "RCV" };

            // Messages are fetched for the current local reference number; none at all means
            // nothing can have been rejected.
            var cdsMessages = m_CdsDeclarationServiceClient.GetCdsMessages(m_ViewObject.LocalReferenceNumber);
            if (cdsMessages == null || !cdsMessages.Any())
            {
                return false;
            }

            // Picks the newest message whose type is in messageTypesOfInterest by sorting newest
            // first and taking the first match.
            var mostRecentAcceptanceMessage =
                cdsMessages.OrderByDescending(x => x.CreationDate)
                    .FirstOrDefault(x => messageTypesOfInterest.Contains(x.MessageType));

            if (mostRecentAcceptanceMessage == null)
            {
                return false;
            }

            // Only messages strictly later than that message count. Example: a listed-type message
            // at time t1 and a code 35 notification at t2 later than t1 gives true; if the code 35
            // notification came before t1 the result is false.
            var amendmentRejectedMessages =
                cdsMessages.Where(x => x.CreationDate > mostRecentAcceptanceMessage.CreationDate)
                    .Where(x => x.Notification?.DeclarationStatusCode == amendmentRejectedDeclarationStatusCode);

            if (amendmentRejectedMessages.Any())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the reverted view object on a background worker and hands it to
        /// OnGetDeclarationInLastKnownAcceptedStateCompleted through e.Result.
        /// </summary>
        private void GetLastKnownAcceptedStateAsync()
        {
            var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                {            
                    var cdsDeclarationToOpen = m_CdsDeclarationServiceClient.GetCdsDeclarationInLastKnownAcceptedState(m_ViewObject.LocalReferenceNumber);
                    // This must run before ReAttachTransitionalRowItems and the builder lookup,
                    // because it copies the current Id and InternalDeclarationType onto the
                    // fetched declaration and both later steps read those values.
                    SetPropertiesNotSavedInHelios(cdsDeclarationToOpen);
                    ReAttachTransitionalRowItems(cdsDeclarationToOpen);
                    // The builder is resolved from the Unity container by a name derived from the
                    // internal declaration type, so each type gets its own view object builder.
                    var viewObject = m_UnityContainer.Resolve<ViewObjectBuilder.ICdsDeclarationViewObjectBuilder>(GetViewObjectBuilderName(cdsDeclarationToOpen.InternalDeclarationType)).CreateViewObject(cdsDeclarationToOpen);
                    m_LrnManager.ManageViewObject(viewObject, default(int?));
                    UpdateViewObjectWithDataElementNamesRelatedToInternalType(viewObject);
                    // The rebuilt view object is flagged dirty so the reverted content counts as a
                    // pending change.
                    viewObject.IsDirty = true;
                    e.Result = viewObject;
                },
                OnGetDeclarationInLastKnownAcceptedStateCompleted
            );
            ((IBaseAsynchronousDataView)View).IsBusy = true;
            // The view is set busy before the worker starts; the completion handler receives the
            // view object placed in e.Result.
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Restores item Ids from the transitional data stored for this declaration, keyed by the
        /// Id that SetPropertiesNotSavedInHelios copied in.
        /// </summary>
        private void ReAttachTransitionalRowItems(ICdsDeclaration cdsDeclarationToOpen)
        {
            var cdsDelcarationIdentifier =
                m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(cdsDeclarationToOpen.Id);

            foreach (var transitionalRowInformation in
                (CdsWorksheetServiceClient.GetTransitionalData(cdsDelcarationIdentifier)))
            {
                // Rows are matched to items by ItemNumber; a row with no matching item is skipped,
                // and if several items share a number only the first gets the Id.
                var item = cdsDeclarationToOpen.DeclarationItems.FirstOrDefault(
                    (i) => i.ItemNumber == transitionalRowInformation.ItemNumber);
                if (item != null)
                {
                    item.Id = transitionalRowInformation.TransitionalRow.CdsDeclarationItemId;
                }
            }
        }

        /// <summary>
        /// Copies creation details, acceptance date, status, row version, Id, internal type and
        /// badge code from the entity currently in the editor onto the fetched declaration.
        /// </summary>
        private void SetPropertiesNotSavedInHelios(ICdsDeclaration cdsDeclarationToOpen)
        {
            cdsDeclarationToOpen.CreatedOn = m_ViewObject.WrappedEntity.CreatedOn;
            cdsDeclarationToOpen.CreatedBy = m_ViewObject.WrappedEntity.CreatedBy;
            cdsDeclarationToOpen.CdsAcceptanceDate = m_ViewObject.WrappedEntity.CdsAcceptanceDate;
            cdsDeclarationToOpen.StatusDateTime = m_ViewObject.WrappedEntity.StatusDateTime;
            cdsDeclarationToOpen.RowVersion = m_ViewObject.WrappedEntity.RowVersion;
            cdsDeclarationToOpen.Id = m_ViewObject.WrappedEntity.Id;
            cdsDeclarationToOpen.InternalDeclarationType = m_ViewObject.WrappedEntity.InternalDeclarationType;
            cdsDeclarationToOpen.BadgeCode = m_ViewObject.WrappedEntity.BadgeCode;
            cdsDeclarationToOpen.DeclarationStatus = m_ViewObject.WrappedEntity.DeclarationStatus;
            // A missing value build-up is replaced with a new empty entity, so later steps always
            // find one present.
            if (cdsDeclarationToOpen.ValueBuildUp == null)
            {
                cdsDeclarationToOpen.ValueBuildUp = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsValueBuildUp>();
            }
        }
       
        /// <summary>
        /// Returns false when no status is set; otherwise it checks whether the status Id is the
        /// single fixed Guid listed below.
        /// </summary>
        private bool IsDeclarationStateAmendmentRejected()
        {
            if (m_ViewObject.DeclarationStatus == null)
            {
                return false;
            }

            return new[] {Guid.Parse("0CD77DD5-4E5C-49D5-8E11-7C065C2551DC")}.Contains(m_ViewObject.DeclarationStatus.Id);
        }

        #endregion

        #endregion

        #endregion 
    }
}
