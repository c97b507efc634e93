/*
 * Fills a DevExpress toolbar with one button for each cue command that the command service returns
 * for a UI context URI. SetXtraBar must be called once before BuildToolbar; until then
 * BuildToolbar does nothing, and a second SetXtraBar call throws. Each button is created in the
 * bar's BarManager, named after the cue URI, and then linked onto the bar.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using DevExpress.XtraBars;

namespace CYRETIX.Sequoia.Client.Infrastructure
{
    public class XtraToolbarBuilder : IXtraToolbarBuilder
    {
        private DevExpress.XtraBars.Bar m_XtraToolBar;

        protected ICueCommandService CommandService { get; private set; }

        public XtraToolbarBuilder(ICueCommandService commandService)
        {
            CommandService = commandService;
        }

        public void SetXtraBar(DevExpress.XtraBars.Bar menuBar)
        {
            if (m_XtraToolBar != null)
            {
                // The bar can be set only once per builder, so a builder cannot be moved to
                // another bar.
                throw new ArgumentException("SetXtraBar has already been called on this XtraToolbarBuilder");
            }
            m_XtraToolBar = menuBar;
        }
        
        public void BuildToolbar(string uiContextUri)
        {
            if (m_XtraToolBar == null)
            {
                return;
            }
            
            BuildupToolbar(CommandService.GetCuesByContext(uiContextUri));
        }

        private void BuildupToolbar(IEnumerable<ICueCommand> cueCommands)
        {
            foreach (ICueCommand cueCommand in cueCommands)
            {
                BarItem barItem = AddBarItemToBarManager(cueCommand);
                AddBarItemLinkToBar(barItem);
            }
        }

        private DevExpress.XtraBars.BarItem AddBarItemToBarManager(ICueCommand cueCommand)
        {
            var barManager = m_XtraToolBar.Manager;
            // The lookup runs on the manager's Items collection rather than on this bar's links,
            // and any match aborts the whole build with an exception.
            var barItem = barManager.Items.GetBarItemByUri(cueCommand.CueUri);
            if (barItem != null)
            {
                throw new Exception(string.Format("BarItem '{0}' already exists in this bar", cueCommand.CueUri));
            }
            
            BarButtonItem toolBarButtonItem = barManager.Items.CreateButton(cueCommand.Caption);
            // The cue URI becomes the item's Name, and the caption is the text the button shows.
            toolBarButtonItem.Name = cueCommand.CueUri;
            return toolBarButtonItem;
        }

        private void AddBarItemLinkToBar(BarItem barItem)
        {
            m_XtraToolBar.ItemLinks.Add(barItem);
        }

    }
}
