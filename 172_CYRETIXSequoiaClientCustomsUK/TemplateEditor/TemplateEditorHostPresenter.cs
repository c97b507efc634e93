/*
 * Edits a customs declaration template: it loads or creates a Template entity and a working
 * Declaration, then shows header and item editor presenters bound to that declaration. On save,
 * the declaration (or only its items, for item template types) is serialized into the template's
 * Xml, and only the template entity is saved. Each instance owns a persistence controller that is
 * created in the constructor and disposed in HostClosed. NewTemplate or OpenTemplate must succeed
 * before the commands or HostClosing run, because those read m_Template and m_Declaration, which
 * SetupPresenter wires up. Closing prompts to save when the row state or the serialized content
 * shows changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationPartyManagement;
using CYRETIX.Sequoia.Client.Customs.UK.Events;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor
{
	public class TemplateEditorHostPresenter : ITemplateEditorHostPresenter
	{
		public TemplateEditorHostPresenter(IUnityContainer container, IPersistenceControllerService persistenceControllerService, ITemplateEditorHostView view,
			IMessageBoxService messageBoxService, IEventAggregator eventAggregator, IRegionManager regionManager, IDelegateCommandFactory delegateCommandFactory)
		{
			Container = container;
			// A new persistence controller is created for each presenter; every fetch, import and
			// save in this editor goes through it, and the save dialog, delete controller and
			// child presenters are handed this same instance.
			PersistenceController = persistenceControllerService.CreatePersistenceController();
			View = view;
			MessageBoxService = messageBoxService;
			EventAggregator = eventAggregator;
			RegionManager = regionManager;
			DelegateCommandFactory = delegateCommandFactory;

			CreateCommands();

			// The commands are created before the view receives its presenter, so any command
			// property the view reads from here on is already set.
			View.Presenter = this;
		}

		public ITemplateEditorHostView View { get; set; }
		protected IMessageBoxService MessageBoxService { get; set; }
		protected IEventAggregator EventAggregator { get; set; }
		protected IRegionManager RegionManager { get; set; }
		protected IDelegateCommandFactory DelegateCommandFactory { get; private set; }
		protected IUnityContainer Container { get; set; }
		protected IPersistenceController PersistenceController { get; set; }
		protected IDeclarationPartyBuildupManager DeclarationPartyBuildupManager { get; set; }
		public ICommand SaveCommand { get; set; }
		public ICommand SaveAsCommand { get; set; }
		public ICommand DeleteCommand { get; set; }
		public ICommand NewCommand { get; set; }
		public ICommand CreateDeclarationCommand { get; set; }

		/// <summary>
		/// The template being edited; Save As replaces it with a new entity.
		/// </summary>
		private Template m_Template;
		/// <summary>
		/// Working declaration that is never saved directly; its serialized content is stored in
		/// m_Template.Xml.
		/// </summary>
		private Declaration m_Declaration;
		/// <summary>
		/// Set when CreateNewTemplate runs and cleared after a successful save; while set, Delete
		/// only closes the view.
		/// </summary>
		private bool m_NewTemplate;
		/// <summary>
		/// Set before a new template's view is closed on delete, so HostClosing skips the save
		/// prompt.
		/// </summary>
		private bool m_Deleting;
		private BindingSource m_MainBindingSource;
		private BindingSource m_TemplateBindingSource;
		private IDeclarationItemPresenter m_TemplateItemPresenter;
		private IDeclarationHeaderPresenter m_TemplateHeaderPresenter;
		private ITemplateSavePresenter m_TemplateSavePresenter;
		/// <summary>
		/// Set when SaveChanges fails, so the next save shows the details dialog again.
		/// </summary>
		bool m_NotSaved = false;

		private void CreateCommands()
		{
			SaveCommand = DelegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
			SaveAsCommand = DelegateCommandFactory.CreateDelegateCommand<object>(SaveAsCommandHandler);
			DeleteCommand = DelegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, "action://declaration/uk/deleteTemplate");
			NewCommand = DelegateCommandFactory.CreateDelegateCommand<object>(NewTemplateCommandHandler);
			CreateDeclarationCommand = DelegateCommandFactory.CreateDelegateCommand<object>(CreateDeclarationCommandHandler);
		}

		private void CreateDeclarationCommandHandler(object obj)
		{
			// If the user is not authorised, the command returns without any message.
			CheckAuthorisedToUseTemplatesImplementation checkAuthorisedController = Container.Resolve<CheckAuthorisedToUseTemplatesImplementation>();
			if (!checkAuthorisedController.IsAuthorisedToUseTemplates())
			{
				return;
			}

			// Pending changes are saved first, showing the dialog only when the name is empty or a
			// previous save failed; if that save fails or the dialog is cancelled, no declaration
			// is created.
			if (m_Template.RowState != DataRowState.Unchanged && m_Template.RowState != DataRowState.Detached && !DoSave(false))
			{
				return;
			}

			string declId = "res://DeclarationCreator/" + m_Template.TemplateType.Description;

			IUnityContainer tgrContainer = Container;
			string tgrDeclCreationOption = declId.Contains("EIDR") ? declId.Replace("EIDR", "EID") : declId;
			tgrContainer.Resolve<IDeclarationCreationInfo>(tgrDeclCreationOption).Create(new[] { m_Template });
		}

		private void NewTemplateCommandHandler(object obj)
		{
			// Only the current template type is published; this presenter does not create the new
			// template itself.
			EventAggregator.GetEvent<NewTemplateEvent>().Publish(m_Template.TemplateType);
		}

		private void DeleteCommandHandler(object obj)
		{
			// A template that was never saved has no database row, so deleting it only closes the
			// view after the user confirms.
			if (m_NewTemplate)
			{
				if (MessageBoxService.PromptDelete(Resources.PromptDeleteTemplateMessage) == PromptDeleteResult.No)
				{
					return;
				}

				m_Deleting = true;
				EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
				return;
			}

			// A persisted template is deleted by a controller that shares this presenter's
			// persistence controller and message box; the view closes only if it reports success.
			var deletion = Container.Resolve<IDeleteTemplateController>();
			deletion.PersistenceController = PersistenceController;
			deletion.MessageBoxService = MessageBoxService;
			if (deletion.DeleteTemplate(m_Template))
			{
				EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
			}
		}

		private void SaveAsCommandHandler(object obj)
		{
			// For a named template, Save As builds a new entity with the same type and account,
			// named by formatting CopyOfPrefix with the trimmed original name; the description is
			// not copied. With an empty name, the current template is saved through the dialog
			// instead.
			if (!string.IsNullOrEmpty(m_Template.Name))
			{
				string originalName = m_Template.Name.Trim();

				m_Template = Template.Create(m_Template.TemplateType, m_Template.Account);
				m_Template.Name = string.Format(Resources.CopyOfPrefix, originalName);

				// Adding the copy before removing index 0 leaves the binding list with exactly one
				// element, the new template, so the view now shows the copy.
				m_TemplateBindingSource.Add(m_Template);
				m_TemplateBindingSource.RemoveAt(0);
			}

			// Passing true always shows the dialog, so the user confirms the copy's name, account
			// and description.
			DoSave(true);
			UpdateViewMode();
		}

		private void SaveCommandHandler(object obj)
		{
			DoSave(false);
			UpdateViewMode();
		}

		private bool DoSave(bool showDialog)
		{
			// The save stops at the first view validation failure and returns false.
			if (!View.Validate())
			{
				return false;
			}

			// The dialog opens when the template has no name, on Save As, or after a failed save.
			if (String.IsNullOrEmpty(m_Template.Name) || showDialog || m_NotSaved)
			{
				// Get Name, Account, Description etc
				if (!UpdateTemplateDetails())
				{
					return false;
				}
			}

			// Xml and item count are refreshed from the working declaration so the stored content
			// matches what is being edited.
			UpdateTemplateXml();
			m_Template.ModifiedOn = DateTime.Now;
			m_Template.ModifiedBy = (Guid)PersistenceController.LoggedInUser.Id;

			PersistenceController.SetDefaultSaveOrder(typeof (Template));
			// When saving fails, m_NotSaved stays set until a later save succeeds.
			if (!PersistenceController.SaveChanges(new List<Entity> { m_Template }))
			{
				m_NotSaved = true;
				return false;
			}

			m_NewTemplate = false;
			m_NotSaved = false;
			return true;
		}

		private bool UpdateTemplateDetails()
		{
			TemplateSaveDialogResult result = ShowSaveDialog();

			// Cancel or an empty name leaves the template unchanged and aborts the save.
			if (result.UserAction == DialogResult.Cancel || string.IsNullOrEmpty(result.Name))
			{
				return false;
			}

			m_Template.Name = result.Name;
			m_Template.Account = result.Account;
			m_Template.Description = result.Description;

			return true;
		}

		private TemplateSaveDialogResult ShowSaveDialog()
		{
			// The save presenter is resolved once and reused, but its persistence controller is
			// reassigned on each call.
			if (m_TemplateSavePresenter == null)
			{
				m_TemplateSavePresenter = Container.Resolve<ITemplateSavePresenter>();
			}

			m_TemplateSavePresenter.PersistenceController = PersistenceController;
			return m_TemplateSavePresenter.ShowSaveDialog(m_Template.Name, m_Template.Account, m_Template.Description, m_Template.TemplateType);
		}

		private void UpdateTemplateXml()
		{
			m_Template.Xml = SerializeTemplateContent();
			// NumberOfItems is set only for item template types, using the working declaration's
			// item count.
			if (m_Template.TemplateType.IsItemTemplateType)
			{
				m_Template.NumberOfItems = m_Declaration.SadHeader.DeclarationItems.Count;
			}
		}

		private string SerializeTemplateContent()
		{
			// Item template types store only the item collection, and all other types store the
			// whole SadHeader; HasDeclarationChanged uses this same method, so its comparison
			// matches what is saved.
			return m_Template.TemplateType.IsItemTemplateType
				? BusinessObjectSerializationFunctions.Serialize(m_Declaration.SadHeader.DeclarationItems)
				: BusinessObjectSerializationFunctions.Serialize(m_Declaration.SadHeader);
		}

		private void UpdateViewMode()
		{
			// The header presenter is null for item templates, because SetupHeaderPage runs only
			// for the other types.
			if (m_TemplateHeaderPresenter != null)
			{
				m_TemplateHeaderPresenter.UpdateViewMode();
				m_TemplateHeaderPresenter.HideWarehouseSiteControls();
			}

			if (m_TemplateItemPresenter != null)
			{
				m_TemplateItemPresenter.UpdateViewMode();
			}
		}

		public BusinessObjectSummary NewTemplate(string templateType, IEnumerable<object> objectsToCreateFrom)
		{
			// The code must match exactly one TemplateType; zero or several matches return null,
			// as does a type this presenter does not handle.
			var type = PersistenceController.FetchEntities<TemplateType>(TemplateTypeQueries.GetTemplateTypeByCode(templateType));
			if (type.Count != 1)
			{
				return null;
			}

			if (!DoesPresenterDealWithTemplate(type[0]))
			{
				return null;
			}

			CreateNewTemplate(type[0], objectsToCreateFrom);

			SetupPresenter();

			return BusinessObjectSummary.Create(m_Template);
		}

		private void CreateNewTemplate(TemplateType declarationType, IEnumerable<object> objectsToCreateFrom)
		{
			// With no source objects, an empty declaration of the mapped type is created.
			// Otherwise the objects are applied in order, and later ones overwrite m_Declaration;
			// for example, a Declaration followed by an Account ends with a fresh empty
			// declaration plus the account. Objects of other types are ignored.
			m_Template = Template.Create(declarationType);
			if (objectsToCreateFrom == null)
			{
				m_Declaration = Declaration.Create(declarationType.GetDeclarationType());
			}
			else
			{
				foreach (var toCreateFrom in objectsToCreateFrom)
				{
					if (toCreateFrom is Declaration)
					{
						m_Declaration = PersistenceController.CreateEntity(pm => BusinessObjectCloner.CloneDeclaration(toCreateFrom as Declaration, pm));
					}

					if (toCreateFrom is SadHeader)
					{
						CreateItems(declarationType, toCreateFrom as SadHeader);
					}

					if (toCreateFrom is Account)
					{
						m_Declaration = Declaration.Create(declarationType.GetDeclarationType());
						var item = toCreateFrom as Account;
						// The account is imported into this presenter's controller and fetched
						// again, so the template references the controller's own copy.
						PersistenceController.ImportEntities(new [] { item });

						m_Template.Account = (PersistenceController.FetchEntities<Account>(AccountQueries.GetAccountQuery(item)))[0];

					}
				}
			}

			m_NewTemplate = true;
		}

		private void CreateItems(TemplateType declarationType, SadHeader sadHeader)
		{
			// Have to create a declaration
			m_Declaration = Declaration.Create(declarationType.GetDeclarationType());
			// The item at index 0 of the new declaration is deleted before cloning, so the result
			// holds only the source header's items.
			m_Declaration.SadHeader.DeleteItem(m_Declaration.SadHeader.DeclarationItems[0]);
			BusinessObjectCloner.CloneItems(sadHeader.DeclarationItems, m_Declaration.SadHeader);
		}

		public bool OpenTemplate(Template template)
		{
			if (!DoesPresenterDealWithTemplate(template.TemplateType))
			{
				return false;
			}

			// The full template is fetched again from the data source only, so the passed template
			// only has to identify the row; any count other than one fails.
			IEntityQuery query = TemplateQueries.GetFullTemplateQuery(template);
			var templates = PersistenceController.FetchEntities<Template>(query, QueryStrategy.DataSourceOnly);
			if (templates.Count != 1)
			{
				return false;
			}

			m_Template = templates[0];

			// The emptiness check reads the Xml of the template argument, while a non-empty
			// declaration is rebuilt from the fetched copy.
			if (string.IsNullOrEmpty(template.Xml))
			{
				m_Declaration = Declaration.Create(template.TemplateType.GetDeclarationType());
				m_Declaration.SadHeader.SubDivision = PersistenceController.GetNullEntity<SubDivision>();
			}
			else
			{
				m_Declaration = Declaration.GetDeclarationFromTemplate(m_Template);
			}

			SetupPresenter();
			
			return true;
		}

		private static bool DoesPresenterDealWithTemplate(TemplateType type)
		{
			// Twelve template types are accepted, each compared with the instance obtained through
			// the type's own persistence manager.
			return type == TemplateType.IFD(type.PersistenceManager) ||
				type == TemplateType.IFW(type.PersistenceManager) ||
				type == TemplateType.ISD(type.PersistenceManager) ||
				type == TemplateType.ISW(type.PersistenceManager) ||
				type == TemplateType.SFD(type.PersistenceManager) ||
				type == TemplateType.EFD(type.PersistenceManager) ||
				type == TemplateType.ELP(type.PersistenceManager) ||
				type == TemplateType.ESP(type.PersistenceManager) ||
				type == TemplateType.ESD(type.PersistenceManager) ||
				type == TemplateType.EID(type.PersistenceManager) ||
				type == TemplateType.ImportItem(type.PersistenceManager) ||
				type == TemplateType.ExportItem(type.PersistenceManager);
		}

		private void SetupPresenter()
		{
			// Declaration and template are each wrapped in a single-element list; the header and
			// item presenters share m_MainBindingSource, and the view binds to the template
			// source.
			var declarations = new List<Declaration> { m_Declaration };
			m_MainBindingSource = new BindingSource { DataSource = declarations };
            
			var templates = new List<Template> { m_Template };
			m_TemplateBindingSource = new BindingSource { DataSource = templates };
			View.SetBindingSource(m_TemplateBindingSource);

			// The party manager needs the persistence controller and SetupManagers before
			// ManageDeclaration, and the item presenter later receives this same manager.
			DeclarationPartyBuildupManager = Container.Resolve<IDeclarationPartyBuildupManager>();
			DeclarationPartyBuildupManager.PersistenceController = PersistenceController;
			DeclarationPartyBuildupManager.SetupManagers();
			DeclarationPartyBuildupManager.ManageDeclaration(m_Declaration);

			if (m_Template.TemplateType.IsItemTemplateType)
			{
				View.HideHeaderPage();
			}
			else
			{
				SetupHeaderPage();
			}

			SetupItemPage();

			UpdateViewMode();

			// A unique index violation on IX_TemplateName is reported with the template-name
			// resource message instead of the raw error.
			PersistenceController.Behaviours.Attach(new BusinessObjectValidationPersistenceBehaviour<Template>());
			PersistenceController.Behaviours.Attach(new ErrorMessageHandlerBehaviour(MessageBoxService)
				.AddMessage(
					new UniqueIndexViolationErrorMessage
					{
						IndexName = "IX_TemplateName",
						AlertMessage = new AlertMessage() { MessageText = Resources.TemplateNameIndexViolationMessage }
					}));

			// Changes to the header or its three parties refresh every binding on the main source;
			// HostClosed removes these same four handlers.
			m_Declaration.SadHeader.ConsigneeParty.PropertyChanged += OnDeclarationChanged;
			m_Declaration.SadHeader.ConsignorParty.PropertyChanged += OnDeclarationChanged;
			m_Declaration.SadHeader.DeclarantParty.PropertyChanged += OnDeclarationChanged;
			m_Declaration.SadHeader.PropertyChanged += OnDeclarationChanged;
		}

		private void OnDeclarationChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Passing false refreshes values only, because the schema of the bound list does not
			// change.
			m_MainBindingSource.ResetBindings(false);
		}

		private void SetupItemPage()
		{
			m_TemplateItemPresenter = Container.Resolve<IDeclarationItemPresenter>();
		   	m_TemplateItemPresenter.PersistenceController = PersistenceController;
			m_TemplateItemPresenter.SetBindingSource(m_MainBindingSource);
			m_TemplateItemPresenter.DeclarationPartyBuildupManager = DeclarationPartyBuildupManager;

			// The general item visibility controller is added before the template-specific one.
			var setup = new TemplateItemViewEditorSetup(Container);
			setup.HideControlsBehaviours.Add(new DeclarationItemControlsVisibilityController());
			setup.HideControlsBehaviours.Add(new TemplateItemControlsVisibilityController());
			m_TemplateItemPresenter.SetupView(setup);
			View.SetItemPage(m_TemplateItemPresenter.View as Control);
		}

		private void SetupHeaderPage()
		{
			m_TemplateHeaderPresenter = Container.Resolve<IDeclarationHeaderPresenter>();
			m_TemplateHeaderPresenter.PersistenceController = PersistenceController;
			m_TemplateHeaderPresenter.SetBindingSource(m_MainBindingSource);

			var setup = new DeclarationHeaderViewEditorSetup(Container);
			setup.HideControlsBehaviours.Add(new DeclarationHeaderControlsVisibilityController());
			setup.HideControlsBehaviours.Add(new TemplateHeaderViewControlVisibilityController());
			m_TemplateHeaderPresenter.SetupView(setup);
			View.SetHeaderPage(m_TemplateHeaderPresenter.View as Control);
		}

		private bool CheckForChanges()
		{
			// Returning true cancels the close. A detached template, or an unchanged template
			// whose serialized content still matches its Xml, closes without a prompt.
			if (m_Template.RowState == DataRowState.Detached ||
				(m_Template.RowState == DataRowState.Unchanged && !HasDeclarationChanged()))
			{
				return false;
			}

			PromptSaveResult promptResult = MessageBoxService.PromptSave();

			switch (promptResult)
			{
				case (PromptSaveResult.Cancel):
					return true;
				case (PromptSaveResult.Yes):
					// On Yes, the close is cancelled only when the save fails or its dialog is
					// cancelled.
					return !DoSave(false);
				case (PromptSaveResult.No):
					return false;
				default:
					return false;
			}
		}

		private bool HasDeclarationChanged()
		{
			return SerializeTemplateContent() != m_Template.Xml;
		}

		public void HostClosing(ref bool cancel)
		{
			// During a new-template delete, no save prompt is shown and the close is never
			// cancelled.
			if (!m_Deleting)
			{
				cancel = CheckForChanges();
			}
		}

		public void HostClosed()
		{
			// The handlers must be removed before the child presenters close and the controller is
			// disposed.
			m_Declaration.SadHeader.ConsigneeParty.PropertyChanged -= OnDeclarationChanged;
			m_Declaration.SadHeader.ConsignorParty.PropertyChanged -= OnDeclarationChanged;
			m_Declaration.SadHeader.DeclarantParty.PropertyChanged -= OnDeclarationChanged;
			m_Declaration.SadHeader.PropertyChanged -= OnDeclarationChanged;

			if (m_TemplateHeaderPresenter != null)
			{
				m_TemplateHeaderPresenter.HostClosed();
			}
			// The item presenter is not null-checked because SetupItemPage runs for every template
			// type.
			m_TemplateItemPresenter.HostClosed();
			PersistenceController.Dispose();
		}
	}
}
