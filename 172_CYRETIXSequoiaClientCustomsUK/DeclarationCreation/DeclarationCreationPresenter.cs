/*
 * Drives a modal dialog where the user picks what kind of declaration to create, then starts that
 * creation. SetupPresenter resolves every registered page presenter, sorts them by Order, reads
 * flags from the caller's arguments and adds the pages that apply to the view. The command
 * handlers check authorisation, store the chosen value in m_ReturnValue and execute AcceptCommand.
 * ShowDialog runs the dialog through the modal dialog service and, on Ok, sends the returned value
 * down a creation path chosen by its runtime type. SetupPresenter must run before any handler or
 * HostClosed, since they all iterate m_PagePresenters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Job;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Client.Interface.Authorisation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationCreation;
using System.Windows.Forms;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationCreation
{

  // This implements the presenter behaviour for the composite view
  // This delegates UI and View operations to the IDeclarationCreationView and
  // also subscribes to complex events that have to be interpreted into UI behaviour.

  public class DeclarationCreationPresenter : IDeclarationCreationPresenter, IModalDialogPresenter
  {

    // The Unity container is used to manufacture objects when they configure the
    // controls and define their behaviour. They resolve objects in response to complex
    // events
    protected IUnityContainer Container { get; private set; }

    protected IDeclarationCreationView View { get; private set; }

    private readonly IServiceClientFactory m_ServiceClientFactory;
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    private readonly ISequoiaEntityLookupService m_LookupService;
    private readonly IJobInventoryLinkInformationProvider m_JobInventoryLinkInformationProvider;

    protected IDelegateCommandFactory DelegateCommandFactory { get; set; }

    protected IAuthorisationService AuthorisationService { get; private set; }

    /// <summary>
    /// Exposes the view as a plain object to code that handles this presenter only through
    /// IModalDialogPresenter.
    /// </summary>
    object IModalDialogPresenter.View
    {
      get { return View; }
    }

    // We allow the host or parent controls to register their view and get regions
    // shared with us.
    public IRegionManager RegionManager { get; set; }

    // For implementing IModalDialogPresentor.
    public ICommand AcceptCommand { get; set; }
    public ICommand CancelCommand { get; set; }

    public ICommand CreateNewDeclarationCommand { get; private set; }
    public ICommand ReturnValueSelectedCommand { get; private set; }
    public ICommand BlankPageSelectedCommand { get; private set; }

    /// <summary>
    /// Set by the two selection handlers and read back through GetDialogOutput; when the selection
    /// is an IAuthorisationWrapper, only the wrapped object is stored.
    /// </summary>
    private object m_ReturnValue;
 private IDeclarationCreationPagePresenter[] m_PagePresenters;
 private JobTaskStatus m_JobTaskStatus;
 /// <summary>
 /// Becomes true only in CreateNewDeclarationCommandHandler when a value is accepted; HostClosed
 /// reads it to decide whether the job task is cancelled.
 /// </summary>
 private bool m_Created;

    public bool InventoryLinkedOnly { get; set; }

    public bool ImportOnly { get; set; }

    protected IEventAggregator EventAggregator { get; set; }

    public bool ExportOnly { get; set; }

    public bool ShouldIncludeJobOnlyDeclarationTypes { get; set; }
    public TransportTypeEnum TransportType { get; set; }

    public DeclarationCreationPresenter(IUnityContainer container, IDeclarationCreationView view, IDelegateCommandFactory delegateCommandFactory, IAuthorisationService authorisationService, IEventAggregator eventAggregator, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, IJobInventoryLinkInformationProvider jobInventoryLinkInformationProvider)
    {
      m_ServiceClientFactory = serviceClientFactory;
      m_DomainEntitiesProvider = domainEntitiesProvider;
      m_LookupService = lookupService;
      m_JobInventoryLinkInformationProvider = jobInventoryLinkInformationProvider;
      Container = container;
      EventAggregator = eventAggregator;
      View = view;
      DelegateCommandFactory = delegateCommandFactory;
      AuthorisationService = authorisationService;
      // Runs after DelegateCommandFactory is assigned, because CreateCommands builds every command
      // through it.
      CreateCommands();
      // Assigned last, so the view receives a presenter whose commands already exist.
      view.Presenter = this;
    }

    // Our presenters container the logic to create and tie in
    // all the sub-views
    public void SetupPresenter(IEnumerable<object> arguments)
    {
      IEnumerable<IDeclarationCreationPagePresenter> presenters = Container.ResolveAll<IDeclarationCreationPagePresenter>();
      // Sorting by Order fixes the order in which tabs are added, and which page is shown first.
      m_PagePresenters = presenters.OrderBy(pagePresenter => pagePresenter.Order).ToArray();
      if (arguments != null && arguments.Any())
      {
          // Takes the first JobTaskStatus argument; with no such argument it stays null and every
          // page is shown.
          m_JobTaskStatus = arguments.Where(task => task is JobTaskStatus).Select(task => task as JobTaskStatus).FirstOrDefault();
      }

      // Must run before the page loop, because ExportOnly and TransportType decide which pages are
      // added when a job task is present.
      SetDeclarationIndicators(arguments);

      foreach (var pagePresenter in m_PagePresenters)
      {
        if (m_JobTaskStatus != null)
        {
          // With a job task, only pages flagged ShowFromTheJob are added, unless the dialog is
          // export only for an export job, in which case every page is added.
          if (pagePresenter.ShowFromTheJob || (ExportOnly && TransportType == TransportTypeEnum.Export))
          {
            pagePresenter.HostPresenter = this;
            View.AddPageView(pagePresenter.PageView);
          }
        }
        else
        {
          pagePresenter.HostPresenter = this;
          View.AddPageView(pagePresenter.PageView);
        }
      }

      // Opens on the lowest-Order page even if it was not added, so at least one page presenter
      // must be registered.
      BlankPageSelectedCommandHandler(m_PagePresenters[0].PageView.Text);
    }

  private void SetDeclarationIndicators(IEnumerable<object> arguments)
  {
    if (arguments == null)
    {
      return;
    }
    var argumentsList = arguments.ToList();

    // Checked once, from the first AgentInventory argument; with none the result is false and no
    // service call is made.
    var isAgentInventoryLinkedToCdsDeclaration = IsAgentInventoryLinkedToCdsDeclaration(argumentsList
      .FirstOrDefault(x => x is AgentInventory) as AgentInventory);

    // Only arguments implementing IDeclarationInformation are considered.
    foreach (var argument in argumentsList.Where(x => x is IDeclarationInformation))
    {
      switch (argument)
      {
        // A job header overwrites InventoryLinkedOnly with whether the job holds unhandled
        // inventory.
        case JobHeader jobHeader:
          InventoryLinkedOnly = m_JobInventoryLinkInformationProvider.JobContainsUnhandledInventory(jobHeader);
            break;
        // Any other argument turns inventory-linked-only on when it asks for it, the flag is still
        // off and the agent inventory has no CDS declaration yet. The return then leaves the whole
        // method, so ImportOnly, ExportOnly and the job flags keep their earlier values.
        case IDeclarationInformation information when !InventoryLinkedOnly && information.InventoryLinkedOnly && !isAgentInventoryLinkedToCdsDeclaration:
          InventoryLinkedOnly = true;
          return;
      }

      // Searches the whole argument list rather than the current argument, so once any JobHeader
      // is present these flags are set again on each pass.
      if (argumentsList?.ToArray().OfType<JobHeader>().FirstOrDefault() is JobHeader associatedJob)
      {
        ShouldIncludeJobOnlyDeclarationTypes = true;
        TransportType = GetApplicableJobType(associatedJob);
      }
      
      // Overwritten on every pass, so the last argument processed wins: an ImportOnly argument
      // followed by one that is not leaves ImportOnly false.
      ImportOnly = ((IDeclarationInformation)argument).ImportOnly;
      ExportOnly = ((IDeclarationInformation)argument).ExportOnly;
    }
  }

    private static TransportTypeEnum GetApplicableJobType(JobHeader associatedJob)
    {
      // The two listed job types map to Import; any other job type maps to Export.
      return associatedJob.JobTypeID == Guid.Parse("D2B00043-D838-4D5C-8E39-9E0700BCAE40") // CDS standard declaration job
             || associatedJob.JobTypeID == Guid.Parse("6D8611C7-AB74-4781-B78B-9E0700BD4E15") // CDS arrival declaration job
        ? TransportTypeEnum.Import
        : TransportTypeEnum.Export;
    }

    private bool IsAgentInventoryLinkedToCdsDeclaration(AgentInventory agentInventory)
    {
      if (agentInventory == null)
      {
        return false;
      }

      // Linked means the entity linking service returns a non-null CDS declaration for the
      // inventory's identifier.
      return m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()
          .GetCdsDeclarationAssociatedToAgentInventory(m_DomainEntitiesProvider.MakeEntityIdentifier<IAgentInventory>(agentInventory.AgentInventoryID)) != null;
    }

    public void HostClosed()
    {
      foreach (var pagePresenter in m_PagePresenters)
      {
        // Every page presenter is told about the close, whether or not it was added to the view.
        pagePresenter.HostClosed();
      }
      // When the dialog closes without a creation and a job task status is present, the task is
      // cancelled by publishing a summary of it.
      if (!m_Created && !m_JobTaskStatus.IsBusinessObjectNull())
      {
        EventAggregator.GetEvent<CancelTaskButtonEvent>().Publish(BusinessObjectSummary.Create(m_JobTaskStatus));
      }
    }

    public void SwitchView(Control viewToDisplay, string tabName)
    {
      View.SetPageViewControl(viewToDisplay, tabName);
    }

    private void CreateCommands()
    {
      CreateNewDeclarationCommand = DelegateCommandFactory.CreateDelegateCommand<string>(CreateNewDeclarationCommandHandler);
      ReturnValueSelectedCommand = DelegateCommandFactory.CreateDelegateCommand<object>(ReturnValueSelectedCommandHandler);
      BlankPageSelectedCommand = DelegateCommandFactory.CreateDelegateCommand<string>(BlankPageSelectedCommandHandler);
    }

    private void BlankPageSelectedCommandHandler(string identifier)
    {
      // Pages are matched by tab text; each matching page is prepared before its control is shown.
      foreach (var pagePresenter in m_PagePresenters)
      {
        if (pagePresenter.PageView.Text == identifier)
        {
          pagePresenter.SetupForDisplay();
          View.SetPageViewControl(pagePresenter.PageView, identifier);
        }
      }
    }

    public MessageDialogResult ShowDialog(IEnumerable<object> objectToCreateFrom)
    {
      object result;
      var resultType = Container.Resolve<IModalDialogService>().ShowDialog(this, out result);
      if (resultType == MessageDialogResult.Ok)
      {
        // Creation happens only after the dialog has closed with Ok; any other result returns with
        // nothing created.
        CreateNewDeclaration(result, objectToCreateFrom);
      }

      return resultType;
    }

    private void CreateNewDeclaration(object value, IEnumerable<object> objectsToCreateFrom)
    {
      // Dispatches on the runtime type of the dialog result; a value of any other type is ignored.
      if (value is IDeclarationCreationInfo)
      {
        ((IDeclarationCreationInfo)value).Create(objectsToCreateFrom);
      }
      else if (value is BusinessObjectSummary)
      {
        CreateDeclarationFromBusinessObjectSummary((BusinessObjectSummary)value, objectsToCreateFrom);
      }
      else if (value is ICdsDeclarationTemplateLookup templateLookup)
      {
        CreateCdsDeclarationFromTemplate(templateLookup, objectsToCreateFrom);
      }
      else if (value is IIcsDeclarationTemplateLookup icsTemplateLookup)
      {
        CreateIcsDeclarationFromTemplate(icsTemplateLookup, objectsToCreateFrom);
      }

    }

    private void CreateIcsDeclarationFromTemplate(IIcsDeclarationTemplateLookup icsTemplateLookup, IEnumerable<object> objectsToCreateFrom)
    {
      // Copies the caller's objects so that adding the template identifier leaves the caller's
      // sequence unchanged; null becomes an empty list.
      var objectsToCreateFromList = objectsToCreateFrom == null ? new List<object>() : objectsToCreateFrom.ToList();
      var templateIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IIcsDeclarationTemplate>(icsTemplateLookup.Id);
      objectsToCreateFromList.Add(templateIdentifier);
      EventAggregator.GetEvent<CreateIcsDeclarationEvent>()
          .Publish(new CreateIcsDeclarationEventPayload { ObjectsToCreateFrom = objectsToCreateFromList });
    }

    private void CreateCdsDeclarationFromTemplate(ICdsDeclarationTemplateLookup templateLookup, IEnumerable<object> objectToCreateFrom)
    {
      // Same copy-or-empty rule as the ICS path, so the template identifier always goes to the end
      // of a list this method owns.
      var objectsToCreateFromList = objectToCreateFrom != null ? objectToCreateFrom.ToList() : null;
      if (objectsToCreateFromList == null)
      {
        objectsToCreateFromList = new List<object>();
      }

      objectsToCreateFromList.Add(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclarationTemplate>(templateLookup.Id));
      var eventToPublish = EventAggregator.GetEvent<NewCdsDeclarationEvent>();
      var payload = new NewCdsDeclarationEventPayload();
      payload.ObjectsToCreateFrom = objectsToCreateFromList;
      // The internal declaration type is found by matching its Code to the template's
      // TemplateType.
      payload.TypeOfCdsDeclarationToCreate =
          m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>(
              $"Code = '{templateLookup.TemplateType}'");
      eventToPublish.Publish(payload);
    }

    private void CreateDeclarationFromBusinessObjectSummary(BusinessObjectSummary summary, IEnumerable<object> objectToCreateFrom)
    {
      // The template is loaded inside this controller, and the controller is disposed after
      // createInfo.Create returns.
      using (IPersistenceController controller = Container.Resolve<IPersistenceControllerService>().CreatePersistenceController())
      {
        Template template = controller.CreateEntity<Template>(pm => summary.GetBusinessObject(pm) as Template);
        string presenterName = "res://DeclarationCreator/" + template.TemplateType.Description;
        string resolveName = presenterName.Contains("EIDR") ? presenterName.Replace("EIDR", "EID") : presenterName;
        IDeclarationCreationInfo createInfo = Container.Resolve<IDeclarationCreationInfo>(resolveName);
        // The template always comes first, followed by the caller's objects in their order.
        List<object> objList = new List<object>() { template };
        if (objectToCreateFrom != null)
        {
          List<object> objectList = objectToCreateFrom.ToList();
          if (objectList.Count > 0)
            objList.AddRange(objectList);
        }
        createInfo.Create(objList);
      }
    }

    public object GetDialogOutput()
    {
      return m_ReturnValue;
    }

    public void CreateNewDeclarationCommandHandler(string selectedTabName)
    {
      foreach (var pagePresenter in m_PagePresenters)
      {
        // A page qualifies only if it is the selected tab, can supply a value and that value
        // passes the authorisation check.
        if ((pagePresenter.PageView.Text == selectedTabName)
            && pagePresenter.CanGetReturnValue()
            && CheckAuthorisedToCreateDeclaration(pagePresenter.GetReturnValue()))
        {
          // Pages other than the declaration type page are template based, so they also need
          // template permission; without it the handler returns without accepting.
          if (!(pagePresenter is DeclarationCreationDeclarationTypePresenter) && !Container.Resolve<CheckAuthorisedToUseTemplatesImplementation>().IsAuthorisedToUseTemplates())
          {
            return;
          }
          var returnValue = pagePresenter.GetReturnValue();
          // The object to create from is unwrapped here, so later creation code never receives the
          // wrapper.
          m_ReturnValue = returnValue is IAuthorisationWrapper wrapper ? wrapper.ObjectToCreateFrom : returnValue;
          break;
        }
      }

      // Accepting closes the dialog with this value as its output, and marks the creation so
      // HostClosed does not cancel the job task.
      if (m_ReturnValue != null)
      {
        m_Created = true;
        AcceptCommand.Execute(null);
      }
    }

    private void ReturnValueSelectedCommandHandler(object returnValue)
    {
      // A null selection is ignored, and no authorisation check is made.
      if (returnValue == null)
      {
        return;
      }
      if (!CheckAuthorisedToCreateDeclaration(returnValue))
      {
        return;
      }

      m_ReturnValue = returnValue is IAuthorisationWrapper wrapper ? wrapper.ObjectToCreateFrom : returnValue;
      AcceptCommand.Execute(null);
    }

    /// <summary>
    /// Authorisation depends on the value's type: a creation info object uses its own key, and a
    /// wrapper needs both template permission and its key.
    /// </summary>
    private bool CheckAuthorisedToCreateDeclaration(object parameter)
    {
      if (parameter is IDeclarationCreationInfo item)
      {
        return AuthorisationService.IsAuthorised(item.DeclarationCreationAuthorisationKey, parameter);
      }
      else if (parameter is IAuthorisationWrapper wrapper)
      {
        return Container.Resolve<CheckAuthorisedToUseTemplatesImplementation>().IsAuthorisedToUseTemplates() &&
               AuthorisationService.IsAuthorised(wrapper.AuthorisationKey, parameter);
      }
      else if (parameter is IIcsDeclarationTemplateLookup)
      {
        // ICS template lookups are checked against a single fixed action key with no context
        // object.
        return AuthorisationService.IsAuthorised("action://safetyandsecurity/ics2/declaration/create", null);
      }
      else
      {
        // Any other type, such as an unwrapped CDS template lookup, is refused with an exception
        // rather than a false result.
        throw new UnauthorizedAccessException("Unable to authorise declaration of type " + parameter.GetType());
      }
    }

  }

}
