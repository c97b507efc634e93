/*
 * Shows a modal dialog that lists every registered template-creation option, sorted by sub-group
 * order, and runs the chosen option's Create on the objects passed in. The constructor builds
 * CreateNewBlankTemplateCommand and then hands the presenter to the view. ShowDialog fills the
 * view's list, opens the dialog through the modal dialog service resolved from the container, and
 * on Yes passes the dialog's output to CreateNewTemplate. Choosing an option through the command
 * stores it in m_ReturnValue and executes AcceptCommand, so AcceptCommand must be assigned before
 * any option is chosen.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateCreation
{
  #region Dependencies

  using System.Collections.Generic;
  using System.Linq;
  using CYRETIX.Sequoia.Client.Interface.Services;
  using CYRETIX.Sequoia.Client.Interface.Template;
  using CYRETIX.Sequoia.Composite.WinForms.Events;
  using CYRETIX.Sequoia.Composite.WinForms.Services;
  using Microsoft.Practices.Composite.Regions;
  using Microsoft.Practices.Unity;

  #endregion

  public class CdsTemplateCreationPresenter : ICdsTemplateCreationPresenter
  {
    public ICommand CreateNewBlankTemplateCommand { get; private set; }
    protected IAuthorisationService AuthorisationService { get; private set; }

    private readonly IDelegateCommandFactory m_DelegateCommandFactory;

    #region Constructors

    public CdsTemplateCreationPresenter(
      IUnityContainer container,
      ICdsTemplateCreationView view,
      IDelegateCommandFactory delegateCommandFactory,
      IAuthorisationService authorisationService)
    {
      m_Container = container;
      View = view;
      m_DelegateCommandFactory = delegateCommandFactory;
      AuthorisationService = authorisationService;

      // The command is created before the view receives the presenter, so the view never sees a
      // presenter whose command is still null.
      CreateCommands();

      view.Presenter = this;
    }


    #endregion

    #region ICdsTemplateCreationPresenter Members

    public MessageDialogResult ShowDialog(IEnumerable<object> objectToCreateFrom)
    {
      var modalDialogService = m_Container.Resolve<IModalDialogService>();
      View.SetAvailableTemplates(GetAvailableTemplates());

      object view;
      var result = modalDialogService.ShowDialog(this, out view);

      // Creation only happens on Yes; any other result is returned to the caller without creating
      // anything.
      if (result == MessageDialogResult.Yes)
      {
        CreateNewTemplate(view, objectToCreateFrom);
      }

      return result;
    }

    #endregion

    #region Methods

    private void CreateNewTemplate(object value, IEnumerable<object> objectToCreateFrom)
    {
      // A dialog output that is null or not an ICdsTemplateCreationInfo is ignored, so nothing is
      // created.
      var creationInfo = value as ICdsTemplateCreationInfo;

      if (creationInfo != null)
      {
        creationInfo.Create(objectToCreateFrom);
      }
    }

    #endregion

    #region IModalDialogPresenter Members

    object IModalDialogPresenter.View { get { return View; } }
    public IRegionManager RegionManager { get; set; }
    public ICommand AcceptCommand { get; set; }
    public ICommand CancelCommand { get; set; }

    #endregion

    #region Properties

    protected ICdsTemplateCreationView View { get; private set; }

    #endregion

    #region Methods

    private IList<ICdsTemplateCreationInfo> GetAvailableTemplates()
    {
      // Unity's ResolveAll returns only named registrations, so an unnamed registration of
      // ICdsTemplateCreationInfo is not listed; OrderBy is stable, so options with equal
      // SubGroupOrder keep the container's order.
      return m_Container.ResolveAll<ICdsTemplateCreationInfo>().OrderBy(x => x.SubGroupOrder).ToList();
    }

    private void CreateCommands()
    {
      CreateNewBlankTemplateCommand = m_DelegateCommandFactory.CreateDelegateCommand<ICdsTemplateCreationInfo>(CreateNewBlankTemplateCommandHandler);
    }

    private void CreateNewBlankTemplateCommandHandler(ICdsTemplateCreationInfo templateCreationInfo)
    {
      // The choice is stored before accepting so that GetDialogOutput already returns it when the
      // dialog closes.
      m_ReturnValue = templateCreationInfo;
      AcceptCommand.Execute(null);
    }

    #endregion

    #region Fields

    private readonly IUnityContainer m_Container;

    /// <summary>
    /// Stays null until an option has been chosen through CreateNewBlankTemplateCommand.
    /// </summary>
    private ICdsTemplateCreationInfo m_ReturnValue;

    #endregion

    #region IModalDialogPresenter Members

    public object GetDialogOutput()
    {
      return m_ReturnValue;
    }

    #endregion
  }
}
