/*
 * Routes the declaration list's actions (double-click, open, new, delete, copy, copy to template,
 * reports and manual clearance) from whatever the list passes as a selection to either the regular
 * declaration path or the CDS path. Most internal entry handlers first normalise the argument with
 * GetDeclarationViewObject into a wrapper. When the wrapper has no CDS id, they execute a delegate
 * command built in CreateCommands, and that command's private handler does the work; otherwise
 * they fetch or address the CDS declaration and publish an event or show an alert. Open,
 * double-click, delete and copy check for an offline import declaration before any of that. State
 * shared across calls is the set of command properties, the IsFsdDeclaration flag that rebuilds
 * the new-declaration command, and a CDS service client created on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Omu.ValueInjecter;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Customs.UK.Controllers;
using CYRETIX.Sequoia.Client.Customs.UK.C21Editor;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationCloning;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor;
using CYRETIX.Sequoia.Client.Customs.UK.Events;
using CYRETIX.Sequoia.Client.Customs.UK.OleEditor;
using CYRETIX.Sequoia.Client.Customs.UK.Printing;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage
{
    /// <summary>
    /// Each action has two methods: an internal ...CommandHandler entry point taking a loosely
    /// typed argument, and a Private...CommandHandler body that the entry point reaches through the
    /// matching command's Execute.
    /// </summary>
    internal class DeclarationCommandHandlers
    {
        private readonly IUnityContainer m_Container;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IRegionManager m_RegionManager;
        private readonly IPersistenceController m_PersistenceController;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        private readonly IAuthorisationService m_AuthorisationService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IDeclarationServiceClient m_DeclarationServiceClient;
        private readonly IEventPublicationService m_EventPublicationService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Not readonly because it stays null until the CdsDeclarationServiceClient property first
        /// reads it and fills it.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        /// <summary>
        /// Read only by GetCdsDeclarationFromId, which logs a failed lookup here before rethrowing.
        /// </summary>
        private ILoggingService m_Logger = new LoggerFactory().GetLoggingService(typeof(BackgroundEntityValidator));

        /// <summary>
        /// Each command property is assigned in CreateCommands; NewDeclarationCommand is also
        /// reassigned whenever IsFsdDeclaration is set.
        /// </summary>
        private ICommand DoubleClickCommand { get; set; }

        private ICommand NewDeclarationCommand { get; set; }

        private ICommand CopyDeclarationCommand { get; set; }

        private ICommand OpenDeclarationCommand { get; set; }

        private ICommand DeleteDeclarationCommand { get; set; }

        private ICommand CopyToTemplateCommand { get; set; }

        private ICommand ManualClearanceCommand { get; set; }

        private ICommand ReportsCommand { get; set; }

        /// <summary>
        /// Read at call time by the new, copy and manual clearance paths, so changing it affects
        /// the next action without rebuilding anything else.
        /// </summary>
        private bool m_IsFsdDeclaration;

        public bool IsFsdDeclaration
        {
            get { return m_IsFsdDeclaration; }
            set
            {
                // The flag is stored before the rebuild because CreateNewDeclarationCommand reads
                // IsFsdDeclaration to choose the action address. Setting the same value again
                // still builds a fresh command.
                m_IsFsdDeclaration = value;
                NewDeclarationCommand = CreateNewDeclarationCommand();
            }
        }

        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            // The factory is asked once; later reads return the same client. The field is assigned
            // inside the expression, so the first call both stores and returns it.
            get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
        }
        
        public DeclarationCommandHandlers(IUnityContainer container, 
            IEventAggregator eventAggregator, 
            IRegionManager regionManager, 
            IPersistenceController persistenceController, 
            IMessageBoxService messageBoxService, 
            IDelegateCommandFactory delegateCommandFactory, 
            IAuthorisationService authorisationService, 
            IEventPublicationService eventPublicationService, 
            IServiceClientFactory serviceClientFactory)
        {
            m_Container = container;
            m_EventAggregator = eventAggregator;
            m_RegionManager = regionManager;
            m_PersistenceController = persistenceController;
            m_MessageBoxService = messageBoxService;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_AuthorisationService = authorisationService;
            // These two come from the container rather than from parameters, so their
            // registrations must already exist when this constructor runs.
            m_DomainEntitiesProvider = container.Resolve<IDomainEntitiesProvider>();
            m_DeclarationServiceClient = container.Resolve<IDeclarationServiceClient>();
            m_EventPublicationService = eventPublicationService;
            m_ServiceClientFactory = serviceClientFactory;

            // Runs last because it needs m_DelegateCommandFactory. IsFsdDeclaration is still false
            // here, so NewDeclarationCommand starts with the non-FSD address until the setter is
            // used.
            CreateCommands();
        }

        private void CreateCommands()
        {
            // Double-click and open share one action address and both bodies end in
            // OpenDeclaration; only the entry method differs.
            DoubleClickCommand = m_DelegateCommandFactory.CreateDelegateCommand<IDeclarationViewObject>(PrivateDoubleClickCommandHandler, "action://declaration/uk/openDeclaration");
            NewDeclarationCommand = CreateNewDeclarationCommand();
            OpenDeclarationCommand = m_DelegateCommandFactory.CreateDelegateCommand<IDeclarationViewObject>(PrivateOpenDeclarationCommandHandler, "action://declaration/uk/openDeclaration");
            DeleteDeclarationCommand = m_DelegateCommandFactory.CreateDelegateCommand<IDeclarationViewObject>(PrivateDeleteDeclarationCommandHandler, "action://declaration/uk/delete");
            // Typed as List<object> because CopyDeclarationCommandHandler passes a one-element
            // list, which is handed on unchanged to CloneDeclarationController.CopyAndEdit.
            CopyDeclarationCommand = m_DelegateCommandFactory.CreateDelegateCommand<List<object>>(PrivateCopyDeclarationCommandHandler, "action://declaration/uk/copy");
            CopyToTemplateCommand = m_DelegateCommandFactory.CreateDelegateCommand<IDeclarationViewObject>(PrivateCopyToTemplateCommandHandler, "action://declaration/uk/copyTemplate");
            // These two use the overload with no action address, unlike the other commands.
            ReportsCommand = m_DelegateCommandFactory.CreateDelegateCommand<IDeclarationViewObject>(PrivateReportsCommandHandler);
            ManualClearanceCommand = m_DelegateCommandFactory.CreateDelegateCommand<IDeclarationViewObject>(PrivateManualClearanceCommandHandler);
        }

        private ICommand CreateNewDeclarationCommand()
        {
            // With IsFsdDeclaration true the address is the cfsp/fsd create one, otherwise the
            // create-declaration dialog one. The handler is the same either way and picks its
            // event from the flag again when it runs.
            return m_DelegateCommandFactory.CreateDelegateCommand<object>(PrivateNewDeclarationCommandHandler, IsFsdDeclaration ? "action://cfsp/fsd/create" : "action://declaration/uk/createDeclarationDialog");
        }
        
        /// <summary>
        /// Attempts to get a declaration view object from the given argument
        /// which can be 
        /// - an IDeclarationViewObject, 
        /// - a IList or IEnumerable of IDeclarationViewObject, 
        /// - or a wpf.DeclarationSearch object (or a collection of them)
        /// </summary>
        /// <param name="argument">an IDeclarationViewObject or an object holding one</param>
        /// <returns>a wrapper containing the IDeclarationViewObject (and optionally, the CdsDeclarationId when the declaration is a CDS declaation)</returns>
        private DeclarationViewObjectWrapper GetDeclarationViewObject(object argument)
        {
            // Single objects are tested first. A DeclarationSearch whose CdsDeclarationID is
            // neither null nor Guid.Empty carries that id and its DeclarationType into the
            // wrapper. Any other single view object gets a null id, which every caller reads as
            // the regular, non-CDS path.
            if (argument is IDeclarationViewObject)
            {
                var declarationSearch = argument as DeclarationSearch;
                if (declarationSearch != null && 
                    (declarationSearch.CdsDeclarationID != null && declarationSearch.CdsDeclarationID != Guid.Empty))
                {
                    return new DeclarationViewObjectWrapper(declarationSearch, declarationSearch.CdsDeclarationID, declarationSearch.DeclarationType);
                }
                return new DeclarationViewObjectWrapper((IDeclarationViewObject)argument, null);
            }
            
            // Wrapping through MakeViewObject attaches m_PersistenceController, so the later
            // GetDeclarationFromViewObject call has what the wrapper needs.
            var declarationList = argument as DeclarationListViewObject;
            if (declarationList != null)
            {
                return new DeclarationViewObjectWrapper(MakeViewObject(declarationList), null);
            }

            // Any non-null search list ends the method here. Exactly one item yields a wrapper,
            // and any other count returns null without trying later branches. For example, two
            // selected search rows give null, and the caller silently does nothing.
            var declarationSearchList = GetDeclarationsSearchList(argument);
            if (declarationSearchList != null)
            {
                if (declarationSearchList.Count == 1)
                {
                    var declarationSearch = declarationSearchList.First();
                    if (declarationSearch.CdsDeclarationID != null &&
                        declarationSearch.CdsDeclarationID != Guid.Empty)
                    {
                        return new DeclarationViewObjectWrapper(declarationSearch, declarationSearch.CdsDeclarationID, declarationSearch.DeclarationType);
                    }
                    return new DeclarationViewObjectWrapper(declarationSearch, null);    
                }
                return null;
            }

            // IEnumerable<T> is covariant, so sequences of any reference type also pass this test.
            // A single IDeclarationViewObject wins over a single IDeclarationListItem; if neither
            // count is one, control falls through to the typed checks below.
            if (argument is IEnumerable<object>)
            {
                // The sequence is enumerated up to twice, once per OfType filter.
                var declarationViewObjectList = ((IEnumerable<object>)argument).OfType<IDeclarationViewObject>().ToList();

                if (declarationViewObjectList.Count == 1)
                {
                    return new DeclarationViewObjectWrapper(declarationViewObjectList.First(), null);
                }

                var declarationListItemList = ((IEnumerable<object>)argument).OfType<IDeclarationListItem>().ToList();

                if (declarationListItemList.Count == 1)
                {
                    return new DeclarationViewObjectWrapper(MakeViewObject(declarationListItemList.First()), null);
                }
            }

            // Reached only when the loose checks above did not find exactly one usable item;
            // anything other than exactly one element returns null.
            if (argument is IEnumerable<ListDeclarationViewObject>)
            {
                var localList = ((IEnumerable<ListDeclarationViewObject>)argument).ToList();

                if (localList.Count != 1)
                {
                    return null;
                }

                return new DeclarationViewObjectWrapper(localList.First(), null);
            }

            // Same single-element rule, but the item is wrapped through MakeViewObject so it gets
            // the persistence controller.
            if (argument is IEnumerable<DeclarationListViewObject>)
            {
                var localList = ((IEnumerable<DeclarationListViewObject>)argument).ToList();

                if (localList.Count != 1)
                {
                    return null;
                }

                return new DeclarationViewObjectWrapper(MakeViewObject(localList.First()), null);
            }

            // Unrecognised arguments, including null, give null, which every caller treats as
            // nothing to act on.
            return null;
        }

        /// <summary>
        /// Returns null when the argument holds no DeclarationSearch, so GetDeclarationViewObject
        /// can go on to its other branches.
        /// </summary>
        private IList<DeclarationSearch> GetDeclarationsSearchList(object argument)
        {
            var enumerable = argument as IEnumerable<DeclarationSearch>;
            if (enumerable != null)
            {
                // A typed sequence is copied as is, even when empty. An empty selection therefore
                // returns an empty list rather than null, and the caller's count check then
                // returns null.
                return enumerable.ToList();
            }

            var list = argument as IList<object>;
            if (list != null)
            {
                // A mixed list is filtered; for example, a list holding one DeclarationSearch and
                // one string gives a one-item list.
                var newList = new List<DeclarationSearch>();

                foreach (var item in list)
                {
                    var declarationSearch = item as DeclarationSearch;
                    if (declarationSearch != null)
                    {
                        newList.Add(declarationSearch);
                    }
                }

                if (newList.Any())
                {
                    return newList;
                }
            }

            return null;
        }

        /// <summary>
        /// ValueInjecter's InjectFrom copies matching properties from the list item onto a new
        /// DeclarationListViewObject, which is then wrapped with the persistence controller.
        /// </summary>
        private IDeclarationViewObject MakeViewObject(IDeclarationListItem argument)
        {
            var declarationListObject = new DeclarationListViewObject();
            declarationListObject.InjectFrom(argument);
            return new DeclarationlistItemWrapper(declarationListObject, m_PersistenceController);
        }

        /// <summary>
        /// No copy is made here; the given object itself is wrapped.
        /// </summary>
        private IDeclarationViewObject MakeViewObject(DeclarationListViewObject first)
        {
            return new DeclarationlistItemWrapper(first, m_PersistenceController);
        }

        /// <summary>
        /// Reports true only for one offline search row, and in that case also loads the offline
        /// import declaration through the declaration service. The out value is null whenever false
        /// is returned.
        /// </summary>
        private bool TryGetOfflineImportDeclaration(object argument, 
            out IOfflineImportDeclaration oliDeclaration)
        {
            oliDeclaration = null;

            DeclarationSearch search = null;
            // From a sequence, exactly one DeclarationSearch must be present; zero or several
            // leave search null, and the method returns false.
            if (argument is IEnumerable<object>)
            {
                var arr = ((IEnumerable<object>)argument).OfType<DeclarationSearch>().ToArray();
                if (arr.Count() == 1)
                    search = arr.First();
            }
            else
            {
                search = argument as DeclarationSearch;
            }

            // A null IsOffline counts as online, so only an explicit true takes the offline path.
            if (search == null || search.IsOffline == null || !search.IsOffline.Value)
            {
                return false;
            }

            oliDeclaration = m_DeclarationServiceClient.GetOfflineImportDeclaration(search.DeclarationID, m_DomainEntitiesProvider);
            return true;
        }

        /// <summary>
        /// Steps run in a fixed order: offline import, then normalising the argument, then the
        /// regular command or the CDS open. An offline row never reaches the command.
        /// </summary>
        internal void DoubleClickCommandHandler(object argument)
        {
            IOfflineImportDeclaration oliDeclaration;
            if (TryGetOfflineImportDeclaration(argument, out oliDeclaration))
            {
                m_EventAggregator.GetEvent<OpenDeclarationEvent>().Publish(oliDeclaration);
                return;
            }

            var viewObjectWrapper = GetDeclarationViewObject(argument);
            if (viewObjectWrapper?.DeclarationViewObject == null)
            {
                return;
            }

            if (viewObjectWrapper.CdsDeclarationId == null)
            {
                // Reaches PrivateDoubleClickCommandHandler and from there OpenDeclaration.
                DoubleClickCommand.Execute(viewObjectWrapper.DeclarationViewObject);    
            }
            else
            {
                // open the cds declaration
                OpenCdsDeclaration(viewObjectWrapper);
            }
        }

        private void PrivateDoubleClickCommandHandler(IDeclarationViewObject declaration)
        {
            OpenDeclaration(declaration);
        }

        /// <summary>
        /// This command handler is used for the 'new declaration' action. However we can't 
        /// execute it via a command anymore because if there is no live cds context, the 
        /// wizard sometimes doesn't opens properly. So calling this method is the way to do
        /// the right thing. Additionally, if the 'cfsp' / 'fsd' service mode is 'On',
        /// then, we have to use the fsd new record wizard instead
        /// </summary>
        internal void NewDeclarationCommandHandler(object argument)
        {
            // Executes whichever command the last IsFsdDeclaration assignment produced, or the one
            // built in the constructor if the flag was never set.
            NewDeclarationCommand.Execute(argument);
        }

        private void PrivateNewDeclarationCommandHandler(object obj)
        {
            if (IsFsdDeclaration)
            {
                // The argument is passed on as IEnumerable<object>, so an argument that is not a
                // sequence is published as a null payload.
                m_EventAggregator.GetEvent<NewFsdDeclarationEvent>().Publish(obj as IEnumerable<object>);
            }
            else
            {
                m_EventAggregator.GetEvent<NewDeclarationEvent>().Publish(obj as IEnumerable<object>);    
            }
            
        }
        
        /// <summary>
        /// This command handler is used for the 'open declaration' action. But we can't use it 
        /// via a command handler, since if the context is not highlighted, then the open 
        /// declaration action is not authorised, so we handle this action via a handler 
        /// for double click for records and for open declaration action via a ribbon toggle button
        /// </summary>
        internal void OpenDeclarationCommandHandler(object argument)
        {
            // Same order as DoubleClickCommandHandler; only the command executed on the regular
            // path differs.
            IOfflineImportDeclaration oliDeclaration;
            if (TryGetOfflineImportDeclaration(argument, out oliDeclaration))
            {
                m_EventAggregator.GetEvent<OpenDeclarationEvent>().Publish(oliDeclaration);
                return;
            }

            var viewObjectWrapper = GetDeclarationViewObject(argument);
            if (viewObjectWrapper?.DeclarationViewObject == null)
            {
                return;
            }

            if (viewObjectWrapper.CdsDeclarationId == null)
            {
                OpenDeclarationCommand.Execute(viewObjectWrapper.DeclarationViewObject);
            }
            else
            {
                // open the cds declaration view
                OpenCdsDeclaration(viewObjectWrapper);
            }
        }
        
        private void OpenCdsDeclaration(DeclarationViewObjectWrapper viewObjectWrapper)
        {
            // Guards direct calls; both callers only reach here with an id already present.
            if (viewObjectWrapper.CdsDeclarationId == null)
            {
                return;
            }

            // The CDS view is opened by publishing an address-based event with an entity
            // identifier, not through the event aggregator used elsewhere.
            var cdsEventPayload = new OpenCdsDeclarationEventPayload();
            cdsEventPayload.DeclarationIdentifier =
                m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>((Guid)viewObjectWrapper.CdsDeclarationId);
            m_EventPublicationService.PublishEvent("event://cds/openDeclaration", cdsEventPayload);
        }

        private void PrivateOpenDeclarationCommandHandler(IDeclarationViewObject declarationToOpen)
        {
            OpenDeclaration(declarationToOpen);
        }

        internal void OpenDeclaration(IDeclarationViewObject declarationObjectToOpen)
        {
            var identifier = "view://declarationEditor/" + declarationObjectToOpen.DeclarationID;

            var region = m_RegionManager.Regions["region://childForms"];
            var view = region.GetView(identifier);
            // An editor that is already open is brought forward and not reloaded.
            if (view != null)
            {
                region.Activate(view);
                return;
            }

            // The declaration is loaded only when no view exists. A null business object ends the
            // method without opening anything.
            var declaration = declarationObjectToOpen.GetDeclarationFromViewObject();
            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration))
            {
                return;
            }
            else if (declaration.DeclarationType == DeclarationTypeDataRow.ICR(declaration.PersistenceManager) ||
                     declaration.DeclarationType == DeclarationTypeDataRow.ECR(declaration.PersistenceManager))
            {
                // ICR and ECR types share the C21 presenter, OLE has its own, and every other type
                // goes to the editor host. Each presenter is resolved fresh from the container for
                // every call.
                var presenter = m_Container.Resolve<IC21DeclarationPresenter>();
                if (presenter.OpenDeclaration(declaration))
                {
                    // The view is registered under the key only when the presenter reports a
                    // successful open, so a failed open leaves nothing behind for the region
                    // lookup to find.
                    region.Add(presenter.View, identifier);
                }
            }
            else if (declaration.DeclarationType == DeclarationTypeDataRow.OLE(declaration.PersistenceManager))
            {
                var presenter = m_Container.Resolve<IOleDeclarationPresenter>();
                if (presenter.OpenDeclaration(declaration))
                {
                    region.Add(presenter.View, identifier);
                }
            }
            else
            {
                var presenter = m_Container.Resolve<IDeclarationEditorHostPresenter>();
                if (presenter.OpenDeclaration(declaration))
                {
                    region.Add(presenter.View, identifier);
                }
            }
            
        }

        #region Delete command

        internal void DeleteDeclarationCommandHandler(object argument)
        {
            IOfflineImportDeclaration oliDeclaration;
            if (TryGetOfflineImportDeclaration(argument, out oliDeclaration))
            {
                // Offline imports skip the command and go straight to DeleteDeclaration with the
                // fetched import declaration.
                DeleteDeclaration(oliDeclaration);
                return;
            }

            var viewObjectWrapper = GetDeclarationViewObject(argument);
            if (viewObjectWrapper?.DeclarationViewObject == null)
            {
                return;
            }

            if (viewObjectWrapper.CdsDeclarationId == null)
            {
                DeleteDeclarationCommand.Execute(viewObjectWrapper.DeclarationViewObject);
            }
            else
            {
                // delete the cds declaration
                var declaration = GetCdsDeclarationFromId((Guid)viewObjectWrapper.CdsDeclarationId);
                if (m_AuthorisationService.IsAuthorised("action://declaration/cds/delete", declaration))
                {
                    // Only the identifier is published, not the fetched declaration; the
                    // declaration is fetched just to pass to the authorisation check.
                    m_EventAggregator.GetEvent<DeleteCdsDeclarationEvent>()
                        .Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>((Guid)viewObjectWrapper.CdsDeclarationId));
                }
            }
        }

        private void PrivateDeleteDeclarationCommandHandler(IDeclarationViewObject declaration)
        {
            DeleteDeclaration(declaration.GetDeclarationFromViewObject());
        }

        /// <summary>
        /// Takes object so that both offline import declarations and regular declarations share
        /// this path.
        /// </summary>
        private void DeleteDeclaration(object declarationToDelete)
        {
            // A fresh controller is resolved per delete and configured before DeleteDeclaration is
            // called, because the call uses these two settings.
            var deleteDeclarationController = m_Container.Resolve<IDeleteDeclarationController>();
            deleteDeclarationController.PersistenceController = m_PersistenceController;
            deleteDeclarationController.ImportEntities = true;
            deleteDeclarationController.DeleteDeclaration(declarationToDelete);
        }

        #endregion

        #region Copy Command

        /// <summary>
        /// This command handler is used for the CopyDeclaration Action but because the logic behind this action 
        /// has changed we have to deal with it differently, 
        /// as part of using the Copy action with the new declaration functionality we need to take a read only copy of 
        /// the declaration so we can apply each field to the check-in declaration after the user has selected the new declaration details.
        /// So calling this more complex method is the way to do the right thing.
        /// </summary>
        internal void CopyDeclarationCommandHandler(object argument)
        {
            // FSD mode refuses copying before the argument is even inspected.
            if (IsFsdDeclaration)
            {
                m_MessageBoxService.Alert(Resources.CopyDeclarationMessageCaption,
                    Resources.NotAllowedToCopyFsdDeclarationMessage,
                    Resources.NotAllowedToCopyFsdDeclarationExplanation,
                    DialogIcon.Information);
                return;
            }

            IOfflineImportDeclaration oliDeclaration;
            if (TryGetOfflineImportDeclaration(argument, out oliDeclaration))
            {
                m_MessageBoxService.Alert(Resources.CopyDeclarationMessageCaption,
                    Resources.UnableToCopyOfflineDeclarationMessage,
                    Resources.UnableToCopyOfflineDeclarationExplanation,
                    DialogIcon.Information);
                return;
            }

            var viewObjectWrapper = GetDeclarationViewObject(argument);
            if (viewObjectWrapper?.DeclarationViewObject == null)
            {
                return;
            }
            
            if (viewObjectWrapper.CdsDeclarationId == null)
            {
                // A regular declaration must load, and pass CheckCopyDeclarationAuthorisationImpl,
                // before the copy command runs; either failure returns silently here.
                var declaration = viewObjectWrapper.DeclarationViewObject?.GetDeclarationFromViewObject();

                if (declaration == null)
                {
                    return;
                }
                
                var copyAuthorisationService = m_Container.Resolve<CheckCopyDeclarationAuthorisationImpl>();
                if (!copyAuthorisationService.IsAuthorisedToCopyDeclaration(declaration))
                {
                    return;
                }
            
                // Wrapped in a one-element list to match the command's List<object> parameter.
                CopyDeclarationCommand.Execute(new List<object> { declaration });
            }
            else
            {
                // copy the cds declaration
                HandleCopyCdsDeclaration(viewObjectWrapper);
            }
            
            
        }

        /// <summary>
        /// This method will fire the event to start copying the cds declaration.
        /// Before doing this it will:
        /// Check if the declaration type is allowed to be copied,
        /// Check if the user has permission to create a declaration,
        /// Check if the user has permission to copy the declaration.
        /// </summary>
        /// <param name="viewObjectWrapper">The contains the cds declaration type and id</param>
        private void HandleCopyCdsDeclaration(DeclarationViewObjectWrapper viewObjectWrapper)
        {
            // The cast expects a non-null id, which the caller has already checked. A service
            // failure propagates as an exception from GetCdsDeclarationFromId.
            var cdsDeclaration = GetCdsDeclarationFromId((Guid)viewObjectWrapper.CdsDeclarationId);

            if (cdsDeclaration == null)
            {
                return;
            }

            // The internal type is compared against a fixed id, and a match stops with an alert
            // before any permission check. Guid.Parse runs on each call.
            if (cdsDeclaration.InternalDeclarationType.Id == Guid.Parse("4E85492A-C613-4333-8135-B040099E3F97"))
            {
                // the declaration is a fsd declaration, which cannot be copied
                m_MessageBoxService.Alert(Resources.DeclarationCommandHandlersHandleCopyCdsDeclarationCannotCopyCdsFsdCaption,
                    Resources.DeclarationCommandHandlersHandleCopyCdsDeclarationCannotCopyCdsFsdMessage,
                    Resources.DeclarationCommandHandlersHandleCopyCdsDeclarationCannotCopyCdsFsdDetail);
                return;
            }
            
            // The live CDS create permission is required only for export types; import types skip
            // this check.
            if (CdsDeclarationTypeFunctions.IsDeclarationExportType(cdsDeclaration.InternalDeclarationType.Id) &&
                !m_AuthorisationService.IsAuthorised("action://declaration/uk/create/live/cds", cdsDeclaration, true))
            {
                m_MessageBoxService.Alert(Resources.PermissionDeniedMessageBoxCaption,
                    Resources.PermissionDeniedMainInstruction,
                    Resources.PermissionDeniedMessage);
                return;
            }
            
            // Checks run in a fixed order: type, export live create, create, then copy. Only the
            // last failure returns without an alert.
            if (!m_AuthorisationService.IsAuthorised("action://cds/declaration/create", cdsDeclaration, true))
            {
                //publish the error
                m_MessageBoxService.Alert(
                    Resources.CopyDeclarationMessageCaption,
                    Resources.C21DeclarationPresenterCopyDeclarationCommandHandlerNoCreateDeclarationPermissionInstruction,
                    Resources.C21DeclarationPresenterCopyDeclarationCommandHandlerNoCreateDeclarationPermissionDetail,
                    DialogIcon.Information);
                return;
            }

            if (!m_AuthorisationService.IsAuthorised("action://declaration/cds/copyDeclaration", cdsDeclaration))
            {
                return;
            }

            // The payload carries the declaration's IsTraderDressRehearsal value alongside the
            // declaration itself.
            m_EventAggregator.GetEvent<CopyCdsDeclarationEvent>().Publish(
                new CopyCdsDeclarationEventPayload()
                    {
                        declarationToCopy = cdsDeclaration,
                        IsTraderDressRehearsal = cdsDeclaration.IsTraderDressRehearsal
                    });
        }

        /// <summary>
        /// This method gets the cds declaration with the given id
        /// </summary>
        /// <param name="declarationId">the cds declaration id of the declaration to get</param>
        private ICdsDeclaration GetCdsDeclarationFromId(Guid declarationId)
        {
            try
            {
                return CdsDeclarationServiceClient.GetDeclaration(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(declarationId));
            }
            catch (Exception e)
            {
                // `throw;` keeps the original stack trace after logging, so callers see the
                // service exception itself.
                m_Logger.Error(x => x.Message("Unable to get Cds Declaration with id: {0}", declarationId).Exception(e));
                throw;
            }
        }

        private void PrivateCopyDeclarationCommandHandler(IEnumerable<object> obj)
        {
            // Receives the one-element list built in CopyDeclarationCommandHandler.
            CloneDeclarationController.CopyAndEdit(obj, m_MessageBoxService, m_RegionManager, m_Container);
        }

        #endregion

        #region Copy To Template Command

        /// <summary>
        /// This command handler is used for the CopyToTemplate Action.
        /// </summary>
        internal void CopyToTemplateCommandHandler(object argument)
        {
            // Unlike open, delete and copy, there is no offline check here, so an offline search
            // row is treated like any other.
            var viewObjectWrapper = GetDeclarationViewObject(argument);
            if (viewObjectWrapper?.DeclarationViewObject == null)
            {
                return;
            }

            if (viewObjectWrapper.CdsDeclarationId == null)
            {
                // The command's body also shows the not-implemented alert, so both branches
                // currently end in the same message.
                CopyToTemplateCommand.Execute(viewObjectWrapper.DeclarationViewObject);
            }
            else
            {
                // Not implemented for cds declarations
                m_MessageBoxService.AlertNotImplemented();
            }
        }

        private void PrivateCopyToTemplateCommandHandler(IDeclarationViewObject obj)
        {
            m_MessageBoxService.AlertNotImplemented();
        }

        #endregion

        #region Reports Command

        /// <summary>
        /// No FSD or offline check is made; the argument goes straight to the wrapper.
        /// </summary>
        internal void ReportsCommandHandler(object argument)
        {
            var viewObjectWrapper = GetDeclarationViewObject(argument);
            if (viewObjectWrapper?.DeclarationViewObject == null)
            {
                return;
            }

            if (viewObjectWrapper.CdsDeclarationId == null)
            {
                ReportsCommand.Execute(viewObjectWrapper.DeclarationViewObject);
            }
            else
            {
                var entityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>((Guid)viewObjectWrapper.CdsDeclarationId);
                // The client is called directly rather than through GetCdsDeclarationFromId, so a
                // failure here is not logged by this class.
                var cdsDeclaration = CdsDeclarationServiceClient.GetDeclaration(entityIdentifier);

                if (cdsDeclaration == null)
                {
                    return;
                }

                var presenter =
                    m_EventAggregator.GetEvent<ShowDeclarationReportsDialogEvent>();

                presenter.Publish(new ShowDeclarationReportDialogEventPayload()
                                    {
                                        DeclarationEntityIdentifier = entityIdentifier,
                                        IsImport = ((DeclarationSearch)viewObjectWrapper.DeclarationViewObject).IsImport == true,
                                        IsFinalSupplementaryDeclaration = cdsDeclaration.DeclarationType == "IMQ",
                                        DeclarationStatus = cdsDeclaration.DeclarationStatus,
                                        LocalReferenceNumber = cdsDeclaration.LocalReferenceNumber
                                    });
            } 
        }

        private void PrivateReportsCommandHandler(IDeclarationViewObject declarationViewObject)
        {
            var declaration = declarationViewObject.GetDeclarationFromViewObject();

            // A null business object, or a missing report presenter below, ends the action without
            // a message.
            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration))
            {
                return;
            }

            // SafeResolve is used so that a null result can be checked before the dialog is shown.
            var presenter = m_Container.SafeResolve<IReprintEntryReportPresenter>();

            if (presenter == null)
            {
                return;
            }

            presenter.ShowDialog(declaration);
        }

        #endregion

        #region Manual Clearance Command

        /// <summary>
        /// This command handler is used for the 'set manual clearance' action. But we can't use it 
        /// via a command handler, since if the context is not highlighted, then the open 
        /// declaration action is not authorised, so we handle this action via a handler 
        /// for double click for records and for open declaration action via a ribbon toggle button
        /// </summary>
        internal void ManualClearanceCommandHandler(object argument)
        {
            // FSD mode is checked here and again in the command body, so running the command
            // directly is refused as well.
            if (IsFsdDeclaration)
            {
                m_MessageBoxService.Alert(Resources.SetManualClearanceDeclarationMessageCaption,
                    Resources.NotAllowedToSetManualClearanceFsdDeclarationMessage,
                    Resources.NotAllowedToSetManualClearanceFsdDeclarationExplanation,
                    DialogIcon.Information);
                return;
            }

            var viewObjectWrapper = GetDeclarationViewObject(argument);
            if (viewObjectWrapper?.DeclarationViewObject == null)
            {
                return;
            }

            if (viewObjectWrapper.CdsDeclarationId == null)
            {
                ManualClearanceCommand.Execute(viewObjectWrapper.DeclarationViewObject);
            }
            else
            {
                // Manual clearance is refused with an alert for CDS declarations.
                m_MessageBoxService.Alert(Resources.SetManualClearanceCdsDeclarationMessageCaption,
                    Resources.NotAllowedToSetManualClearanceCdsDeclarationMessage,
                    Resources.NotAllowedToSetManualClearanceCdsDeclarationExplanation,
                    DialogIcon.Information);
            }
        }

        private void PrivateManualClearanceCommandHandler(IDeclarationViewObject selectedRecord)
        {
            if (IsFsdDeclaration)
            {
                m_MessageBoxService.Alert(Resources.SetManualClearanceDeclarationMessageCaption,
                    Resources.NotAllowedToSetManualClearanceFsdDeclarationMessage,
                    Resources.NotAllowedToSetManualClearanceFsdDeclarationExplanation,
                    DialogIcon.Information);
                return;
            }

            // The controller is resolved on each call and given the declaration loaded from the
            // selected record.
            var setManualClearanceController = m_Container.SafeResolve<ISetManualClearanceController>();
            setManualClearanceController.SetManualClearance(selectedRecord.GetDeclarationFromViewObject());
        }

        #endregion

    }
}
