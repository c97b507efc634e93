/*
 * Hosts the message log UI that the presenter drives. The grid fills the left panel, the selected
 * message's detail control fills the Details tab, and an XML content control sits in a second tab
 * that stays hidden until shown. The presenter makes every change through these methods, and the
 * View XML button sends its click back to the presenter's DisplayXmlMessageCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Ics.IcsMessage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using Microsoft.Practices.Unity;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Ics.IcsControls.MessageLogViewerEditor
{
   internal partial class IcsMessageLogViewerView : BaseAsynchronousDataView, IIcsMessageLogViewerView
   {
      private IIcsMessageLogViewerPresenter m_Presenter;
      private IIcsXmlMessageContentView m_IcsXmlMessageContentView;
      private IIcsXmlMessageContentView m_XmlMessageContentView;

      public IcsMessageLogViewerView(IUnityContainer unityContainer) : base(unityContainer)
      {
         InitializeComponent();
      }

      public void SetPresenter(IIcsMessageLogViewerPresenter presenter)
      {
         // Assigned to the base class's host presenter as well as kept in the local field that the
         // click handler uses.
         BaseHostPresenter = presenter;
         m_Presenter = presenter;
      }

      public void SetGrid(object gridToHost)
      {
         // Clearing first leaves the panel holding only the latest grid; the cast throws if the
         // object is not a Control.
         var gridContainer = (Control)gridToHost;
         pnlMessageList.Controls.Clear();
         pnlMessageList.Controls.Add(gridContainer);
         gridContainer.Dock = DockStyle.Fill;
      }

      public void SetHostedControl(object cdsMessageDetailView)
      {
         // First throws if no page is named tbcDetails.
         var tabPage = panelOne.TabPages.ToList().First(x => x.Name == "tbcDetails");

         //First remove all existing IIcsMessageDetailView instances:
         var messageViews = new List<Control>();
         // Matches are collected first and removed afterwards, so the Controls collection is not
         // changed while it is being enumerated. The View XML button is not a detail view, so it
         // stays.
         foreach (var control in tabPage.Controls)
         {
            if (control is IIcsMessageDetailView icsMessageView)
            {
               messageViews.Add((Control)icsMessageView);
            }
         }
         foreach (var view in messageViews)
         {
            tabPage.Controls.Remove(view);
         }

         // A null argument leaves the tab with no detail view.
         if (cdsMessageDetailView == null)
         {
            return;
         }

         var messageView = (Control)cdsMessageDetailView;

         tabPage.Controls.Add(messageView);
         messageView.Dock = DockStyle.Fill;

         panelOne.ResumeLayout();
      }

      public void InitialiseXmlMessageContentControl(object control)
      {
         // Any object that is not an XML content view is ignored.
         if (!(control is IIcsXmlMessageContentView xmlMessageContentView))
         {
            return;
         }
         m_XmlMessageContentView = xmlMessageContentView;
         panelOne.SuspendLayout();
         // The page is hidden at design time, so the content is attached while the page is still
         // hidden.
         var tabPage = panelOne.TabPages.ToList().FirstOrDefault(x => x.Name == "tbcXmlMessage" && x.PageVisible == false);
         if (tabPage != null)
         {
            var xmlContentControl = (Control)m_XmlMessageContentView;
            tabPage.Controls.Add(xmlContentControl);
            xmlContentControl.Dock = DockStyle.Fill;
         }

         panelOne.ResumeLayout();
      }

      public void ToggleXmlMessageContentControl(bool isVisible)
      {
         var tabPage = panelOne.TabPages.ToList().FirstOrDefault(x => x.Name == "tbcXmlMessage");
         if (tabPage == null)
         {
            return;
         }
         tabPage.PageVisible = isVisible;
         // m_XmlMessageContentView is set in InitialiseXmlMessageContentControl, which must run
         // before this method.
         m_XmlMessageContentView.Visible = isVisible;
         panelOne.SelectedTabPageIndex = 1;
         // The View XML button is disabled while the XML tab is visible and enabled again when it
         // is hidden.
         btnViewXml.Enabled = !isVisible;
      }

      public void ToggleViewXmlMessageButton(bool isVisible)
      {
         btnViewXml.Visible = isVisible;
      }

      private void OnViewXmlClick(object sender, EventArgs e)
      {
         m_Presenter.DisplayXmlMessageCommand.Execute(null);
      }
   }
}
