/*
 * Runs the modal dialog for creating a trader dress rehearsal declaration, showing one page for
 * each page presenter resolved from the container. SetupPresenter must run before the other page
 * methods: it orders the pages, links each back to this host, adds their views and shows the first
 * one. A page selection reaches m_ReturnValue through ReturnValueSelectedCommand or
 * CreateNewDeclarationCommand, after an authorisation check, and then triggers AcceptCommand.
 * After an OK result, ShowDialog turns the returned value into a new declaration, either directly
 * or by publishing an event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal.Contracts;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal
{
	public class CdsDeclarationTraderDressRehearsalCreationHostPresenter : ICdsDeclarationTraderDressRehearsalCreationHostPresenter, IModalDialogPresenter
	{
		/// <summary>
		/// The value chosen in the dialog, handed out by GetDialogOutput; it stays null until an
		/// authorised selection is made.
		/// </summary>
		private object m_ReturnValue;
		private ICdsDeclarationTraderDressRehearsalCreationPagePresenter[] m_PagePresenters;

		private readonly IUnityContainer m_UnityContainer;
		private readonly IEventAggregator m_EventAggregator;
		private readonly ISequoiaEntityLookupService m_LookupService;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

		protected ICdsDeclarationTraderDressRehearsalCreationHostView View { get; private set; }
		public IRegionManager RegionManager { get; set; }
		protected IDelegateCommandFactory DelegateCommandFactory { get; set; }
		object IModalDialogPresenter.View
		{
			get
			{
				return View;
			}
		}
		/// <summary>
		/// Not set in this class. AcceptCommand must be assigned before a selection is made, since
		/// both selection handlers execute it.
		/// </summary>
		public ICommand AcceptCommand { get; set; }
		public ICommand CancelCommand { get; set; }
		public ICommand CreateNewDeclarationCommand { get; private set; }
		public ICommand BlankPageSelectedCommand { get; private set; }
		public ICommand ReturnValueSelectedCommand { get; set; }
		protected IAuthorisationService AuthorisationService { get; private set; }

		public CdsDeclarationTraderDressRehearsalCreationHostPresenter(
			ICdsDeclarationTraderDressRehearsalCreationHostView view, 
			IDelegateCommandFactory delegateCommandFactory,
			IUnityContainer unityContainer,
			IEventAggregator eventAggregator,
			ISequoiaEntityLookupService lookupService,
			IDomainEntitiesProvider domainEntitiesProvider,
			IAuthorisationService authorisationService)
		{
			m_UnityContainer = unityContainer;
			m_EventAggregator = eventAggregator;
			m_LookupService = lookupService;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			View = view;
			DelegateCommandFactory = delegateCommandFactory;
			CreateCommands();
			view.HostPresenter = this;
			AuthorisationService = authorisationService;
		}

		private void CreateCommands()
		{
			CreateNewDeclarationCommand = DelegateCommandFactory.CreateDelegateCommand<string>(CreateNewDeclarationCommandHandler);
			ReturnValueSelectedCommand = DelegateCommandFactory.CreateDelegateCommand<object>(ReturnValueSelectedCommandHandler);
			BlankPageSelectedCommand = DelegateCommandFactory.CreateDelegateCommand<string>(BlankPageSelectedCommandHandler);
		}

		private void ReturnValueSelectedCommandHandler(object returnValue)
		{
			// A null value, or one that fails the authorisation check, leaves the dialog open and
			// m_ReturnValue unchanged.
			if (returnValue == null)
				return;
			if (!CheckAuthorisedToCreateDeclaration(returnValue))
				return;
			m_ReturnValue = returnValue;
			AcceptCommand.Execute(null);
		}

		public void SetupPresenter()
		{
			IEnumerable<ICdsDeclarationTraderDressRehearsalCreationPagePresenter> pagePresenters = m_UnityContainer.ResolveAll<ICdsDeclarationTraderDressRehearsalCreationPagePresenter>();
			// Pages are sorted by Order in ascending order; the template page reports 20.
			m_PagePresenters = pagePresenters.OrderBy(pagePresenter => pagePresenter.Order).ToArray();
			foreach (var presenter in m_PagePresenters)
			{
				presenter.HostPresenter = this;
				View.AddPageView(presenter.PageView);
			}
			// The first page after sorting is shown at the start, picked by its view caption.
			BlankPageSelectedCommandHandler(m_PagePresenters[0].PageView.Text);
		}

		public void HostClosed()
		{
			foreach (var presenter in m_PagePresenters) presenter.HostClosed();
		}

		public void SwitchView(Control viewToDisplay, string tabName)
		{
			View.SetPageViewControl(viewToDisplay, tabName);
		}

		private void BlankPageSelectedCommandHandler(string identifier)
		{
			foreach (var page in m_PagePresenters)
			{
				// Pages are identified by their view's Text, and the loop does not stop, so every
				// page whose caption matches is set up and shown.
				if (page.PageView.Text != identifier)
				{
					continue;
				}
				page.SetupForDisplay();
				View.SetPageViewControl(page.PageView, identifier);
			}
		}

		public MessageDialogResult ShowDialog()
		{
			object valueReturnedFromDlg;
			var result =
				m_UnityContainer.Resolve<IModalDialogService>().ShowDialog(this, out valueReturnedFromDlg);

			// Only an OK result creates a declaration; any other result is returned unchanged.
			if (result == MessageDialogResult.OK)
			{
				CreateNewDeclaration(valueReturnedFromDlg);
			}
			return result;
		}

		private void CreateNewDeclaration(object value)
		{
			// Creation info objects build the declaration themselves. Template rows instead
			// publish an event for a subscriber to act on, and any other value does nothing.
			if (value is ICdsDeclarationTraderDressRehearsalCreationInfo)
			{
				((ICdsDeclarationTraderDressRehearsalCreationInfo) value).Create();
			}
			var cdsDeclarationTemplateListViewObject = value as TemplateList.TestDeclarationTemplateListViewObject;
			if (cdsDeclarationTemplateListViewObject == null) 
				return;

			// The declaration type is looked up by the row's Type code, and the template
			// identifier is built from its TemplateId.
			var payload = new NewCdsDeclarationTraderDressRehearsalEventPayload
			{
				TypeOfCdsDeclarationToCreate = m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>("Code = '{0}'", cdsDeclarationTemplateListViewObject.Type),
				TemplateIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclarationTemplate>(cdsDeclarationTemplateListViewObject.TemplateId)
			};
			m_EventAggregator.GetEvent<NewCdsDeclarationTraderDressRehearsalEvent>().Publish(payload);
		}

		public object GetDialogOutput()
		{
			return m_ReturnValue;
		}

		public void CreateNewDeclarationCommandHandler(string selectedTabName)
		{
			foreach (var presenter in m_PagePresenters)
			{
				// Skips pages whose caption differs from the selected tab, that lack a single
				// selection, or whose value fails authorisation. The first page that passes all
				// three checks supplies the return value.
				if (presenter.PageView.Text != selectedTabName || !presenter.CanGetReturnValue() || !CheckAuthorisedToCreateDeclaration(presenter.GetReturnValue()))
					continue;
				m_ReturnValue = presenter.GetReturnValue();
				break;
			}

			// The dialog is accepted only when a return value is held.
			if (m_ReturnValue != null)
			{
				AcceptCommand.Execute(null);
			}
		}

		private bool CheckAuthorisedToCreateDeclaration(object parameter)
		{
			// Template rows always pass. Creation info objects are checked against their own
			// authorisation key, and any other value falls back to the template permission of the
			// manager resolved from the container.
			if (parameter is TemplateList.TestDeclarationTemplateListViewObject)
				return true;
			var declInfo = parameter as ICdsDeclarationTraderDressRehearsalCreationInfo;
			if (declInfo != null)
				return AuthorisationService.IsAuthorised(declInfo.DeclarationCreationAuthorisationKey, parameter);
			return m_UnityContainer.Resolve<IIsAuthorisedToCreateCdsDeclarationsFromTemplatesManager>().IsAuthorisedToCreateCdsDeclarationFromTemplate();
		}
	}
}
