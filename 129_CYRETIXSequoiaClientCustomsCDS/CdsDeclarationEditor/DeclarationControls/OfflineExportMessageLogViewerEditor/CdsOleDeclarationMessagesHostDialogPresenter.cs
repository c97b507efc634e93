/*
 * Presents a dialog listing the messages for one declaration, identified by its unique consignment
 * reference. The constructor links the view back to this presenter, builds the close command and
 * resolves a child message-log presenter from the container. Setup then passes the reference to
 * both the view header and the child, and hosts the child's view inside this dialog.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.OfflineExportMessageLogViewerEditor
{
  public class CdsOleDeclarationMessagesHostDialogPresenter : ICdsOleDeclarationMessagesHostDialogPresenter
  {
    #region Members
    private readonly ICdsOleDeclarationMessagesHostDialogView m_View;
    private string                                            m_UniqueConsignmentReference;
    private readonly IOleDeclarationMessageLogViewerPresenter m_MessagePresenter;
    #endregion

    #region Public Properties

    public object             View              { get { return m_View; } }
    public IRegionManager     RegionManager     { get; set; }
    public ICommand CloseViewCommand  { get; set; }
    public ICommand AcceptCommand     { get; set; }
    public ICommand CancelCommand     { get; set; }
    #endregion

    public CdsOleDeclarationMessagesHostDialogPresenter(
      ICdsOleDeclarationMessagesHostDialogView view,
      IUnityContainer unityContainer,
      IDelegateCommandFactory delegateCommandFactory)
    {
      this.m_View = view;
      this.m_View.SetPresenter(this);

      CreateCommands(delegateCommandFactory);

      m_MessagePresenter = unityContainer.Resolve<IOleDeclarationMessageLogViewerPresenter>();
    }

    private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
    {
      CloseViewCommand = delegateCommandFactory.CreateDelegateCommand<object>(CloseViewCommandHandler);
    }

    /// <summary>
    /// Closing is routed through AcceptCommand, which this class never assigns; the host must set
    /// it before CloseViewCommand runs.
    /// </summary>
    private void CloseViewCommandHandler(object obj)
    {
      AcceptCommand.Execute(null);
    }

    #region Public Methods
    
    public void Setup(string uniqueConsignmentReference)
    {
      // A null or empty reference leaves the dialog untouched, so no messages are loaded or shown.
      if (string.IsNullOrEmpty(uniqueConsignmentReference))
      {
        return;
      }

      m_UniqueConsignmentReference = uniqueConsignmentReference;

      m_View.Setup(m_UniqueConsignmentReference);

      // The child presenter is told which reference to show before its view is hosted here.
      m_MessagePresenter.ShowMessages(uniqueConsignmentReference);
      m_View.SetChildControl(m_MessagePresenter.View);
    }

    public void HostClosed()
    {
    }

    public object GetDialogOutput()
    {
      return null;
    }
    #endregion
  }
}
