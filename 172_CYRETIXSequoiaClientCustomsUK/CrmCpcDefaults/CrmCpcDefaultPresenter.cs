/*
 * Backs a modal editor for one CRM CPC default: the entity goes into a
 * CrmCpcDefaultsEditorViewObject, the view edits it, and a lookup manager fills in the supervising
 * office. The constructor wires everything once in a fixed order. Accepting runs the view's own
 * checks and then business validation before the wrapped entity becomes the dialog output. The
 * m_DialogClosing flag is shared between the accept path and HostClosing, so a host close after a
 * successful accept does not also run CancelCommand.
 */
using System.ComponentModel;
using System.Linq;

using CYRETIX.Common;
using CYRETIX.Common.Winforms;

using CYRETIX.Sequoia.BusinessObjectModel;

using CYRETIX.Sequoia.Client.Customs.UK.DataModel;

using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;

using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;

using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;

using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;

using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

using CYRETIX.Sequoia.Common.Validation;

using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmCpcDefaults
{
  public partial class CrmCpcDefaultPresenter : ICrmCpcDefaultPresenter, IModalDialogPresenter, INotifyWindowClosed
  {
    private readonly ICrmCpcDefaultView m_EditorView;
    private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    private readonly IValidationDialogService m_ValidationDialogService;

    private CrmCpcDefaultsEditorViewObject m_ViewObject;

    private SequoiaEntityQuasalixSupervisingOfficeLookupManager m_QuasalixSupervisingOfficeLookupManager;

    /// <summary>
    /// Stays null until an accept passes both validation steps, so GetDialogOutput returns null
    /// after a cancel.
    /// </summary>
    private object m_ReturnValue;

    /// <summary>
    /// Set only by the accept handler, just before AcceptCommand runs.
    /// </summary>
    private bool m_DialogClosing;

    public object View
    {
      get { return m_EditorView; }
    }

    public IRegionManager RegionManager { get; set; }
    public ICommand AcceptChangesCommand { get; private set; }

    public ICommand AcceptCommand { get; set; }
    public ICommand CancelCommand { get; set; }

    public INotifyPropertyChanged ViewObject
    {
      get { return m_ViewObject; }
    }

    public ICommand LookupSupervisingOfficeCommand { get; private set; }

    public CrmCpcDefaultPresenter(ICrmCpcDefaultView editorView, ISequoiaEntityLookupService sequoiaEntityLookupService, ILookupDialogService lookupDialogService,
                                             IDomainEntitiesProvider domainEntitiesProvider, IValidationDialogService validationDialogService, IDelegateCommandFactory delegateCommandFactory)
    {
      m_EditorView = editorView;
      m_SequoiaEntityLookupService = sequoiaEntityLookupService;

      m_DomainEntitiesProvider = domainEntitiesProvider;
      m_ValidationDialogService = validationDialogService;

      SetupPresenter(delegateCommandFactory, lookupDialogService);
    }

    /// <summary>
    /// account must not be null, because its AccountID is copied onto the newly created entity
    /// before the editor is populated.
    /// </summary>
    public void CreateNewCrmCpcDefault(Account account)
    {
      var crmCpcDefault = m_DomainEntitiesProvider.CreateSequoiaEntity<ICrmCpcDefault>();
      crmCpcDefault.AccountId = account.AccountID;
      m_ViewObject.Populate(crmCpcDefault);
    }

    public void OpenCrmCpcDefault(ICrmCpcDefault crmCpcDefault)
    {
      m_ViewObject.Populate(crmCpcDefault);
    }

    public object GetDialogOutput()
    {
      return m_ReturnValue;
    }

    /// <summary>
    /// cancel is never set, so the host close always goes ahead. A close that did not come from
    /// accept is turned into CancelCommand.
    /// </summary>
    public void HostClosing(ref bool cancel)
    {
      if (m_DialogClosing)
      {
        return;
      }

      CancelCommand.Execute(null);
    }

    /// <summary>
    /// Tears down the lookup manager created in SetupLookupManager once the dialog has gone.
    /// </summary>
    public void HostClosed()
    {
      m_QuasalixSupervisingOfficeLookupManager.TearDown();
    }

    /// <summary>
    /// Order matters: the view object must exist before SetupLookupManager hands it to the lookup
    /// manager, and the view only gets its presenter after the commands exist.
    /// </summary>
    private void SetupPresenter(IDelegateCommandFactory delegateCommandFactory, ILookupDialogService lookupDialogService)
    {
      m_ViewObject = new CrmCpcDefaultsEditorViewObject();

      SetupLookupManager(lookupDialogService);

      CreateCommands(delegateCommandFactory);

      m_EditorView.Presenter = this;
    }

    private void SetupLookupManager(ILookupDialogService lookupDialogService)
    {
      m_QuasalixSupervisingOfficeLookupManager = new SequoiaEntityQuasalixSupervisingOfficeLookupManager(lookupDialogService, m_SequoiaEntityLookupService);

      // The manager gets the view object together with the names of its lookup, Name and
      // QuasalixSupervisingOfficeId properties, taken from lambdas rather than string literals.
      m_QuasalixSupervisingOfficeLookupManager.Setup(m_ViewObject, Utilities.GetMemberName<CrmCpcDefaultsEditorViewObject>(x => x.QuasalixSupervisingOfficeLookup), Utilities.GetMemberName<CrmCpcDefaultsEditorViewObject>(x => x.Name), Utilities.GetMemberName<CrmCpcDefaultsEditorViewObject>(x => x.QuasalixSupervisingOfficeId));
    }

    /// <summary>
    /// Stops at the first failing step, which leaves m_ReturnValue and m_DialogClosing untouched so
    /// the dialog stays open for correction.
    /// </summary>
    private void AcceptChangesCommandHandler(object obj)
    {
      if (!m_EditorView.Validate())
      {
        return;
      }

      if (!ValidateData())
      {
        return;
      }

      m_ReturnValue = m_ViewObject.WrappedEntity;
      // The flag is raised before AcceptCommand, so HostClosing sees it if that command closes the
      // host.
      m_DialogClosing = true;

      AcceptCommand.Execute(null);
    }

    /// <summary>
    /// Runs full business validation at warning level on the wrapped entity, with the editor view
    /// passed as the UI context. Each error becomes a FailedValidationResult of type Validation,
    /// and CheckAndNotify's boolean decides whether the accept goes on.
    /// </summary>
    private bool ValidateData()
    {
      var validationContext = new ValidationContext
      {
        ValidationLevel = ValidationLevel.Warning,
        ValidationMode = ValidationMode.Full,
        ValidationType = ValidationType.Business
      };

      var validateErrors = m_ViewObject.Validate(validationContext, m_EditorView);

      var validationFailures = validateErrors.Select(validationError => new FailedValidationResult
      {
        ErrorMessage = validationError.ErrorMessage,
        ErrorType = FailedValidationType.Validation,
      }).Cast<IFailedValidationResult>().ToList();

      return m_ValidationDialogService.CheckAndNotify(validationFailures);
    }
  }
}
