/*
 * Hosts one editor tab for an ICS2 ENS declaration template. It builds a blank template or loads
 * one (a given object or one fetched by name) on a background worker, wraps it in a view object
 * and binds it to the view. It then hands the view object's declaration template to header and
 * item sub-presenters. Create and both Open overloads store a retry action before starting, so
 * Retry repeats the same load after ShowErrorView reports a failure. Save runs validation and
 * ordered sanitisers, then saves through the template manager or the save dialog. IsDirty on the
 * view object decides whether closing prompts to save, and delete requests go out as events, with
 * this tab closing itself when its template's deleted event arrives.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.DeclarationSanitization.Factories;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjectBuilder;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ics.Events;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Ics.TemplateManagers;
using CYRETIX.Sequoia.Client.Ics.TemplateSaveDialog;
using CYRETIX.Sequoia.Client.Ics.Validation;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ics.TemplateEditor
{
    public class IcsDeclarationTemplateEditorHostPresenter : IIcsDeclarationTemplateEditorHostPresenter, IBaseAsynchronousDataViewPresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Both sub-presenters are resolved in SetupSubordinatePresenters once a load succeeds, and
        /// are torn down in HostClosed.
        /// </summary>
        private IIcsDeclarationItemPresenter m_ItemPresenter;
        private IIcsDeclarationHeaderPresenter m_HeaderPresenter;
        /// <summary>
        /// Null until a background build or fetch assigns it and again after HostClosed; the
        /// template-deleted handler and HostClosing both rely on that null to mean "nothing
        /// loaded".
        /// </summary>
        private IcsDeclarationTemplateViewObject m_ViewObject;

        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Set by Create and both Open overloads before any work starts; RetryCommandHandler
        /// invokes it unchecked, so one of those must run before Retry can be used.
        /// </summary>
        private Action m_RetryCommandAction;
        private readonly IEventAggregator m_EventAggregator;
        private IIcsDeclarationServiceClient m_IcsDeclarationServiceClient;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IIcsDeclarationValidationController m_IcsDeclarationValidationController;
        private readonly IAuthorisationService m_AuthorisationService;
        private readonly IIcsDeclarationSanitiserFactory m_DeclarationSanitiserFactory;
        private bool m_Deleting;
        private bool m_Closing;
        private readonly ISaveIcsDeclarationTemplateManager m_SaveIcsDeclarationTemplateManager;
        private readonly IUserInfoService m_UserInfoService;
        public ICommand RetryCommand { get; private set; }

        public IIcsDeclarationTemplateEditorHostView View { get; }

        public ICommand SaveCommand { get; private set; }

        public ICommand SaveAsCommand { get; private set; }

        public ICommand DeleteCommand { get; private set; }

        private IIcsDeclarationServiceClient IcsDeclarationServiceClient
        {
            // Created on first use and then reused; the first use happens inside
            // FetchDeclarationTemplate, which runs on the background worker thread.
            get { return m_IcsDeclarationServiceClient ?? (m_IcsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>()); }
        }

        public IcsDeclarationTemplateEditorHostPresenter(IIcsDeclarationTemplateEditorHostView view, IServiceClientFactory serviceClientFactory, IDelegateCommandFactory delegateCommandFactory, IMessageBoxService messageBoxService, IValidationDialogService validationDialogService, IEventAggregator eventAggregator, IUnityContainer unityContainer, ISequoiaEntityLookupService lookupService, IIcsDeclarationValidationController declarationValidationController, IDomainEntitiesProvider domainEntitiesProvider, IAuthorisationService authorisationService, IIcsDeclarationSanitiserFactory declarationSanitiserFactory, IUserInfoService userInfoService, ISaveIcsDeclarationTemplateManager saveIcsDeclarationTemplateManager)
        {
            View = view;
            m_ServiceClientFactory = serviceClientFactory;
            m_MessageBoxService = messageBoxService;
            m_EventAggregator = eventAggregator;
            m_UnityContainer = unityContainer;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ValidationDialogService = validationDialogService;
            m_LookupService = lookupService;
            m_IcsDeclarationValidationController = declarationValidationController;
            m_AuthorisationService = authorisationService;
            m_DeclarationSanitiserFactory = declarationSanitiserFactory;
            m_SaveIcsDeclarationTemplateManager = saveIcsDeclarationTemplateManager;
            m_UserInfoService = userInfoService;

            // Commands and the deleted-template subscription are in place before SetPresenter
            // hands this presenter to the view.
            CreateCommands(delegateCommandFactory);
            BindEvents();
            View.SetPresenter(this);
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            SaveAsCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveAsCommandHandler);
            DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        private void BindEvents()
        {
            m_EventAggregator.GetEvent<IcsDeclarationTemplateDeletedEvent>().Subscribe(IcsDeclarationTemplateDeletedEventHandler);
        }

        /// <summary>
        /// Deletions of other templates are ignored, as are deletions arriving before a view object
        /// exists or after the tab closed.
        /// </summary>
        private void IcsDeclarationTemplateDeletedEventHandler(string templateName)
        {
            //Check this editor this template was deleted in
            if (m_ViewObject == null || m_ViewObject.TemplateName != templateName)
                return;

            //Close this tab as the template has been deleted
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private void UnsubscribeEvents()
        {
            m_EventAggregator.GetEvent<IcsDeclarationTemplateDeletedEvent>().Unsubscribe(IcsDeclarationTemplateDeletedEventHandler);
        }

        private void RetryCommandHandler(object obj)
        {
            // Repeats whichever load last set the action, including its original argument.
            m_RetryCommandAction.Invoke();
        }

        public void HostClosing(ref bool cancel)
        {
            // A null view object (still loading or already closed) counts as clean, so the tab
            // closes without a prompt.
            if (m_ViewObject?.IsDirty == true)
            {
                // Hands the decision to the prompt: answering No closes without saving, Cancel
                // keeps the tab open, and a save that fails or is abandoned also keeps it open.
                PromptUserToSaveAndProcess(out cancel);
            }
            else
            {
                cancel = false;
            }
        }

        public void HostClosed()
        {
            UnsubscribeEvents();

            m_HeaderPresenter?.TearDown();
            m_EventAggregator.GetEvent<IcsDeclarationTemplateDeletedEvent>().Unsubscribe(IcsDeclarationTemplateDeletedEventHandler);
            m_ItemPresenter?.TearDown();
            // After this, a late IcsDeclarationTemplateDeletedEvent finds no view object and
            // returns early.
            m_ViewObject = null;
        }

        private void DeleteCommandHandler(object obj)
        {
            // Only users holding the delete-template right with the "EO" role type get past here;
            // everyone else sees the permission alert and nothing changes.
            if (!HasUserAccessRightsToDeleteTemplate())
            {
                m_MessageBoxService.Alert(Resources.CreateDeclarationTemplatePermissionDeniedMainMessageBoxCaption, Resources.PermissionDeniedMainInstruction, Resources.PermissionDeniedMessage);
                return;
            }
            // Builds the prompt wording: an unnamed template reads "this ICS2 ENS declaration
            // template", while a template named Bulk01 reads "ICS2 ENS declaration template name
            // Bulk01".
            string templateName = string.IsNullOrEmpty(m_ViewObject.TemplateName) ? "this ICS2 ENS declaration template" : string.Format("ICS2 ENS declaration template name {0}", m_ViewObject.TemplateName);
            if (m_MessageBoxService.PromptDelete(templateName) != PromptDeleteResult.Delete)
                return;

            // Cleared first so that the close this leads to finds nothing dirty and does not ask
            // to save a template being deleted.
            m_ViewObject.IsDirty =
                false;
            // An unnamed template was never saved, so there is nothing to delete by name; only the
            // tab is closed.
            if (string.IsNullOrEmpty(m_ViewObject.TemplateName))
            {
                //Nothing to delete yet
                //Close this tab
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
            else
            {
                // This presenter only publishes the request; the tab closes when
                // IcsDeclarationTemplateDeletedEvent comes back with the same name.
                m_EventAggregator.GetEvent<DeleteIcsDeclarationTemplateEvent>().Publish(m_ViewObject.TemplateName);
            }


        }

        private void SaveCommandHandler(object obj)
        {
            DoSave(false);
        }

        private void SaveAsCommandHandler(object obj)
        {
            DoSave(true);
        }

        //This is used for a blank new declaration template when created from view
        public void Create()
        {
            // A blank create retries with null, so a fresh default template is built again.
            m_RetryCommandAction = () =>
                {
                    CreateDeclarationTemplateAsync(null);
                };

            CreateDeclarationTemplateAsync(null);
        }

        private IIcsDeclarationTemplate CreateNewIcsDeclaration()
        {
            // Builds the default object graph. The declaration gets transport means, a
            // consignment, a representative and a declarant. The consignment gets a carrier,
            // consignee, consignor, four places and a single house consignment. That house
            // consignment gets a goods shipment with buyer and seller, two places and a single
            // item.
            var declaration = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsDeclaration>();


            /* Pre-instantiate entities required by default */


            declaration.ActiveBorderTransportMeans = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsActiveBorderTransportMeans>();
            declaration.Consignment = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsDeclarationConsignment>();
            declaration.Representative = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsParty>();
            declaration.Declarant = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsParty>();

            var houseConsignment = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsHouseConsignment>();

            declaration.Consignment.Carrier = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsParty>();
            declaration.Consignment.Consignee = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsParty>();
            declaration.Consignment.Consignor = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsParty>();


            houseConsignment.GoodsShipment = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsGoodsShipment>();
            houseConsignment.GoodsShipment.Buyer = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsParty>();
            houseConsignment.GoodsShipment.Seller = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsParty>();


            // Numbering of the single default house consignment and its item both start at 1.
            houseConsignment.HouseNumber = 1;

            declaration.Consignment.PlaceOfAcceptance = InstantiateIcsDeclarationPlace();
            declaration.Consignment.PlaceOfDelivery = InstantiateIcsDeclarationPlace();
            declaration.Consignment.PlaceOfLoading = InstantiateIcsDeclarationPlace();
            declaration.Consignment.PlaceOfUnloading = InstantiateIcsDeclarationPlace();
            houseConsignment.PlaceOfAcceptance = InstantiateIcsDeclarationPlace();
            houseConsignment.PlaceOfDelivery = InstantiateIcsDeclarationPlace();

            var houseConsignmentItem = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsHouseConsignmentItem>();
            houseConsignmentItem.GoodsItemNumber = 1;
            houseConsignment.Items = new List<IIcsHouseConsignmentItem> { houseConsignmentItem };

            declaration.Consignment.HouseConsignments = new List<IIcsHouseConsignment> { houseConsignment };



            var declarationTemplate = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsDeclarationTemplate>();
            declarationTemplate.Declaration = declaration;
            return declarationTemplate;
        }

        private IIcsPlace InstantiateIcsDeclarationPlace()
        {
            // A new instance per call, so each of the six place properties gets its own object
            // rather than sharing one.
            var place = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsPlace>();

            return place;
        }

        private void CreateDeclarationTemplateAsync(IIcsDeclarationTemplate declarationTemplate)
        {
            // DoWork runs off the UI thread and only builds the view object; binding and
            // sub-presenter setup happen in the completion handler, where the view can be touched.
            var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                  (obj, e) =>
                  {
                      // Null means a blank template, which is how Create and its retry call this
                      // method; Open passes an existing template through unchanged.
                      var declarationTemplateToUse = declarationTemplate ?? CreateNewIcsDeclaration();
                      var builder = m_UnityContainer.Resolve<IIcsDeclarationViewObjectBuilder>();
                      m_ViewObject = builder.BuildTemplateViewObject(declarationTemplateToUse);
                      // The result travels to the completion handler, which reads the view object
                      // back from e.Result.
                      e.Result = m_ViewObject;
                  }, (obj, e) =>
                  {
                      try
                      {
                          // An exception thrown in DoWork arrives here as e.Error instead of
                          // propagating.
                          if (e.Error != null)
                          {
                              Logger.Error(x => x.Message("An unexpected exception occurred when setting up the IcsDeclarationEditorHostView").Exception(e.Error));
                              ShowErrorView("Creating");
                          }
                          else
                          {
                              // Get the created view object
                              m_ViewObject = (IcsDeclarationTemplateViewObject)e.Result;

                              // Set the view binding source and setup our subordinate presenters
                              View.SetBindingSource(m_ViewObject);
                              // Needs m_ViewObject assigned, because both sub-presenters are
                              // handed its DeclarationTemplate.
                              SetupSubordinatePresenters();

                              //Important: Flag as being dirty for now as it needs saving
                              m_ViewObject.IsDirty = true;

                              // Busy is cleared only on success; on failure the error view with
                              // Retry is shown instead.
                              View.IsBusy = false;
                          }
                      }
                      catch (Exception ex)
                      {
                          Logger.Error(x => x.Message("An unexpected exception occurred when setting up the IcsDeclarationEditorHostView").Exception(ex));
                          ShowErrorView("Creating");
                      }
                  });

            // Set before the worker starts so the view shows busy for the whole build.
            View.IsBusy = true;
            worker.RunWorkerAsync();
        }

        private void ShowErrorView(string action)
        {
            // The action word fills both texts, for example "Creating" gives the title "Creating
            // ICS Declaration Template".
            View.ShowError("810000",
                  string.Format("{0} ICS Declaration Template", action),
                  string.Format("An unexpected error occurred when {0} Declaration Template. If this problem persists, please contact the CYRETIX Helpdesk.", action),
                  "Retry");
        }

        /// <summary>
        /// Each call resolves new header and item presenters from the container, configures both
        /// for template editing on the same declaration template, and places their views on the
        /// header and item pages.
        /// </summary>
        private void SetupSubordinatePresenters()
        {
            // Setup the header presenter
            m_HeaderPresenter = m_UnityContainer.Resolve<IIcsDeclarationHeaderPresenter>();
            m_HeaderPresenter.SetupPresenter(m_ViewObject.DeclarationTemplate);
            m_HeaderPresenter.View.ConfigureViewForIcsDeclarationTemplate();
            View.SetHeaderPage(m_HeaderPresenter.View);

            // Setup the item presenter
            m_ItemPresenter = m_UnityContainer.Resolve<IIcsDeclarationItemPresenter>();
            m_ItemPresenter.SetupPresenter(m_ViewObject.DeclarationTemplate);
            m_ItemPresenter.View.ConfigureViewForIcsDeclarationTemplate();
            View.SetItemPage(m_ItemPresenter.View);
        }

        public void Open(IIcsDeclarationTemplate declarationTemplate)
        {
            // The retry reuses the same template instance rather than rebuilding it.
            m_RetryCommandAction = () => CreateDeclarationTemplateAsync(declarationTemplate);
            CreateDeclarationTemplateAsync(declarationTemplate);
        }

        public void Open(string templateName)
        {
            // The retry calls Open again, which resets this action and fetches the template from
            // the service anew.
            m_RetryCommandAction = () => Open(templateName);
            FetchDeclarationTemplateAsync(templateName);
        }

        private void FetchDeclarationTemplateAsync(string templateName)
        {
            var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                  (obj, e) =>
                  {
                      FetchDeclarationTemplate(templateName, e);
                  },
                  (obj, e) =>
                  {
                      SetupAfterTemplateFetched(e);
                  });

            View.IsBusy = true;
            worker.RunWorkerAsync();
        }

        private void FetchDeclarationTemplate(string templateName, DoWorkEventArgs e)
        {
            // Runs on the worker thread; a service or builder failure surfaces in
            // SetupAfterTemplateFetched as e.Error.
            var loadedTemplate = IcsDeclarationServiceClient.GetIcsDeclarationTemplate(templateName);

            //Convert to viewObject
            var builder = m_UnityContainer.Resolve<IIcsDeclarationViewObjectBuilder>();

            m_ViewObject = builder.BuildTemplateViewObject(loadedTemplate);

            // Only the declaration template is returned; the completion handler assigns it back to
            // m_ViewObject.DeclarationTemplate.
            e.Result = m_ViewObject.DeclarationTemplate;
        }

        private void SetupAfterTemplateFetched(RunWorkerCompletedEventArgs e)
        {
            try
            {
                //If there is an error, handle here

                if (e.Error != null)
                {
                    ShowErrorView("Opening");
                }
                else
                {
                    //Get the created view object
                    var newDeclarationTemplate = (IcsDeclarationViewObject)e.Result;

                    //Assign the new declarationTemplate
                    m_ViewObject.DeclarationTemplate = newDeclarationTemplate;

                    //Setup the subordinate presenters

                    SetupSubordinatePresenters();

                    View.SetBindingSource(m_ViewObject);


                    // A template just read from the service matches the stored copy, so it starts
                    // clean, unlike a new template, which starts dirty.
                    m_ViewObject.IsDirty = false;

                    View.IsBusy = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when setting up the ICS2 ENS Declaration Template Editor Host View").Exception(ex));
                ShowErrorView("Opening");
            }
        }

        /// <summary>
        /// Returns true when the template ends up saved and false on failed validation, a manager
        /// refusal, a cancelled dialog or null dialog output; PromptUserToSaveAndProcess turns
        /// false into a cancelled close.
        /// </summary>
        private bool DoSave(bool isSaveAs)
        {
            if (!View.Validate())
                return false;

            // Sanitising happens before either save route, so both routes see the sanitised
            // template.
            SanitiseWrappedDomainObject();

            // A named template saved with plain Save goes straight to the manager with no dialog.
            // The same name with Save As, or any unnamed template, goes to the dialog instead.
            if (!string.IsNullOrEmpty(m_ViewObject.WrappedEntity.Name) && !isSaveAs)
            {

                var cancel =
                    !m_SaveIcsDeclarationTemplateManager.ValidateAndSaveTemplate(m_ViewObject.WrappedEntity,
                                                                                                false);

                // The manager returning false leaves IsDirty unchanged, so the close prompt still
                // appears later.
                if (cancel)
                    return false;

                m_ViewObject.IsDirty = false;
                return true;
            }
            var templateSaveDialog = m_UnityContainer.Resolve<IIcsSaveTemplateDialogPresenter>();

            // True for Save As and for unnamed templates, telling the dialog a name must be
            // chosen.
            var isNewName = string.IsNullOrEmpty(m_ViewObject.WrappedEntity.Name) || isSaveAs;

            var dialogResult = templateSaveDialog.ShowDialog(m_ViewObject.WrappedEntity, isNewName);
            if (dialogResult!=MessageDialogResult.Ok)
                return false;

            var output = (SavedTemplateMetaData)templateSaveDialog.GetDialogOutput();
            // Null output is treated like a cancel, leaving the template dirty.
            if (output == null)
                return false;

            // The name and description go to both the view object and the wrapped entity. Delete
            // and the deleted-event handler read TemplateName from the view object, while the
            // direct save route checks the wrapped entity's Name.
            m_ViewObject.TemplateName = output.TemplateName;
            m_ViewObject.TemplateDescription = output.TemplateDescription;

            m_ViewObject.WrappedEntity.Name = output.TemplateName;
            m_ViewObject.WrappedEntity.Description = output.TemplateDescription;

            m_ViewObject.IsDirty = false;

            return true;
        }

        private void SanitiseWrappedDomainObject()
        {
            // Ascending Priority, so lower values run first; OrderBy is stable, so equal
            // priorities keep the factory's order.
            foreach (var sanitiser in m_DeclarationSanitiserFactory.GetDeclarationSanitisers().OrderBy(x => x.Priority))
            {
                sanitiser.Sanitise(m_ViewObject.DeclarationTemplate);
            }
        }

        private void PromptUserToSaveAndProcess(out bool cancel)
        {
            switch (m_MessageBoxService.PromptSave())
            {
                case PromptSaveResult.No:
                    cancel = false;
                    break;
                case PromptSaveResult.Cancel:
                    cancel = true;
                    break;
                // Any answer other than No or Cancel saves. An unnamed template asks for Save As,
                // but unnamed templates reach the dialog on either route.
                default:
                    cancel = !DoSave(string.IsNullOrEmpty(m_ViewObject.TemplateName)); //Implies a new template
                    break;
            }
        }

        private bool HasUserAccessRightsToDeleteTemplate()
        {
            // Takes the first access right whose privilege key matches exactly; no match gives
            // null, which denies the delete.
            var requiredUserAccessRight = m_UserInfoService.UserAccessRights.FirstOrDefault(x => x.PrivilegeKey.Equals("action://declaration/uk/deleteTemplate"));

            // A missing right or a null role-type list both deny.
            if (requiredUserAccessRight?.AssociatedRoleTypes != null)
            {
                // Check if Exit officer role is one of the required roles
                return requiredUserAccessRight.AssociatedRoleTypes.Any(y => y.RoleTypeKey.Equals("EO"));
            }
            return false;
        }
    }
}
