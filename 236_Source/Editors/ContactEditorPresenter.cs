/*
 * Drives a modal contact editor. SetBindingSource binds a contact and a persistence controller to
 * the view, runs an initial view validation, starts tracking the contact's property changes and
 * makes the controls read-only without create/amend authorisation. The Accept/Cancel changes
 * commands wrap the host-supplied AcceptCommand and CancelCommand and set a flag that suppresses
 * the save prompt. HostClosing asks the user to save only if the contact changed and neither
 * command was used, and HostClosed detaches the change handler. SetBindingSource must be called
 * before HostClosed, which dereferences the contact.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Crm.Editors
{
  public class ContactEditorPresenter : IContactEditorPresenter, IModalDialogPresenter
  {
    readonly IUnityContainer m_UnityContainer;

    /// <summary>
    /// Set by any PropertyChanged event on the contact and never reset here, so one change is
    /// enough to trigger the save prompt on closing.
    /// </summary>
    bool m_ContactToManageChanged;
    /// <summary>
    /// Set once the user explicitly accepts or cancels, so HostClosing does not ask again.
    /// </summary>
    bool m_NoPromptOnExit;

    #region Properties

    public IContactEditorView ContactEditorView { get; private set; }

    public IRegionManager RegionManager { get; set; }
    public object View { get { return ContactEditorView; } }

    /// <summary>
    /// Gets the accept command.
    /// </summary>
    public ICommand AcceptCommand { get; set; }
    /// <summary>
    /// AcceptCommand and CancelCommand are not created in this class; they are assigned from
    /// outside and invoked by the change handlers and by HostClosing.
    /// </summary>
    public ICommand CancelCommand { get; set; }

    public ICommand AcceptChangesCommand { get; set; }
    public ICommand CancelChangesCommand { get; set; }

    #endregion

    #region Services

    /// <summary>
    /// The persistence controller.
    /// </summary>
    protected IPersistenceController PersistenceController { get; set; }
    #endregion

    public Contact ContactToManage { get; private set; }

    protected IMessageBoxService MessageBoxService { get; private set; }

    protected IValidationDialogService ValidateService { get; private set; }

    protected IAuthorisationService AuthorisationService { get; set; }

    #region Constructor

    public ContactEditorPresenter(
      IContactEditorView view,
      IMessageBoxService messageBoxService,
      IValidationDialogService validateService,
      IUnityContainer unityContainer,
      IAuthorisationService authorisationService)
    {
      // The container is stored before SetupCommands, which resolves the command factory from it.
      m_UnityContainer = unityContainer;

      ContactEditorView = view;
      MessageBoxService = messageBoxService;
      ValidateService = validateService;
      AuthorisationService = authorisationService;

      SetupCommands();

      view.Presenter = this;
    }

    #endregion
    #region Account Editor

    /// <summary>
    /// Sets the binding source for the bindable controls in the view. Called at any time the
    /// user opens the view.
    /// </summary>
    public void SetBindingSource(Contact contact, IPersistenceController persistenceController)
    {
      ContactToManage = contact;
      PersistenceController = persistenceController;

      var contactBindingSource = new BindingSource(ContactToManage, string.Empty);

      ContactEditorView.SetBindingSource(contactBindingSource);

      ContactEditorView.ValidateChildren();

      // monitor the changes to the contact
      ContactToManage.PropertyChanged += OnContactToManagePropertyChanged;

      // The final argument is passed as true for this check, while the save check in HostClosing
      // passes null and false.
      if (!AuthorisationService.IsAuthorised("action://crm/accountEditor/createAmendRecord", ContactToManage, true))
      {
        ContactEditorView.SetControlsReadOnly();
      }
    }

    private void OnContactToManagePropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      m_ContactToManageChanged = true;
    }

    #region Commands

    private void SetupCommands()
    {
      var commandFactory = m_UnityContainer.Resolve<IDelegateCommandFactory>();
      AcceptChangesCommand = commandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
      CancelChangesCommand = commandFactory.CreateDelegateCommand<object>(CancelChangesCommandHandler);
    }

    private void CancelChangesCommandHandler(object obj)
    {
      m_NoPromptOnExit = true;
      CancelCommand.Execute(obj);
    }

    private void AcceptChangesCommandHandler(object obj)
    {
      // A failed validation leaves the dialog open and does not set the no-prompt flag.
      if (!ValidateContact())
        return;

      m_NoPromptOnExit = true;
      AcceptCommand.Execute(obj);
    }

    #endregion
    #endregion

    #region IHostedPresenter Members

    /// <summary>
    /// After the user has changed the contact, Save needs save authorisation and a valid contact to
    /// accept; without either, the close is cancelled. Discard runs CancelCommand. Any other answer
    /// cancels the close.
    /// </summary>
    public void HostClosing(ref bool cancel)
    {
      ContactEditorView.ValidateChildren();

      if (!m_ContactToManageChanged || m_NoPromptOnExit) return;

      switch (MessageBoxService.PromptSave())
      {
        case PromptSaveResult.Save:

          if (!AuthorisationService.IsAuthorised("action://crm/accountEditor/saveAccount", null, false))
          {
            cancel = true;
            return;
          }

          if (ValidateContact())
          {
            AcceptCommand.Execute(null);
            return;
          }

          cancel = true;
          break;
        case PromptSaveResult.Discard:
          CancelCommand.Execute(null);
          break;
        default:
          cancel = true;
          break;
      }
    }

    public void HostClosed()
    {
      // Detaches the handler added in SetBindingSource so the editor stops tracking changes to the
      // contact.
      ContactToManage.PropertyChanged -= OnContactToManagePropertyChanged;
    }

    #endregion

    #region IModalDialogPresenter Members

    public object GetDialogOutput()
    {
      // The dialog returns no output value; callers rely on the dialog result alone.
      return null;
    }

    private bool ValidateContact()
    {
      ContactEditorView.ValidateChildren();
      // Runs view-level validation first, then the contact's own rules; CheckAndNotify gives the
      // pass/fail result that Accept and Save depend on.
      return ValidateService.CheckAndNotify(ContactToManage.ValidateThis());
    }

    #endregion
  }
}
