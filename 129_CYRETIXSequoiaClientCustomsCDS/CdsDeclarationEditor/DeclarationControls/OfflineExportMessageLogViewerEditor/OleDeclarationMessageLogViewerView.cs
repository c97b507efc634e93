/*
 * Lays out the message log viewer: a message grid on the left and, on the right, a tab control
 * with a Details tab and a hidden XML tab. The presenter supplies the grid, the detail control for
 * the chosen message and the XML content control. The XML tab becomes visible only through
 * ToggleXmlMessageContentControl, and the View XML button asks the presenter to show it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsOfflineExportMessage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using DevExpress.XtraTab;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.OfflineExportMessageLogViewerEditor
{
  public partial class OleDeclarationMessageLogViewerView : BaseAsynchronousDataView, IOleDeclarationMessageLogViewerView
  {
    #region Members

    private IOleDeclarationMessageLogViewerPresenter m_Presenter;
    private IOfflineExportXmlMessageContentView      m_XmlMessageContentView;

    #endregion Members

    #region Constructors

    public OleDeclarationMessageLogViewerView(IUnityContainer unityContainer)
      : base(unityContainer)
    {
      InitializeComponent();
    }

    #endregion

    #region Public Methods

    public void SetPresenter(IOleDeclarationMessageLogViewerPresenter presenter)
    {
      // The presenter is stored both in the base view and locally, the local copy being used for
      // the View XML command.
      BaseHostPresenter = presenter;
      m_Presenter = presenter;
    }

    public void SetGrid(object gridToHost)
    {
      var ctrl = (Control)gridToHost;
      pnlMessageList.Controls.Clear();
      pnlMessageList.Controls.Add(ctrl);
      ctrl.Dock = DockStyle.Fill;
    }
    
    public void SetHostedControl(object cdsMessageDetailView)
    {
      panelOne.SuspendLayout();

      XtraTabPage pageOne = panelOne.TabPages.ToList().First(x => x.Name == "tbcDetails");

      List<Control> controlsToRemove = new List<Control>();

      // Only detail-view controls are collected, leaving the View XML button on the page; they are
      // removed after the loop because removing during enumeration would change the collection.
      foreach (var control in pageOne.Controls)
      {
        var typedControl = control as ICdsOfflineExportMessageDetailView;

        if (typedControl != null)
          controlsToRemove.Add((Control)typedControl);
      }

      foreach (Control ctrlResult in controlsToRemove)
        pageOne.Controls.Remove(ctrlResult);
      
      // A null view just clears the page, and layout must still be resumed.
      if (cdsMessageDetailView == null)
      {
        panelOne.ResumeLayout();
        return;
      }

      var ctrl = (Control)cdsMessageDetailView;

      pageOne.Controls.Add(ctrl);
      
      ctrl.Dock = DockStyle.Fill;

      panelOne.ResumeLayout();
    }

    public void InitialiseXmlMessageContentControl(object control)
    {
      var xmlMessageContent = control as IOfflineExportXmlMessageContentView;

      if (xmlMessageContent == null)
        return;

      m_XmlMessageContentView = xmlMessageContent;

      panelOne.SuspendLayout();

      // The control is added only while the XML tab is still hidden; otherwise it is kept as the
      // content view but not placed on a page.
      XtraTabPage pageTwo = panelOne.TabPages.ToList().FirstOrDefault(x => x.Name == "tbcXmlMessage" && x.PageVisible == false);

      if (pageTwo != null)
      {
        var ctrl = (Control)xmlMessageContent;
        pageTwo.Controls.Add(ctrl);
        ctrl.Dock = DockStyle.Fill;
      }

      panelOne.ResumeLayout();
    }

    public void ToggleXmlMessageContentControl(bool isVisible)
    {
      XtraTabPage pageTwo = panelOne.TabPages.ToList().FirstOrDefault(x => x.Name == "tbcXmlMessage");

      if (pageTwo == null)
        return;

      // Needs InitialiseXmlMessageContentControl to have stored a content view first, as the field
      // is otherwise null here.
      pageTwo.PageVisible = isVisible;
      ((Control)m_XmlMessageContentView).Visible = isVisible;

      // Index 1 is the XML tab, the second page added to the tab control.
      panelOne.SelectedTabPageIndex = 1;

      btnViewXml.Enabled = !isVisible;
    }

    public void ToggleViewXmlMessageButton(bool isVisible)
    {
      btnViewXml.Visible = isVisible;
    }
    #endregion Public Methods

    #region Private Methods

    private void OnViewXmlClick(object sender, EventArgs e)
    {
      m_Presenter.DisplayXmlMessageCommand.Execute(null);
    }

    #endregion Private Methods
  }
}
