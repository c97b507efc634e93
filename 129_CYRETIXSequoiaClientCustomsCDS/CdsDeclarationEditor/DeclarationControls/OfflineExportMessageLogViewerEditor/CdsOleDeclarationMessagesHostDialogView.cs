/*
 * Hosts the declaration messages dialog. It shows the consignment reference in the header panel,
 * embeds one child control in the main panel, and describes itself to the shell through a
 * fixed-size view description. HostClosed calls are forwarded to the presenter set through
 * SetPresenter.
 */
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;

using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.OfflineExportMessageLogViewerEditor
{
  public partial class CdsOleDeclarationMessagesHostDialogView : BaseAsynchronousDataView, ICdsOleDeclarationMessagesHostDialogView
  {
    #region Members
    private ICdsOleDeclarationMessagesHostDialogPresenter m_Presenter;
    #endregion

    #region Constructor
    public CdsOleDeclarationMessagesHostDialogView(IUnityContainer unityContainer)
      : base(unityContainer)
    {
      InitializeComponent();
    }
    #endregion Constructor

    #region Public Methods
    public IViewInfo GetViewInfo()
    {
      // Requested, minimum and maximum sizes are all 700 by 600 and the maximise box is hidden, so
      // the window keeps one fixed size.
      var info = new ViewInfo
        {
          { "info://viewTypeName", "view://cdsDeclarationStateHostDialogView" },
          { "info://caption", Resources.CdsDeclarationMessagesHostDialogViewCaption },
          { "info://requestedSize", new Size(700, 600) },
          { "info://minimumSize", new Size(700, 600) },
          { "info://maximumSize", new Size(700, 600) },
          { "info://useMaximumSize", true },
          { "info://showMaximiseBox", false },
          { "info://showMinimiseBox", false },
          { "info://showInTaskBar", true }
        };

      return info;
    }

    public void HostClosed()
    {
      // Requires SetPresenter to have run first; otherwise m_Presenter is null.
      m_Presenter.HostClosed();
    }

    public void SetPresenter(ICdsOleDeclarationMessagesHostDialogPresenter presenter)
    {
      m_Presenter = presenter;
    }

    public void Setup(string uniqueConsignmentReference)
    {
      lblUcrText.Text = uniqueConsignmentReference;
    }

    public void SetChildControl(object controlToHost)
    {
      // The argument must be a Control or the cast throws; clearing first keeps at most one hosted
      // child.
      var ctrl = (Control)controlToHost;
      pnlState.Controls.Clear();
      pnlState.Controls.Add(ctrl);
      ctrl.Dock = DockStyle.Fill;
    }
    #endregion Public Methods
  }
}
