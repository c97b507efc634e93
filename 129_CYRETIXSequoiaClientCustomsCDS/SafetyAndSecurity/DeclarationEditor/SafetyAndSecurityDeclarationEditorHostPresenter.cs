/*
 * Hosts the safety and security declaration editor. A declaration is loaded on a background
 * worker, either built from source entities by the declaration builder service or fetched by local
 * reference number, and wrapped in a view object that is handed to header and item sub-presenters.
 * Commands then drive save, send, amend, delete, validation, error display and reports, and they
 * read and mutate that shared view object. A save runs view validation, then entity commit
 * validation, then rule-engine validation by named context on a sanitised entity mapped to a DTO,
 * and finally calls the declaration service to create, save or amend. The sending and deleting
 * flags carry state into HostClosing, which may prompt to save, and Create or Open has to finish
 * loading before commands that use the view object run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.Header;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.Item;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.ViewObjectBuilder;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Enum;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Sanitizers;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Sanitizers.Factories;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Validation;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity;
using CYRETIX.Sequoia.ValidationRulesEngine.Repository;
using CYRETIX.Sequoia.ValidationRulesEngine.Validate;
using ValidationContext = CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.ValidationContext;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using CdsDeclarationBuilderContracts = CYRETIX.Sequoia.Server.Client.CdsDeclarationBuilderService;
using CdsDeclarationServiceContracts = CYRETIX.Sequoia.Server.Client.CdsService;
using CdsMessageProcessingContracts = CYRETIX.Sequoia.Server.Client.MessageProcessingService;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor
{
    /// <summary>
    /// Its public entry points, besides the constructor, are Create, Open, HostClosing, HostClosed
    /// and the command properties.
    /// </summary>
    public class SafetyAndSecurityDeclarationEditorHostPresenter : ISafetyAndSecurityDeclarationEditorHostPresenter, IBaseAsynchronousDataViewPresenter
    {
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// The declaration being edited. It stays null until a Create or Open worker completes
        /// successfully. The header and item presenters are given this same instance, so their
        /// edits and the sanitisers' changes all land here.
        /// </summary>
        private SafetyAndSecurityDeclarationViewObject m_ViewObject;
        private ISafetyAndSecurityDeclarationHeaderPresenter m_HeaderPresenter;
        private ISafetyAndSecurityDeclarationItemPresenter m_ItemPresenter;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Backing field for the lazily created declaration service client; it is read through the
        /// CdsDeclarationServiceClient property below.
        /// </summary>
        private CdsDeclarationServiceContracts.ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private CdsDeclarationBuilderContracts.ICdsDeclarationBuilderServiceClient m_CdsDeclarationBuilderServiceClient;
        /// <summary>
        /// Replays the last load. Create and Open store a closure over their arguments here before
        /// starting work, and RetryCommandHandler invokes it, so Retry must not run before one of
        /// them has been called.
        /// </summary>
        private Action m_RetryCommandAction;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly ISafetyAndSecurityDeclarationSanitiserFactory m_DeclarationSanitiserFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private CdsMessageProcessingContracts.ICdsMessageProcessingServiceClient m_CdsMessageProcessingServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Set when the declaration is being removed: either a new unsaved one discarded by Delete,
        /// or a saved one confirmed deleted by event. HostClosing then skips the save prompt.
        /// Nothing shown clears it again.
        /// </summary>
        private bool m_Deleting;
        /// <summary>
        /// True while a Send is in progress, so a save prompted during closing goes through the
        /// sending branch of DoSave. It is cleared after a successful transmit, after a failed
        /// prompted save and in HostClosing.
        /// </summary>
        private bool m_Sending;
        /// <summary>
        /// Message names treated as errors by GetErrorMessageId. Contains matches them
        /// case-sensitively, and only against the newest message summary.
        /// </summary>
        private readonly string[] m_ErrorMessageTypes = new[] { "CC316A", "CC305A", "ErrorResponse" };
        /// <summary>
        /// Set from the builder result in CreateDeclarationAsync and passed to
        /// CreateSafetyAndSecurityDeclaration on the first save, linking the new declaration to it;
        /// Open does not set it.
        /// </summary>
        private IEntityIdentifier m_AssociatedCdsDeclarationIdentifier;
        private readonly ISafetyAndSecurityDeclarationValidationController m_DeclarationValidationController;
        private readonly IAuthorisationService m_AuthorisationService;
        /// <summary>
        /// Kept so UnsubscribeEvents can detach the deleted-event handler when the host has closed.
        /// </summary>
        SubscriptionToken m_SafetyAndSecurityDeclarationDeletedEventSubscriptionToken;

        /// <summary>
        /// One static logger for the class, named after the declaring type of the static
        /// initialiser.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Stores the dependencies, then creates the commands and subscribes to the deleted event.
        /// Both happen before view.SetPresenter passes this presenter to the view, so the commands
        /// and the subscription already exist when the view first receives it. No declaration is
        /// loaded here; Create or Open does that.
        /// </summary>
        public SafetyAndSecurityDeclarationEditorHostPresenter(
            IMessageBoxService messageBoxService,
            IDelegateCommandFactory delegateCommandFactory,
            ISafetyAndSecurityDeclarationEditorHostView view,
            IUnityContainer unityContainer,
            IServiceClientFactory serviceClientFactory,
            IEventAggregator eventAggregator,
            IValidationDialogService validationDialogService,
            ISafetyAndSecurityDeclarationSanitiserFactory declarationSanitiserFactory,
            IDomainEntitiesProvider domainEntitiesProvider,
            ISequoiaEntityLookupService lookupService,
            ISafetyAndSecurityDeclarationValidationController declarationValidationController,
            IAuthorisationService authorisationService)
        {
            m_MessageBoxService = messageBoxService;
            m_UnityContainer = unityContainer;
            m_ServiceClientFactory = serviceClientFactory;
            m_EventAggregator = eventAggregator;
            m_ValidationDialogService = validationDialogService;
            m_DeclarationSanitiserFactory = declarationSanitiserFactory;
            m_LookupService = lookupService;
            m_DeclarationValidationController = declarationValidationController;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_AuthorisationService = authorisationService;
            View = view;

            CreateCommands(delegateCommandFactory);
            BindEvents();

            view.SetPresenter(this);
        }

        /// <summary>
        /// Created on first use through the service client factory and cached by the ?? assignment,
        /// so later reads return the same client. This builder client is called from
        /// CreateDeclarationAsync's background work.
        /// </summary>
        private CdsDeclarationBuilderContracts.ICdsDeclarationBuilderServiceClient CdsDeclarationBuilderServiceClient
        {
            get
            {
                return m_CdsDeclarationBuilderServiceClient ??
                       (m_CdsDeclarationBuilderServiceClient = m_ServiceClientFactory.GetServiceClient<CdsDeclarationBuilderContracts.ICdsDeclarationBuilderServiceClient>());
            }
        }

        /// <summary>
        /// Same lazy pattern. This client is used from Open's background work and from the save and
        /// amend paths run by the commands.
        /// </summary>
        private CdsDeclarationServiceContracts.ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                return m_CdsDeclarationServiceClient ??
                       (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<CdsDeclarationServiceContracts.ICdsDeclarationServiceClient>());
            }
        }

        /// <summary>
        /// Same lazy pattern; only TransmitDeclaration uses this message processing client.
        /// </summary>
        private CdsMessageProcessingContracts.ICdsMessageProcessingServiceClient CdsMessageProcessingServiceClient
        {
            get
            {
                return m_CdsMessageProcessingServiceClient ??
                       (m_CdsMessageProcessingServiceClient = m_ServiceClientFactory.GetServiceClient<CdsMessageProcessingContracts.ICdsMessageProcessingServiceClient>());
            }
        }

        /// <summary>
        /// Subscribes the handler that closes this editor when a declaration with the same local
        /// reference number is reported deleted, and keeps the token for UnsubscribeEvents.
        /// </summary>
        private void BindEvents()
        {
            m_SafetyAndSecurityDeclarationDeletedEventSubscriptionToken = m_EventAggregator.GetEvent<SafetyAndSecurityDeclarationDeletedEvent>().Subscribe(SafetyAndSecurityDeclarationDeletedEventHandler);
        }

        /// <summary>
        /// Called from HostClosed; the null check covers a token that was never assigned.
        /// </summary>
        private void UnsubscribeEvents()
        {
            if (m_SafetyAndSecurityDeclarationDeletedEventSubscriptionToken != null)
            {
                m_EventAggregator
                    .GetEvent<SafetyAndSecurityDeclarationDeletedEvent>()
                     .Unsubscribe(m_SafetyAndSecurityDeclarationDeletedEventSubscriptionToken);
            }
        }

        /// <summary>
        /// Receives deletion broadcasts for any declaration and ignores them until a view object
        /// has loaded and its local reference number matches. A match sets the deleting flag and
        /// clears IsDirty before publishing the close, so HostClosing does not offer to save a
        /// declaration that no longer exists.
        /// </summary>
        private void SafetyAndSecurityDeclarationDeletedEventHandler(string localReferenceNumber)
        {
            if (m_ViewObject == null || m_ViewObject.LocalReferenceNumber != localReferenceNumber)
            {
                return;
            }

            m_Deleting = true;
            m_ViewObject.IsDirty = false;
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            SendCommand = delegateCommandFactory.CreateDelegateCommand<object>(SendCommandHandler, "action://safetyandsecurity/declaration/send");
            DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, "action://safetyandsecurity/declaration/delete");
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            ShowErrorsCommand = delegateCommandFactory.CreateDelegateCommand<object>(ShowErrorsCommandHandler);
            DebugLoadCommand = delegateCommandFactory.CreateDelegateCommand<object>(DebugLoadCommandHandler);
            ValidateDeclarationCommand = delegateCommandFactory.CreateDelegateCommand<object>(ValidateDeclarationCommandHandler);
            DisplayReportsCommand = delegateCommandFactory.CreateDelegateCommand<object>(DisplayReportsCommandHandler);
        }

        /// <summary>
        /// Runs the rule engine with the send context, the same context DoSave uses when sending,
        /// so the user can see in advance what Send would reject. Failures are shown through the
        /// published results event, and a clean result gets a confirmation alert.
        /// </summary>
        private void ValidateDeclarationCommandHandler(object obj)
        {
            if (! ValidateAndPublishShowSafetyAndSecurityDeclarationValidationResultsEvent("SendSafetyAndSecurityDeclaration"))
            {
                return;
            }

            m_MessageBoxService.Alert(Resources.SafdetyAndDeclarationValidationCaption,
                                      Resources.SafetyAndSecurityDeclarationValidationNoFailuresMessageInstruction,
                                      Resources.SafetyAndSecurityDeclarationValidationNoFailuresMessageText);
        }

        /// <summary>
        /// Returns true when the rule engine reports no error-severity result for the given
        /// context. Otherwise it records the context on the view object, so whatever shows the
        /// results knows which rule set produced them, publishes the results event with the view
        /// object and returns false; callers then stop their action.
        /// </summary>
        private bool ValidateAndPublishShowSafetyAndSecurityDeclarationValidationResultsEvent(string validationRuleContext)
        {
            if (IsDeclarationValid(validationRuleContext))
            {
                return true;
            }
            m_ViewObject.CurrentValidationContext = validationRuleContext;
            Logger.Debug(x => x.Message("Publishing {0} for declaration with LRN macting: [{1}]",
                                        "ShowSafetyAndSecurityDeclarationValidationResultsEvent",
                                        m_ViewObject.LocalReferenceNumber));
            // The payload flags errors as detected unconditionally, because this point is reached
            // only after a failed check.
            m_EventAggregator.GetEvent<ShowSafetyAndSecurityDeclarationValidationResultsEvent>()
                                                          .Publish(new ShowSafetyAndSecurityDeclarationValidationResultsEventArgs
                                                                       {
                                                                           ViewObject = m_ViewObject,
                                                                           ValidationErrorsDetected = true
                                                                       });
            return false;
        }

        /// <summary>
        /// Applies only the sanitisers flagged for validation to the live view object, maps the
        /// wrapped entity to the DTO contract and passes it to the validation controller with the
        /// context name. Warnings and other non-error severities do not fail the check, and an
        /// empty result list counts as valid because All is true on an empty sequence.
        /// </summary>
        private bool IsDeclarationValid(string validationRuleContext)
        {
            Logger.Debug(x => x.Message("Invoking safety and security declaration Validation Rule Controller for context of: [{0}], where declaration Trader Reference: [{1}] ", validationRuleContext, m_ViewObject.TraderReference));

            SafetyAndSecurityDeclarationHeliosDto wrappedDomainObjectHeliosDtoContract = SafetyAndSecurityDeclarationHeliosDtoMapper.ToHeliosContract(GetSanitisedWrappedDomainObject(isValidating:true));

            return
                m_DeclarationValidationController.Validate(wrappedDomainObjectHeliosDtoContract, validationRuleContext)
                    .All(x => x.Severity != ValidationSeverity.Error);
        }

        /// <summary>
        /// Fills the loaded declaration with fixed sample values so the rest of the form can be
        /// exercised without typing. Where both exist, the wrapped entity and the matching view
        /// object property are set to the same value. It indexes Items[0] on both the view object
        /// and the wrapped entity, so both need at least one item or the indexer throws.
        /// </summary>
        private void DebugLoadCommandHandler(object obj)
        {
            int debugValue = 10;
            // The time suffix varies the trader reference between runs. At 14:05:09 local time it
            // gives TRADER140509, and the same string is reused as the first item's commercial
            // reference number below.
            string tr = "TRADER" + DateTime.Now.ToString("HHmmss");
            m_ViewObject.TraderReference = tr;
            m_ViewObject.WrappedEntity.ConveyanceReferenceNumber = "ABC1234D";
            m_ViewObject.ConveyanceReferenceNumber = "ABC1234D";
            m_ViewObject.WrappedEntity.BorderTransportMode = 4;
            m_ViewObject.TransportModeAtBorder = 4;
            m_ViewObject.WrappedEntity.TotalGrossMass = debugValue;
            m_ViewObject.GrossMass = debugValue;
            m_ViewObject.WrappedEntity.TransportChargesMethodOfPayment = "A";
            m_ViewObject.TransportChargesMethodOfPayment = "A";

            m_ViewObject.WrappedEntity.PlaceOfLoading = "GB000060";
            m_ViewObject.WrappedEntity.PlaceOfUnloading = "GB000060";
            m_ViewObject.PlaceOfLoading = "GB000060";
            m_ViewObject.PlaceOfUnLoading = "GB000060";

            m_ViewObject.Consignor.IdentificationNumber = "GB123456789000";

            m_ViewObject.Consignee.IdentificationNumber = "FR123456789000";
            m_ViewObject.Consignee.Name = "Name";
            m_ViewObject.Consignee.Street = "Street";
            m_ViewObject.Consignee.City = "City";
            m_ViewObject.Consignee.PostCode = "PostCode";
            m_ViewObject.Consignee.Country = "FR";
            m_ViewObject.Consignee.ShortCode = "ShortCode";

            m_ViewObject.Items[0].ItemNumber = 1;
            m_ViewObject.Items[0].GoodsDescription = "GoodsDescription";
            m_ViewObject.Items[0].GrossMass = debugValue;
            m_ViewObject.Items[0].CommercialReferenceNumber = tr;
            m_ViewObject.Items[0].DangerousGoodsCode = "1234";
            m_ViewObject.Items[0].CommodityCode = "1234";

            // Each item sub-collection is cleared on both the entity and the view object before
            // one new entity is added through AddSubordinate, so earlier rows are dropped first.
            m_ViewObject.WrappedEntity.Items[0].ProducedDocuments.Clear();
            m_ViewObject.Items[0].ProducedDocuments.Clear();
            ISafetyAndSecurityDocument document = m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityDocument>();
            document.Type = "AB90";
            document.Reference = "SONSONMAT";

            m_ViewObject.Items[0].AddSubordinate<SafetyAndSecurityProducedDocumentViewObject, ISafetyAndSecurityDocument>(document);

            m_ViewObject.WrappedEntity.Items[0].SpecialMentions.Clear();
            m_ViewObject.Items[0].SpecialMentions.Clear();
            ISafetyAndSecuritySpecialMention special = m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecuritySpecialMention>();
            special.AdditionalInformationCoded = "ABCD";

            m_ViewObject.Items[0].AddSubordinate<SafetyAndSecuritySpecialMentionViewObject, ISafetyAndSecuritySpecialMention>(special);

            m_ViewObject.WrappedEntity.Items[0].Containers.Clear();
            m_ViewObject.Items[0].Containers.Clear();
            ISafetyAndSecurityContainer c = m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityContainer>();
            c.Number = "CONT1";

            m_ViewObject.Items[0].AddSubordinate<SafetyAndSecurityContainerViewObject, ISafetyAndSecurityContainer>(c);

            m_ViewObject.WrappedEntity.Items[0].Packages.Clear();
            m_ViewObject.Items[0].Packages.Clear();
            ISafetyAndSecurityPackage p = m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityPackage>();
            p.Type = "4G";
            p.NumberOfPackages = 10;
            p.Marks = "Boxes";
            m_ViewObject.Items[0].AddSubordinate<SafetyAndSecurityPackageViewObject, ISafetyAndSecurityPackage>(p);

            // Itineraries and seals are not added through AddSubordinate. Each entity is wrapped
            // in a new view object, and the view object and the entity are then added separately
            // to the view object list and the entity list, keeping the two in step by hand. Both
            // routing entries use the same country.
            m_ViewObject.WrappedEntity.Itineraries.Clear();
            m_ViewObject.Itineraries.Clear();
            ISafetyAndSecurityRoutingCountry r = m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityRoutingCountry>();
            r.Country = "GB";

            ISafetyAndSecurityRoutingCountry r2 = m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityRoutingCountry>();
            r2.Country = "GB";

            SafetyAndSecurityRoutingCountryViewObject routingCountryViewObject1 = new SafetyAndSecurityRoutingCountryViewObject();
            routingCountryViewObject1.WrapEntity(r);
            m_ViewObject.Itineraries.Add(routingCountryViewObject1);
            m_ViewObject.WrappedEntity.Itineraries.Add(r);

            SafetyAndSecurityRoutingCountryViewObject routingCountryViewObject2 = new SafetyAndSecurityRoutingCountryViewObject();
            routingCountryViewObject2.WrapEntity(r2);
            m_ViewObject.Itineraries.Add(routingCountryViewObject2);
            m_ViewObject.WrappedEntity.Itineraries.Add(r2);

            m_ViewObject.WrappedEntity.Seals.Clear();
            m_ViewObject.Seals.Clear();
            
            ISafetyAndSecuritySeal s = m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecuritySeal>();
            s.IdentificationNumber = "SEAL1";
            SafetyAndSecuritySealViewObject sealViewObject = new SafetyAndSecuritySealViewObject();
            sealViewObject.WrapEntity(s);
            m_ViewObject.Seals.Add(sealViewObject);
            m_ViewObject.WrappedEntity.Seals.Add(s);

            m_ViewObject.PersonLoggingEns.IdentificationNumber = "GB123456789000";
            m_ViewObject.PersonLoggingEns.ShortCode = "CODE1234";

            // Uses UtcNow, unlike the local Now used for the trader reference above.
            m_ViewObject.ArrivalDateTime = DateTime.UtcNow;

            m_ViewObject.CustomsOfficeOfFirstArrivalReferenceNumber = "ABCD1234";

            // Ends with view validation over the values just written; its return value is not
            // used.
            View.Validate();
        }

        /// <summary>
        /// Replays the last Create or Open. m_RetryCommandAction is null until one of them has run.
        /// </summary>
        private void RetryCommandHandler(object obj)
        {
            m_RetryCommandAction();
        }

        /// <summary>
        /// Saves without sending and closes the editor on success. A false result leaves the editor
        /// open for correction.
        /// </summary>
        private void SaveCommandHandler(object obj)
        {
            if (DoSave(sending:false))
            {
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
        }

        /// <summary>
        /// Central save path, also used by Send, the closing prompt and reports. It runs view
        /// validation, blank-row removal, entity commit validation and then rule-engine contexts. A
        /// dirty declaration that already has a movement reference number is routed to
        /// HandleDeclarationAmendment instead of a plain save. A clean declaration returns true
        /// without a service call once its rule checks pass. A new declaration (empty Id) is
        /// created and then re-read; an existing one is saved. Each caught fault is shown to the
        /// user and turns into false.
        /// </summary>
        private bool DoSave(bool sending)
        {
            if (!View.Validate())
            {
                return false;
            }

            // Blank rows are dropped first, so entity validation and the later save both see the
            // view object without them.
            m_ViewObject.RemoveBlankRows();

            if (!ValidateInput())
            {
                return false;
            }

            // An amendment needs both unsaved changes and a movement reference number. With an MRN
            // but no changes, the code falls through, and when sending it is still checked against
            // the send context below.
            if (m_ViewObject.IsDirty && !String.IsNullOrEmpty(m_ViewObject.MovementReferenceNumber))
            {
                return HandleDeclarationAmendment(sending);
            }

            // Sending checks the send rule set first, and a new declaration must then also pass
            // the create rule set. A new declaration being sent is therefore checked against both.
            if (sending && !ValidateAndPublishShowSafetyAndSecurityDeclarationValidationResultsEvent("SendSafetyAndSecurityDeclaration") )
            {
                return false;
            }
            
            if (m_ViewObject.WrappedEntity.Id == Guid.Empty && !ValidateAndPublishShowSafetyAndSecurityDeclarationValidationResultsEvent("CreateSafetyAndSecurityDeclaration") )
            {
                return false;
            }

            // Nothing to persist. Reaching here means the rule checks above passed, which is
            // enough for a clean declaration. Declarations from Create are marked dirty after
            // loading, so they do not stop here.
            if (!m_ViewObject.IsDirty)
            {
                return true;
            }

            // The status gate for sending is applied before the service call, so on this path a
            // declaration whose status forbids sending is not saved either.
            if (sending && !CanSendDeclaration())
            {
                return false;
            }

            ISafetyAndSecurityDeclaration wrappedDomainObject;
            try
            {
                // isValidating false means the full sanitiser set is applied before the entity
                // goes to the service.
                wrappedDomainObject = GetSanitisedWrappedDomainObject(isValidating:false);

                if (m_ViewObject.WrappedEntity.Id != Guid.Empty)
                {
                    Logger.Debug(x => x.Message("About to invoke the CDS Declaration service to Save Safety And Security Declaration with Local Reference Number: [{0}]", m_ViewObject.LocalReferenceNumber));
                    CdsDeclarationServiceClient.SaveSafetyAndSecurityDeclaration(wrappedDomainObject);
                }
                else
                {
                    Logger.Debug(x => x.Message("About to invoke the CDS Declaration service to Create Safety And Security Declaration with Local Reference Number: [{0}]", m_ViewObject.LocalReferenceNumber));
                    // The builder-result identifier links the new declaration. The create call's
                    // return value is not used; instead the stored record is re-read by local
                    // reference number to learn the assigned Id and status. Without this, the Id
                    // would stay empty and the next save would take the create branch again.
                    CdsDeclarationServiceClient.CreateSafetyAndSecurityDeclaration(wrappedDomainObject, m_AssociatedCdsDeclarationIdentifier);
                    var locallyStoredDeclaration = CdsDeclarationServiceClient.GetLocallyStoredSafetyAndSecurityDeclaration(m_ViewObject.LocalReferenceNumber);
                    m_ViewObject.WrappedEntity.Id = locallyStoredDeclaration.Id;
                    m_ViewObject.WrappedEntity.StatusCode = locallyStoredDeclaration.StatusCode;
                }
            }
            catch (FaultException<SafetyAndSecurityDeclarationTraderReferenceNotUniqueFault> ex)
            {
                // A trader-reference clash is shown through the validation dialog as a single
                // error entry, in the same form as the other validation failures.
                Logger.Error(x => x.Message("The ENS declaration with the Trader Reference: {0} already exists.", m_ViewObject.TraderReference, m_ViewObject.LocalReferenceNumber).Exception(ex));

                IEnumerable<IFailedValidationResult> validationResults = new List<IFailedValidationResult>
                {
                    new FailedValidationResult
                    {
                        ErrorType = FailedValidationType.Error,
                        ErrorMessage = "An ENS declaration with the Trader Reference you have entered already exists."
                    }
                };
                
                m_ValidationDialogService.CheckAndNotify(validationResults, "Save Failed", "Unable to save changes");
                return false;
            }
            catch (FaultException<SafetyAndSecurityDeclarationLocalReferenceNumberNotUniqueFault>)
            {
                // A duplicate local reference number is reported with an error alert; no logging
                // is done for this fault.
                m_MessageBoxService.Alert("Create Safety and Security Declaration", "Local Reference Number used is not unique",
                                          "Safety and Security Declaration with Local Reference Number already exists. If this problem persists, please contact the CYRETIX Helpdesk",
                                          DialogIcon.Error);
                return false;
            }
            catch (FaultException<SafetyAndSecurityDeclarationValidationFault> ex)
            {
                // Server-side validation failures carry their messages in the fault detail; they
                // are shown with the verb save.
                DisplayValidationErrors(ex, "save");
                return false;
            }
            catch (Exception ex)
            {
                // Any other exception is logged and shown generically. IsDirty stays true, so a
                // later close still prompts.
                Logger.Error(x => x.Message("An unexpected exception occurred when saving an Safety and Security Declaration").Exception(ex));
                m_MessageBoxService.Alert("Save Safety and Security Declaration", "An unexpected error occurred",
                                          "An unexpected error occurred when trying to save a Safety and Security declaration. If this problem persists, please contact the CYRETIX Helpdesk",
                                          DialogIcon.Error);
                return false;
            }

            
            // Cleared only after the service call succeeded, so every failure above leaves the
            // declaration marked as changed.
            m_ViewObject.IsDirty = false;
            return true;
        }

        /// <summary>
        /// Runs the entity's own commit-level validation. With no errors it passes straight away;
        /// otherwise the errors go to the validation dialog service, and its return value decides
        /// whether the save continues.
        /// </summary>
        private bool ValidateInput()
        {
            var validationResults =
                m_ViewObject.WrappedEntity.Validate(SetDeclarationValidationContext())
                    .Select(
                        validationError =>
                        new FailedValidationResult {ErrorMessage = validationError.ErrorMessage, ErrorType = FailedValidationType.Error})
                    .Cast<IFailedValidationResult>()
                    .ToList();

            return
                !validationResults.Any() || m_ValidationDialogService.CheckAndNotify(validationResults);
        }

        /// <summary>
        /// Builds the context used by ValidateInput: commit-type validation up to error level. It
        /// returns a new context on each call and stores nothing.
        /// </summary>
        private static ValidationContext SetDeclarationValidationContext()
        {
            return new ValidationContext
                       {
                           ValidationLevel = ValidationLevel.Error, 
                           ValidationMode = ValidationMode.UpToSpecifiedLevel, 
                           ValidationType = ValidationType.Commit
                       };
        }

        /// <summary>
        /// Turns each string in the fault detail into an error result and shows them together.
        /// actionCausedError is the verb placed into the dialog text; for example, save formats to
        /// Cannot save (S&amp;&amp;SGB) declaration.
        /// </summary>
        private void DisplayValidationErrors(FaultException<SafetyAndSecurityDeclarationValidationFault> ex, string actionCausedError)
        {
            var validationResults = ex.Detail.ValidationErrors
                                      .Select(validationResult => new FailedValidationResult
                                                                      {
                                                                          ErrorMessage = validationResult,
                                                                          ErrorType = FailedValidationType.Error
                                                                      })
                                      .Cast<IFailedValidationResult>()
                                      .ToList();

            m_ValidationDialogService.CheckAndNotify(validationResults, "(S&SGB) Declaration Validation", String.Format("Cannot {0} (S&&SGB) declaration", actionCausedError));
        }

        /// <summary>
        /// Send flow. For a declaration that already has a movement reference number, sending means
        /// amending, so the amend action is checked through the authorisation service and a false
        /// result returns here. DoSave then handles validation and, when there are changes, the
        /// amendment itself. A plain transmit through the message processing service happens only
        /// when there is still no MRN. Success clears IsDirty and closes the editor.
        /// </summary>
        private void SendCommandHandler(object obj)
        {
            if (!String.IsNullOrEmpty(m_ViewObject.MovementReferenceNumber))
            {
                if (m_AuthorisationService.IsAuthorised("action://safetyandsecurity/declaration/amend", null) == false)
                {
                    return;
                }
            }

            // Set before the checks, so a save prompted while closing takes the sending branch;
            // HostClosing clears it when the editor closes.
            m_Sending = true;

            if (!View.Validate())
            {
                return;
            }

            m_ViewObject.RemoveBlankRows();

            if (! DoSave(m_Sending))
            {
                return;
            }

            // A declaration with an MRN was handled by the amendment path inside DoSave when it
            // had changes, so only a declaration without an MRN is transmitted here.
            if (String.IsNullOrEmpty(m_ViewObject.MovementReferenceNumber))
            {
                if (!TransmitDeclaration())
                {
                    return;
                }
            }

            m_ViewObject.IsDirty = false;
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        /// <summary>
        /// Gate for sending and amending. A declaration with no status yet may be sent. The
        /// do-not-load status blocks with its own message. Any other status is looked up by code: a
        /// found row with CanSend false blocks, and a missing row lets the send through.
        /// </summary>
        private bool CanSendDeclaration()
        {
            if (!m_ViewObject.WrappedEntity.StatusCode.HasValue)
            {
                return true;
            }

            if (m_ViewObject.WrappedEntity.StatusCode.Value == SafetyAndSecurityDeclarationStatus.DoNotLoad)
            {
                m_MessageBoxService.Alert("Declaration Amendment",
                                          "Status prevents amending the declaration data.",
                                          "The declaration has received the do not load status, no amendments are allowed for this declaration.");
                return false;
            }

            // The lookup result is null when no row matches, and that case falls through to true.
            var statusLookup = m_LookupService.GetSingleLookup<ISafetyAndSecurityDeclarationStatusLookup>("Code = {0}",
                                                                                                            m_ViewObject.WrappedEntity.StatusCode.Value);

            if (statusLookup != null && !statusLookup.CanSend)
            {
                m_MessageBoxService.Alert("Unable to send",
                                          "Status prohibits declaration transmission", "");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks the status gate again, then asks the message processing service to send the
        /// declaration by local reference number. It relies on the record that DoSave stored
        /// earlier in SendCommandHandler. Validation faults are shown with the verb send, and other
        /// exceptions are logged and alerted. Success clears both the sending flag and IsDirty.
        /// </summary>
        private bool TransmitDeclaration()
        {
            if (!CanSendDeclaration())
            {
                return false;
            }

            try
            {
                Logger.Debug(x => x.Message("About to invoke the CDS Message Processing service to Send Safety And Security Declaration with Local Reference Number: [{0}]", m_ViewObject.LocalReferenceNumber));
                CdsMessageProcessingServiceClient.SendSafetyAndSecurityDeclaration(m_ViewObject.LocalReferenceNumber);
            }
            catch (FaultException<SafetyAndSecurityDeclarationValidationFault> ex)
            {
                DisplayValidationErrors(ex, "send");
                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when sending an Safety and Security Declaration").Exception(ex));
                m_MessageBoxService.Alert("Send Safety and Security Declaration", "An unexpected error occurred",
                                          "An unexpected error occurred when trying to Send a Safety and Security declaration. If this problem persists, please contact the CYRETIX Helpdesk",
                                          DialogIcon.Error);
                return false;
            }

            m_Sending = false;
            m_ViewObject.IsDirty = false;

            return true;
        }

        /// <summary>
        /// Amends a declaration that has an MRN; DoSave reaches this when the view object is dirty.
        /// The do-not-load check here runs before CanSendDeclaration, which repeats it. When not
        /// sending, as on Save or the closing prompt, the user is asked to confirm transmitting the
        /// amendment. Declining returns false, which keeps a closing editor open. The amend rule
        /// set is then checked and the sanitised entity passed to the amend call.
        /// </summary>
        private bool HandleDeclarationAmendment(bool sending)
        {
            // Guard for a missing MRN; DoSave calls this only when one is set.
            if (string.IsNullOrEmpty(m_ViewObject.MovementReferenceNumber))
            {
                return false;
            }

            if (m_ViewObject.WrappedEntity.StatusCode.HasValue)
            {
                if (m_ViewObject.WrappedEntity.StatusCode.Value == SafetyAndSecurityDeclarationStatus.DoNotLoad)
                {
                    m_MessageBoxService.Alert("Declaration Amendment",
                                          "Status prevents amending the declaration data.",
                                          "The declaration has received the do not load status, no amendments are allowed for this declaration.");
                    return false;
                }
            }

            if (!CanSendDeclaration())
            {
                return false;
            }

            if (!sending)
            {
                if (!DoesUserWantToSendAmendment())
                {
                    return false;
                }
            }
            
            ISafetyAndSecurityDeclaration wrappedDomainObject;
            try
            {
                // The rule check and sanitising sit inside the try, so exceptions from them also
                // reach the generic catch below.
                if (!ValidateAndPublishShowSafetyAndSecurityDeclarationValidationResultsEvent("AmendSafetyAndSecurityDeclaration"))
                {
                    return false;
                }

                wrappedDomainObject = GetSanitisedWrappedDomainObject(isValidating: false);

                Logger.Debug(x => x.Message("About to invoke the CDS declaration service to Send Amended Safety And Security Declaration with Local Reference Number: [{0}]", m_ViewObject.LocalReferenceNumber));
                CdsDeclarationServiceClient.AmendSafetyAndSecurityDeclaration(wrappedDomainObject);
            }
            catch (FaultException<SafetyAndSecurityDeclarationValidationFault> ex)
            {
                DisplayValidationErrors(ex, "amend");
                return false;
            }
            catch (FaultException<SafetyAndSecurityDeclarationStateDoesNotAllowSendFault> ex)
            {
                // The state fault is turned into a single error entry whose text is the exception
                // message.
                var validationResults = new List<IFailedValidationResult>
                                            {
                                                new FailedValidationResult
                                                    {
                                                        ErrorType = FailedValidationType.Error,
                                                        ErrorMessage = ex.Message
                                                    }
                                            };
                m_ValidationDialogService.CheckAndNotify(validationResults, "(S&SGB) Declaration Validation", "Cannot amend (S&&SGB) declaration");
                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when sending an amendment for a Safety and Security Declaration").Exception(ex));
                m_MessageBoxService.Alert("Amend Safety and Security Declaration", "An unexpected error occurred",
                                          "An unexpected error occurred when trying to send an amendment for a Safety and Security declaration. If this problem persists, please contact the CYRETIX Helpdesk",
                                          DialogIcon.Error);
                return false;
            }
            

            // Amendment submitted, so the view object is treated as unchanged.
            m_ViewObject.IsDirty = false;
            return true;
        }

        /// <summary>
        /// Opens the errors view only when the newest message is one of the error message types.
        /// Otherwise, including for a declaration never saved, an alert says there are no errors to
        /// show.
        /// </summary>
        private void ShowErrorsCommandHandler(object obj)
        {
            Guid messageErrorMessageId = GetErrorMessageId(m_ViewObject.WrappedEntity);

            if (messageErrorMessageId == Guid.Empty)
            {
                NoErrorsToDisplayAlert();
                return;
            }

            m_EventAggregator.GetEvent<ShowSafetyAndSecurityErrorsEvent>().Publish(new ShowSafetyAndSecurityErrorsEventPayload
            {
                LocalReferenceNumber = m_ViewObject.LocalReferenceNumber,
                MessageId = messageErrorMessageId
            });
        }

        /// <summary>
        /// Reports need a stored declaration, so a new one is first saved without sending, and a
        /// failed save aborts. An existing declaration is used as it is, even with unsaved changes.
        /// </summary>
        private void DisplayReportsCommandHandler(object obj)
        {
            if (m_ViewObject.WrappedEntity.Id == Guid.Empty)
            {
                bool result = DoSave(sending: false);

                if (!result)
                {
                    return;
                }
            }

            // Derived from the wrapped entity, which has an Id after the save above.
            IEntityIdentifier entityIdentifier =
                m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.WrappedEntity);

            m_EventAggregator.GetEvent<ShowSafetyAndSecurityDeclarationReportDialogEvent>().Publish(
                new ShowSafetyAndSecurityDeclarationReportDialogEventPayload
                {
                    SafetyAndSecurityIdentifier = entityIdentifier,
                    LocalReferenceNumber = m_ViewObject.LocalReferenceNumber,
                    TraderReference = m_ViewObject.TraderReference
                });
        }

        private void NoErrorsToDisplayAlert()
        {
            m_MessageBoxService.Alert(Resources.EnsDeclarationErrorsViewCaption,
                                      Resources.EnsDeclarationHasNoErrorsInstructions,
                                      Resources.EnsDeclarationHasNoErrorsMessage);
        }

        /// <summary>
        /// Returns Guid.Empty for a new declaration, for one without message summaries, or when the
        /// newest summary by MessageStatusDateTime is not an error type. For example, if an error
        /// response is followed by a later non-error message, the later message is newest and Empty
        /// is returned, so the older error is not offered.
        /// </summary>
        private Guid GetErrorMessageId(ISafetyAndSecurityDeclaration viewObjectWrappedEntity)
        {
            if (viewObjectWrappedEntity.Id == Guid.Empty)
            {
                return Guid.Empty;
            }

            ISafetyAndSecurityMessageSummary messageSummary = viewObjectWrappedEntity.MessageSummary?.OrderByDescending(x => x.MessageStatusDateTime)
                                                                                       .FirstOrDefault();

            if (messageSummary == null || !m_ErrorMessageTypes.Contains(messageSummary.MessageName))
            {
                return Guid.Empty;
            }

            return messageSummary.MessageId;
        }

        #region Interface methods

        /// <summary>
        /// Delete rules. A never-saved declaration is discarded locally after confirmation: the
        /// deleting flag is set and the view is closed. A saved declaration cannot be deleted once
        /// it has an MRN, or when its status row has CanDelete false. Otherwise, confirmation
        /// publishes a delete request by local reference number, and this editor closes only when a
        /// matching deleted event reaches SafetyAndSecurityDeclarationDeletedEventHandler.
        /// </summary>
        private void DeleteCommandHandler(object obj)
        {
            if (m_ViewObject.WrappedEntity.Id == Guid.Empty)
            {
                if (m_MessageBoxService.PromptDelete("this declaration") == PromptDeleteResult.Yes)
                {
                    m_Deleting = true;
                    m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(m_ViewObject.MovementReferenceNumber))
                {
                    m_MessageBoxService.Alert(Resources.SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToMrnSetCaption,
                                            Resources.SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToMrnSetMessage,
                                            Resources.SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToMrnSetDetail);
                    return;
                }

                // A missing status row does not block deletion.
                var statusLookup =
                    m_LookupService.GetSingleLookup<ISafetyAndSecurityDeclarationStatusLookup>("Code = {0}",
                                                                                               m_ViewObject.WrappedEntity
                                                                                                   .StatusCode);
                if (statusLookup != null && !statusLookup.CanDelete)
                {
                    m_MessageBoxService.Alert(Resources.SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToStatusCaption,
                                              Resources.SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToStatusMessage,
                                              Resources.SafetyAndSecurityDeclarationEditorHostPresenterCannotDeleteDueToStatusDetail);
                    return;
                }

                if (m_MessageBoxService.PromptDelete("this declaration") == PromptDeleteResult.Yes)
                {
                    // The view stays open here; closing waits for the deleted event carrying this
                    // local reference number.
                    m_EventAggregator.GetEvent<DeleteSafetyAndSecurityDeclarationEvent>().Publish(m_ViewObject.LocalReferenceNumber);
                }
            }
        }

        /// <summary>
        /// Starts building a new declaration from the given source entities and stores the same
        /// call as the retry action, so Retry rebuilds from the same identifiers.
        /// </summary>
        public void Create(IList<IEntityIdentifier> objectsToCreateFrom)
        {
            m_RetryCommandAction = () => CreateDeclarationAsync(objectsToCreateFrom);

            CreateDeclarationAsync(objectsToCreateFrom);
        }

        /// <summary>
        /// Runs the builder service call and the view-object construction on a background worker,
        /// then applies the result in the completion callback. View.IsBusy is raised before the
        /// worker starts and lowered on success, while failures go to ShowErrorView instead.
        /// </summary>
        private void CreateDeclarationAsync(IList<IEntityIdentifier> objectsToCreateFrom)
        {
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker((obj, e) =>
            {
                CdsDeclarationBuilderContracts.BuildSafetyAndSecurityDeclarationResult buildResult =
                    CdsDeclarationBuilderServiceClient.BuildSafetyAndSecurityDeclaration(objectsToCreateFrom);
                // Kept for the first save, where it is passed to the create call.
                m_AssociatedCdsDeclarationIdentifier = buildResult.AssociatedCdsDeclarationIdentifier;

                ISafetyAndSecurityDeclaration declaration = buildResult.SafetyAndSecurityDeclaration;
                IEntityIdentifier associatedJobIdentifier = buildResult.AssociatedJobIdentifier;

                // When the builder reports an owning job, that identifier becomes the
                // declaration's parent; the cast relies on the identifier object also being an
                // ISequoiaEntity.
                if (associatedJobIdentifier != null)
                {
                    ((ISequoiaEntity)declaration).Parent = (ISequoiaEntity)associatedJobIdentifier;
                }

                SafetyAndSecurityDeclarationViewObject viewObject =
                    m_UnityContainer.Resolve<ISafetyAndSecurityDeclarationViewObjectBuilder>().BuildViewObject(declaration);

                e.Result = viewObject;
            }, (obj, e) =>
            {
                try
                {
                    if (e.Error != null)
                    {
                        Logger.Error(x => x.Message("An unexpected exception occurred when setting up the CdsDeclarationEditorHostView").Exception(e.Error));
                        ShowErrorView("Creating");
                    }
                    else
                    {
                        // The view object is stored before the sub-presenters and binding source
                        // are set up, because SetupSubordinatePresenters reads m_ViewObject.
                        m_ViewObject = (SafetyAndSecurityDeclarationViewObject)e.Result;
                        SetupSubordinatePresenters();
                        View.SetBindingSource(m_ViewObject);

                        // A freshly built declaration is marked dirty so that Save actually
                        // creates it, since DoSave returns early for clean view objects, and so
                        // that closing prompts to save.
                        m_ViewObject.IsDirty = true;

                        View.IsBusy = false;
                    }
                }
                catch (Exception ex)
                {
                    // Catches exceptions thrown while wiring up the view; e.Error covers only the
                    // background part.
                    Logger.Error(x => x.Message("An unexpected exception occurred when setting up the CdsDeclarationEditorHostView").Exception(ex));
                    ShowErrorView("Creating");
                }
            });
            View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Loads an existing declaration by local reference number on a background worker and
        /// stores a retry action that repeats the whole Open.
        /// </summary>
        public void Open(string localReferenceNumber)
        {
            m_RetryCommandAction = () => Open(localReferenceNumber);

            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker((obj, e) =>
            {
                // Runs on the worker, so the declaration service client and the lookup service are
                // called off the calling thread.
                ISafetyAndSecurityDeclaration declaration = CdsDeclarationServiceClient.GetSafetyAndSecurityDeclaration(localReferenceNumber);

                SafetyAndSecurityDeclarationViewObject viewObject = m_UnityContainer.Resolve<ISafetyAndSecurityDeclarationViewObjectBuilder>()
                                                                                    .BuildViewObject(declaration);

                // Lookup ens declaration status

                if (declaration.StatusCode.HasValue)
                {
                    // The shown status is the lookup description followed by the status time in
                    // the general short format of the worker thread's culture. Either part may be
                    // empty: with no lookup row and no status time, the result is a single space.
                    string description = m_LookupService.GetSingleLookup<ISafetyAndSecurityDeclarationStatusLookup>("Code = {0}", declaration.StatusCode.Value)?.Description;
                    string dateTime = declaration.StatusDateTime.HasValue ? declaration.StatusDateTime.Value.ToString("g") : "";
                    viewObject.StatusDescription = $"{description} {dateTime}";
                }

                e.Result = viewObject;
            }, (obj, e) =>
            {
                try
                {
                    if (e.Error != null)
                    {
                        Logger.Error(x => x.Message("An unexpected exception occurred when setting up the CdsDeclarationEditorHostView").Exception(e.Error));
                        ShowErrorView("Opening");
                    }
                    else
                    {
                        m_ViewObject = (SafetyAndSecurityDeclarationViewObject)e.Result;
                        SetupSubordinatePresenters();
                        View.SetBindingSource(m_ViewObject);
                        // Loaded data counts as unchanged, so closing without edits does not
                        // prompt.
                        m_ViewObject.IsDirty = false;

                        View.IsBusy = false;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(x => x.Message("An unexpected exception occurred when setting up the CdsDeclarationEditorHostView").Exception(ex));
                    ShowErrorView("Opening");
                }
            });
            View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        #endregion

        
        /// <summary>
        /// Resolves fresh header and item presenters from the container, points both at the same
        /// view object and places their views in the host. It is called after each successful load.
        /// </summary>
        private void SetupSubordinatePresenters()
        {
            m_HeaderPresenter = m_UnityContainer.Resolve<ISafetyAndSecurityDeclarationHeaderPresenter>();
            m_HeaderPresenter.SetupPresenter(m_ViewObject);
            View.SetHeaderPage(m_HeaderPresenter.View);

            m_ItemPresenter = m_UnityContainer.Resolve<ISafetyAndSecurityDeclarationItemPresenter>();
            m_ItemPresenter.SetupPresenter(m_ViewObject);
            View.SetItemPage(m_ItemPresenter.View);
        }

        /// <summary>
        /// Shows the failure view, with an activity name and a message built by inserting the
        /// action word, Creating or Opening, into resource formats.
        /// </summary>
        private void ShowErrorView(string action)
        {
            View.ShowError("810030", String.Format(Resources.SafetyAndSecurityDeclarationEditorHostPresenterFailedActivityName, action), String.Format(Resources.SafetyAndSecurityDeclarationEditorHostPresenterFailedMessage, action), "Retry");
        }

        /// <summary>
        /// Called before the host closes. A loaded, changed declaration that is not being deleted
        /// triggers the save prompt, which may set cancel to keep the editor open. The sending flag
        /// is then cleared and the related-view close events are published whatever cancel ends up
        /// as. Both publishes use null-conditional access because the declaration may never have
        /// loaded.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (m_ViewObject != null && m_ViewObject.IsDirty && m_Deleting == false)
            {
                PromptUserToSaveAndProcess(out cancel);
            }
            m_Sending = false;
            
            m_EventAggregator.GetEvent<CloseSafetyAndSecurityRelatedViewEvent>().Publish(GetCloseRelatedEntitiesViewPayload());

            m_EventAggregator.GetEvent<CloseRelatedViewEvent>().Publish(new CloseRelatedViewEventPayload { UniquieReference = m_ViewObject?.LocalReferenceNumber });
        }

        /// <summary>
        /// Tears down the sub-presenters, which exist only after a successful load, and drops the
        /// deleted-event subscription.
        /// </summary>
        public void HostClosed()
        {
            m_HeaderPresenter?.TearDown();
            m_ItemPresenter?.TearDown();
            UnsubscribeEvents();
        }

        /// <summary>
        /// No closes without saving, Cancel keeps the editor open, and any other answer saves
        /// through DoSave with the current sending flag. A failed save keeps the editor open and
        /// clears the sending flag.
        /// </summary>
        private void PromptUserToSaveAndProcess(out bool cancel)
        {
            PromptSaveResult result = m_MessageBoxService.PromptSave();

            if (result == PromptSaveResult.No)
            {
                cancel = false;
                return;
            }
            else if (result == PromptSaveResult.Cancel)
            {
                cancel = true;
                return;
            }

            bool saved = DoSave(m_Sending);

            if (!saved)
            {
                cancel = true;
                m_Sending = false;
                return;
            }

            cancel = false;
        }

        /// <summary>
        /// Asks through a two-button custom dialog whose buttons carry result codes 200 for Yes and
        /// 400 for No. Only 200 counts as consent, so any other result declines.
        /// </summary>
        private bool DoesUserWantToSendAmendment()
        {
            var config = new CustomDialogConfig
            {
                WindowTitle = "Declaration Accepted",
                MainInstruction = "Transmit amendment to QUASALIX?",
                MessageText = "Data cannot be changed on an accepted declaration without informing QUASALIX of the changes. Please confirm you want to send a declaration amendment.",
                Buttons = new[]
                              {
                                  new CustomDialogButton(200, "Yes"),
                                  new CustomDialogButton(400, "No")
                              },
            };

            return m_MessageBoxService.PromptCustom(config) == 200;
        }

        /// <summary>
        /// Payload for closing the views related to this declaration, keyed by the wrapped entity's
        /// local reference number; it stays null-safe when nothing was loaded.
        /// </summary>
        private CloseSafetyAndSecurityRelatedViewEventPayload GetCloseRelatedEntitiesViewPayload()
        {
            return new CloseSafetyAndSecurityRelatedViewEventPayload
            {
                LocalReferenceNumber = m_ViewObject?.WrappedEntity?.LocalReferenceNumber,
                ParentFormTypeEnum = ParentFormType.SafetyAndSecurityDeclaration
            };
        }

        /// <summary>
        /// Command properties are assigned in CreateCommands, called from the constructor.
        /// </summary>
        public ICommand SaveCommand { get; private set; }
        public ICommand SendCommand { get; private set; }
        public ICommand ShowErrorsCommand { get; private set; }
        public ICommand DebugLoadCommand { get; private set; }
        public ICommand DeleteCommand { get; private set; }
        /// <summary>
        /// Assigned in the constructor and used for binding, busy state, validation and closing.
        /// </summary>
        public ISafetyAndSecurityDeclarationEditorHostView View { get; }

        public ICommand ValidateDeclarationCommand { get; private set; }

        public ICommand RetryCommand { get; private set; }
        public ICommand DisplayReportsCommand { get; set; }

        /// <summary>
        /// Gets the sanitisers from the factory and, when isValidating is true, keeps only those
        /// flagged for validation. It then applies them in ascending Priority order to the live
        /// view object; OrderBy is stable, so equal priorities keep the factory's order. The result
        /// is m_ViewObject.WrappedEntity, so DoSave and IsDeclarationValid both pass on what the
        /// sanitisers changed.
        /// </summary>
        private ISafetyAndSecurityDeclaration GetSanitisedWrappedDomainObject(bool isValidating)
        {
            IList<ISafetyAndSecurityDeclarationSanitiser> safetyAndSecurityDeclarationSanitisers = m_DeclarationSanitiserFactory.GetDeclarationSanitisers();

            if (isValidating)
            {
                safetyAndSecurityDeclarationSanitisers =
                    safetyAndSecurityDeclarationSanitisers.Where(x => x.ExecuteSanitiserWhenValidating)
                                                          .ToList();
            }

            foreach (ISafetyAndSecurityDeclarationSanitiser sanitiser in safetyAndSecurityDeclarationSanitisers.OrderBy(x => x.Priority))
            {
                sanitiser.Sanitise(m_ViewObject);
            }

            return m_ViewObject.WrappedEntity;
        }
    }
}
