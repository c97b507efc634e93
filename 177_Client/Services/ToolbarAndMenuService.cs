/*
 * Builds and maintains DevExpress toolbars, sub-menus, popup menus and context menus from commands
 * announced through an event aggregator. Each command carries context URIs, and the prefix of each
 * URI (bar, subMenu, contextMenu or popupMenu) decides where its item is linked. Items are linked
 * into holders that already exist, and bars and sub-menus created later pull in the items already
 * registered for their URI, so commands and containers can be registered in either order.
 * Separators are kept in one shared collection and applied again whenever a links holder is built.
 * Context menus are produced by walking the bar items for a URI into an IMenuAdapter, optionally
 * merged with grid commands. The bar layout is restored from user settings when the host form
 * loads and saved back when it closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.Adapters;
using CYRETIX.Sequoia.Client.Interface.Delegates;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.Utils;
using DevExpress.XtraBars;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Logging;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    /// <summary>
    /// Toolbar and menu service based around the DevEx Xtrabar controls.
    /// </summary>
    public class ToolbarAndMenuService : IToolbarAndMenuService, IDisposable
    {
        /// <summary>
        /// Owns every bar, item and category created here; bars and items are looked up through it
        /// by URI.
        /// </summary>
        private readonly BarManager m_BarManager;
        /// <summary>
        /// Each status bar controller mapped to the item it configured, kept so the controllers can
        /// be disposed along with this service.
        /// </summary>
        private readonly Dictionary<IStatusBarItemController, BarItem> m_Controllers = new Dictionary<IStatusBarItemController, BarItem>();
        /// <summary>
        /// Separators recorded by AddSeperator, applied again to each bar, sub-menu or popup menu
        /// as it is built.
        /// </summary>
        private readonly XtraBarSeperatorCollection m_SeperatorList;
        /// <summary>
        /// Image list shared with the bar manager and keyed by icon URI; its image size is taken
        /// from the first image added.
        /// </summary>
        private ImageList m_ImageList;

        private bool m_Disposed;
        private Bar m_StatusBar;

        private readonly ISettingsService m_SettingsService;

        public ToolbarAndMenuService( 
            BarManager barManager, 
            IResourceService resourceService, 
            ILoggerFacade logger,
            IEventAggregator eventAggregator,
            ISettingsService settingsService)
        {
            m_BarManager = barManager;
            m_SettingsService = settingsService;
            ResourceService = resourceService;
            Logger = logger;
            m_SeperatorList = new XtraBarSeperatorCollection();
            // The image list must exist before subscribing, because each registered command looks
            // its icon up in it when its button is created.
            InitialiseComponent();
            BindToActionCommandService(eventAggregator);
        }

        /// <summary>
        /// Finalizer path: Dispose(false) only marks the instance disposed, and the controllers are
        /// disposed only through Dispose().
        /// </summary>
        ~ToolbarAndMenuService()
        {
            Dispose(false);

        }

        protected IResourceService ResourceService { get; private set; }
        protected ILoggerFacade Logger { get; private set; }

        /// <summary>
        /// Records the separator for holders built later, and also applies it at once to each
        /// listed URI that already resolves to a links holder, so the separator appears whether it
        /// was added before or after its bar.
        /// </summary>
        public void AddSeperator(float displayOrder, params string[] uiContextUris)
        {
            //add seperator to collection so it is always added when
            //we populate bars/menu's
            m_SeperatorList.Add(displayOrder, uiContextUris);

            //add if we already have a bar for this
            foreach (var uri in uiContextUris)
            {
                var barLinksHolder = m_BarManager.GetLinksHolderFromUri(uri);
                if (barLinksHolder != null)
                {
                    m_SeperatorList.AddSeperatorsToBarLinksHolder(barLinksHolder, uri);
                }
            }
        }

        /// <summary>
        /// Creates at most one BarSubItem and links it into every bar and sub-menu parent listed. A
        /// contextMenu parent only causes the item to be created and gets no direct link here. If
        /// no URI has a supported prefix, nothing is created.
        /// </summary>
        public void AddSubMenu(string menuUri, string caption, float displayOrder, string categoryName, params string[] uiContextUris)
        {
            BarSubItem barSubItem = null;

            foreach (var parentUri in uiContextUris)
            {
                var parsedUri = ApplicationUri.Parse(parentUri);

                if (parsedUri.Prefix != "bar" &&
                    parsedUri.Prefix != "subMenu" &&
                    parsedUri.Prefix != "contextMenu")
                    continue;

                if (barSubItem == null)
                {
                    // Created only for the first accepted parent, so all the parents share the
                    // same item.
                    barSubItem = CreateBarSubItem(menuUri, caption, displayOrder, uiContextUris, categoryName);
                    barSubItem.Name = menuUri;
                }

                if (parsedUri.Prefix == "bar")
                    AddLinkToBar(barSubItem, parentUri);

                if (parsedUri.Prefix == "subMenu")
                    AddLinkToBarSubItem(barSubItem, parentUri);

                //add seperators
                m_SeperatorList.AddSeperatorsToBarLinksHolder(barSubItem, menuUri);
            }
        }

        /// <summary>
        /// Reuses a bar whose BarName equals menuUri instead of creating a second one, then links
        /// every item already registered under menuUri. AddLinkToBarLinkHolder skips items already
        /// linked by name, so a repeated call adds no duplicate item links.
        /// </summary>
        public void AddToolbar(string menuUri, string name, string categoryName)
        {
            Bar menu = m_BarManager.Bars.Cast<Bar>().Where(b => b.BarName == menuUri).FirstOrDefault();
            if (menu != null)
            {
                Logger.Log(string.Format("Bar already exists '{0}'", name), Category.Debug, Priority.Low);
            }
            else
            {
                Logger.Log(string.Format("Creating Bar '{0}'", name), Category.Debug, Priority.Low);
                // Users can't move, close or customise the bar, matching the manager-wide settings
                // in InitialiseComponent. The category name becomes the visible bar text, while
                // menuUri becomes BarName for later lookups.
                menu = new Bar(m_BarManager, menuUri) {
                    Text = categoryName,
                    DockStyle = BarDockStyle.Top,
                    OptionsBar = { DisableCustomization = true, DisableClose = true, AllowQuickCustomization = false }
                };
            }

            var barItems = m_BarManager.Items.GetBarItemsByContextUri(menuUri);
            foreach (var barItem in barItems)
            {
                AddLinkToBarLinkHolder(barItem, menu);
            }

            //add seperators
            m_SeperatorList.AddSeperatorsToBarLinksHolder(menu, menuUri);
        }

        public void HideCategory(string categoryName)
        {
            throw new NotSupportedException();
        }

        public void ShowCategory(string categoryName)
        {
            throw new NotSupportedException();
        }

        #region ContextMenu

        /// <summary>
        /// Items are ordered by their metadata DisplayOrder before the popup is created; for
        /// example, orders 3, 1, 2 give links in the order 1, 2, 3. The separators for the URI are
        /// inserted afterwards.
        /// </summary>
        public PopupMenu CreatePopupMenu(string uiContextUri)
        {
            var barItems = m_BarManager.Items
               .GetBarItemsByContextUri(uiContextUri)
               .OrderBy(f => f.MetaData().DisplayOrder)
               .ToArray();

            var barPopupMenu = m_BarManager.Items.CreatePopupMenu(barItems);
            m_SeperatorList.AddSeperatorsToBarLinksHolder(barPopupMenu, uiContextUri);

            return barPopupMenu;
        }

        /// <summary>
        /// Adds standard commands to the menu based on the bars matching
        /// the uiContextUri passed. If the bar has a sub menu that will be
        /// processed as well and added to the context menu as a sub menu. For
        /// kicks a sub menu of a sub menu will be supported.
        /// </summary>
        public void BuildUpContextMenu(string uiContextUri, IMenuAdapter contextMenu)
        {
            // Sorted by DisplayOrder so the adapter receives items in menu order. Sub-items
            // recurse through AddBarSubItem with their own action URI, so nesting goes as deep as
            // the registered data.
            var barItems = m_BarManager.Items
                .GetBarItemsByContextUri(uiContextUri)
                .OrderBy(f => f.MetaData().DisplayOrder)
                .ToArray();

            foreach (var barItem in barItems)
            {
                AddBarItemToContextMenu(contextMenu, barItem, null);
            }
        }

        /// <summary>
        /// Adds standard commands and local commands to the menu based on
        /// the uiContextUri and the parameters passed.
        /// </summary>
        public void BuildUpContextMenu(string uiContextUri, List<IGridCommand> presenterCommands, IMenuAdapter contextMenu, SelectedRowsDelegate selectedRowsDelegate)
        {
            var allContextItems = new List<ContextMenuItem>();

            AddGlobalCommandsToList(uiContextUri, allContextItems);
            AddLocalCommandsToList(allContextItems, presenterCommands);

            var sortedList = new List<ContextMenuItem>();
            // Parent grid commands come first, then everything else, each group sorted by
            // DisplayOrder. This ensures each parent's submenu exists before any child looks it up
            // in AddCommandsToContextMenu. For example, child (order 1), global item (2), parent
            // (5) becomes parent, child, global item.
            sortedList.AddRange(allContextItems.Where(x => x.Item is IGridCommand && ((IGridCommand)x.Item).IsParentCommand).OrderBy(x => x.DisplayOrder));
            sortedList.AddRange(allContextItems.Where(x => !(x.Item is IGridCommand && ((IGridCommand)x.Item).IsParentCommand)).OrderBy(x => x.DisplayOrder));

            AddCommandsToContextMenu(sortedList, contextMenu, selectedRowsDelegate);
        }

        /// <summary>
        /// Changes every bar item under the context URI whose action URI matches; with no match,
        /// nothing changes.
        /// </summary>
        public void SetMenuItemEnabledState(string uiContextUri, string actionUri, bool enabledState)
        {
            m_BarManager.Items.GetBarItemsByContextUri(uiContextUri)
                .Where(c => c.MetaData().ActionUri == actionUri)
                .ToList().ForEach(c => { c.Enabled = enabledState; });
        }

        #endregion

        #region GlobalMenu

        /// <summary>
        /// Pairs a created submenu adapter with its URI and gathers its child grid commands, so the
        /// children can be added after the whole list has been walked.
        /// </summary>
        private class ParentMenuItem
        {
            public string MenuUri { get; }
            public IMenuAdapter MenuAdapter { get; set; }
            public IList<IGridCommand> ChildMenuItems { get; } = new List<IGridCommand>();

            public ParentMenuItem(IMenuAdapter menuAdapter, string menuUri)
            {
                MenuAdapter = menuAdapter;
                MenuUri = menuUri;
            }
        }

        private void AddGlobalCommandsToList(string uiContextUri, ICollection<ContextMenuItem> menuItems)
        {
            var barItems = m_BarManager.Items.GetBarItemsByContextUri(uiContextUri);
            foreach (var barItem in barItems)
            {
                menuItems.Add(new ContextMenuItem(barItem.MetaData().DisplayOrder, barItem));
            }
        }

        private static void AddLocalCommandsToList(ICollection<ContextMenuItem> menuItems, IEnumerable<IGridCommand> presenterCommands)
        {
            foreach (var presenterCommand in presenterCommands)
            {
                menuItems.Add(new ContextMenuItem(presenterCommand.DisplayOrder, presenterCommand));
            }
        }

        /// <summary>
        /// One pass adds bar items and plain grid commands immediately, creates submenus for parent
        /// commands and holds back child commands. A second pass fills each submenu with its
        /// children, sorted by DisplayOrder. A child needs a parent with a matching MenuItemUri
        /// earlier in the list; otherwise First throws InvalidOperationException.
        /// </summary>
        private void AddCommandsToContextMenu(IEnumerable<ContextMenuItem> menuItems, IMenuAdapter contextMenu, SelectedRowsDelegate selectedRowsDelegate)
        {
            IList<ParentMenuItem> parents = new List<ParentMenuItem>();

            foreach (var menuItem in menuItems)
            {
                if (menuItem.Item is BarItem)
                {
                    AddBarItemToContextMenu(contextMenu, menuItem.Item as BarItem, selectedRowsDelegate);
                }

                // Bar items aren't grid commands, so they stop here after being added above.
                if (!(menuItem.Item is IGridCommand))
                    continue;

                var gridCommand = menuItem.Item as IGridCommand;
                if (gridCommand.IsParentCommand)
                {
                    parents.Add(AddSubMenuToContextMenu(contextMenu, menuItem.Item as IGridCommand));
                    continue;
                }
                if (gridCommand.IsChildCommand)
                {
                    parents.First(x => x.MenuUri == gridCommand.ParentMenuItemUri).ChildMenuItems.Add(gridCommand);
                    continue;
                }
                AddGridCommandToContextMenu(contextMenu, menuItem.Item as IGridCommand, selectedRowsDelegate);
            }

            foreach (var parent in parents)
            {
                foreach (var child in parent.ChildMenuItems.OrderBy(x => x.DisplayOrder))
                {
                    AddGridCommandToContextMenu(parent.MenuAdapter, child, selectedRowsDelegate);
                }
            }
        }

        /// <summary>
        /// Bar sub-items become adapter submenus filled recursively; every other item becomes a
        /// single menu entry.
        /// </summary>
        private void AddBarItemToContextMenu(IMenuAdapter contextMenu, BarItem barItem, SelectedRowsDelegate selectedRowsDelegate)
        {
            if (barItem is BarSubItem)
            {
                AddBarSubItem(barItem, contextMenu);
                return;
            }
            AddBarItem(barItem, contextMenu, selectedRowsDelegate);
        }

        private void AddBarSubItem(BarItem barItem, IMenuAdapter contextMenu)
        {
            var newSubMenu = contextMenu.AddSubMenu(barItem.Caption, barItem.Glyph);
            // Recurses with the sub-item's ActionUri as the context URI. The overload used passes
            // no selected-rows delegate, so nested buttons click with null.
            BuildUpContextMenu(barItem.MetaData().ActionUri, newSubMenu);
        }

        /// <summary>
        /// Three cases. A CyretixBarButtonItem with a delegate clicks with the selected rows, read
        /// at click time. Without a delegate it clicks with null. Any other item gets a plain
        /// PerformClick(null).
        /// </summary>
        private static void AddBarItem(BarItem barItem, IMenuAdapter contextMenu, SelectedRowsDelegate selectedRowsDelegate)
        {
            if (barItem is CyretixBarButtonItem && selectedRowsDelegate != null)
            {
                contextMenu.AddMenuItem(barItem.Caption, barItem.Glyph, (sender, e) => ((CyretixBarButtonItem)barItem).PerformParameterisedClick(selectedRowsDelegate.Invoke()));
                return;
            }
            if (barItem is CyretixBarButtonItem)
            {
                contextMenu.AddMenuItem(barItem.Caption, barItem.Glyph, (sender, e) => ((CyretixBarButtonItem)barItem).PerformParameterisedClick(null));
                return;
            }
            contextMenu.AddMenuItem(barItem.Caption, barItem.Glyph, (sender, e) => barItem.PerformClick(null));
        }

        private static void AddGridCommandToContextMenu(IMenuAdapter contextMenu, IGridCommand gridCommand, SelectedRowsDelegate selectedRowsDelegate)
        {
            // The delegate is invoked only when the entry is clicked, so this path needs a
            // non-null delegate.
            contextMenu.AddMenuItem(gridCommand.Caption, gridCommand.Icon, (o, e) => gridCommand.Command.Execute(selectedRowsDelegate.Invoke()));
        }

        private static ParentMenuItem AddSubMenuToContextMenu(IMenuAdapter contextMenu, IGridCommand gridCommand)
        {
            return new ParentMenuItem(contextMenu.AddSubMenu(gridCommand.Caption, gridCommand.Icon), gridCommand.MenuItemUri);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Items' ImageIndex values refer to this shared list, and black pixels in its images are
        /// drawn transparent.
        /// </summary>
        private void InitialiseComponent()
        {
            m_ImageList = new ImageList {TransparentColor = Color.Black};
            m_BarManager.Images = m_ImageList;
            m_BarManager.AllowCustomization = false;
            m_BarManager.AllowQuickCustomization = false;
            HookParentFormEvents();
        }

        /// <summary>
        /// Walks up the control's parents to the enclosing Form and hooks its Load and FormClosing
        /// events. Without a bar manager form, no layout is restored or saved. The parent chain
        /// must reach a Form.
        /// </summary>
        private void HookParentFormEvents()
        {
            if (m_BarManager.Form == null)
                return;

            Control control = m_BarManager.Form;
            while (!(control is Form))
                control = control.Parent;

            var parentForm = (Form)control;
            parentForm.Load += HostFormLoading;
            parentForm.FormClosing += HostFormClosing;
        }

        private void HostFormLoading(object sender, EventArgs e)
        {
            //ensure that the links have been created
            m_BarManager.ForceLinkCreate();

            try
            {
                // An empty or missing saved layout falls back to the embedded default layout
                // resource. Any failure is logged at Info, and the current layout is left as it
                // is.
                var layoutString = m_SettingsService.GetValue<string>("stream://barlayout");
                if (string.IsNullOrEmpty(layoutString))
                {
                    m_BarManager.RestoreLayoutFromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("CYRETIX.Sequoia.Client.Infrastructure.DefaultBarLayout.config"));
                }
                else
                {
                    m_BarManager.RestoreLayoutFromStream(layoutString.ToStream());
                }
            }
            catch (Exception ex)
            {
                Logger.Log(string.Format("Error loading toolbar positions: {0}", ex.Message), Category.Info, Priority.Low);
            }
        }

        /// <summary>
        /// Saves the layout to a memory stream, rewinds it to position 0 so the reader starts at
        /// the beginning, and stores the text under the key that HostFormLoading reads. Errors are
        /// logged rather than rethrown, so the form still closes.
        /// </summary>
        private void HostFormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //store the bar layout in the settings service
                var stream = new MemoryStream();
                m_BarManager.SaveLayoutToStream(stream);
                stream.Position = 0;
                var layoutString = new StreamReader(stream).ReadToEnd();
                m_SettingsService.SetValue("stream://barlayout", layoutString);
            }
            catch (Exception ex)
            {
                Logger.Log(string.Format("Error saving toolbar positions: {0}", ex.Message), Category.Info, Priority.Low);
            }
        }

        private void BindToActionCommandService(IEventAggregator eventAggregator)
        {
            eventAggregator.GetEvent<CueCommandRegisteredEvent>().Subscribe(CueCommandRegisteredEventHandler);
            eventAggregator.GetEvent<CueCommandUnregisteredEvent>().Subscribe(CueCommandUnregisteredEventHandler);
        }

        private void CueCommandRegisteredEventHandler(CueCommandRegistrationEventArgs args)
        {
            AddBarItems(args.CueCommand);
        }

        private void CueCommandUnregisteredEventHandler(CueCommandRegistrationEventArgs args)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Creates one button, from the first URI with a supported prefix, so that URI decides its
        /// type: a contextMenu URI first gives a CyretixBarButtonItem. Context and popup URIs also
        /// go through AddLinkToBar, which does nothing unless a bar with that URI exists.
        /// </summary>
        private void AddBarItems(ICueCommand cueCommand)
        {
            BarButtonItem barButtonItem = null;

            foreach (var uri in cueCommand.UIContextUris)
            {
                var parsedUri = ApplicationUri.Parse(uri);

                if (parsedUri.Prefix != "subMenu" && parsedUri.Prefix != "bar" && 
                    parsedUri.Prefix != "contextMenu" && parsedUri.Prefix != "popupMenu")
                    continue;

                if (barButtonItem == null)
                    barButtonItem = CreateBarButtonItem(parsedUri, uri, cueCommand);

                if (parsedUri.Prefix == "subMenu")
                    AddLinkToBarSubItem(barButtonItem, uri);

                if (parsedUri.Prefix == "bar")
                    AddLinkToBar(barButtonItem, uri);

                if (parsedUri.Prefix == "contextMenu" || parsedUri.Prefix == "popupMenu")
                    AddLinkToBar(barButtonItem, uri);   //add it to the top-level bar as the context menu uses the bar to work.
            }
        }

        private BarButtonItem CreateBarButtonItem(ApplicationUri parentUri, string contextUri, ICueCommand cueCommand)
        {
            BarButtonItem barButtonItem;

            // temporary test to see if its a context menu and if so, use the cyretix bar button item for command binding
            if (parentUri.Prefix == "contextMenu")
            {
                barButtonItem = new CyretixBarButtonItem(m_BarManager, cueCommand.Caption);
            }
            else
            {
                barButtonItem = new BarButtonItem(m_BarManager, cueCommand.Caption);
            }

            barButtonItem.Name = cueCommand.Name;
            barButtonItem.Category = GetCategory(cueCommand.CategoryName);
            // An index of -1 means no icon, and the glyph is then left unset.
            barButtonItem.ImageIndex = GetImageIndex(cueCommand.IconUri);

            if (cueCommand.DisableButtonHotKey)
                barButtonItem.Appearance.TextOptions.HotkeyPrefix = HKeyPrefix.None;

            if (barButtonItem.ImageIndex > -1)
                barButtonItem.Glyph = m_ImageList.Images[barButtonItem.ImageIndex];

            barButtonItem.SetMetaData(cueCommand);

            // bind the view/action to the bar item
            BarItemClickedCommandBinder.Bind(cueCommand.Command, barButtonItem);

            return barButtonItem;
        }

        /// <summary>
        /// Pulls in items already registered under menuUri, so commands registered before their
        /// sub-menu still appear in it.
        /// </summary>
        private BarSubItem CreateBarSubItem(string menuUri, string caption, float displayOrder, string[] uiContextUris, string categoryName)
        {
            BarSubItem barSubItem = new BarSubItem(m_BarManager, caption) { Category = GetCategory(categoryName) };

            barSubItem.SetMetaData(menuUri, displayOrder,uiContextUris);

            var barItems = m_BarManager.Items.GetBarItemsByContextUri(menuUri);
            foreach (var barItem in barItems)
            {
                AddLinkToBarLinkHolder(barItem, barSubItem);
            }

            return barSubItem;
        }

        /// <summary>
        /// Does nothing when no bar with that URI exists yet; AddToolbar links the item when the
        /// bar is created.
        /// </summary>
        private void AddLinkToBar(BarItem barItem, string parentBarUri)
        {
            var menu = m_BarManager.Bars.GetBarByUri(parentBarUri);
            if (menu == null)
                return;

            AddLinkToBarLinkHolder(barItem, menu);
        }

        private void AddLinkToBarSubItem(BarItem barItem, string parentUri)
        {
            // Only a sub-menu item counts as a parent; any other item under that URI is ignored.
            var parent = m_BarManager.Items.GetBarItemByUri(parentUri) as BarSubItem;
            if (parent == null)
                return;

            AddLinkToBarLinkHolder(barItem, parent);
        }

        /// <summary>
        /// Names are compared case-insensitively, so an item named "Save" is skipped where "save"
        /// is already linked. Otherwise the item goes before the link that GetNextOrderedItem
        /// returns, or at the end when that returns null.
        /// </summary>
        private static void AddLinkToBarLinkHolder(BarItem barItem, BarLinksHolder parentBarItem)
        {
            //return if we have already added this object.
            foreach (BarItemLink itemLink in parentBarItem.ItemLinks)
            {
                if (itemLink != null 
                    && itemLink.Item != null 
                    && itemLink.Item.Name.Equals(barItem.Name, StringComparison.InvariantCultureIgnoreCase))
                    return;
            }
            var barItemLink = parentBarItem.GetNextOrderedItem(barItem);
            if (barItemLink == null)
            {
                parentBarItem.AddItem(barItem);
                return;
            }
            parentBarItem.InsertItem(barItemLink, barItem);
        }

        private BarManagerCategory GetCategory(string categoryName)
        {
            // Creates the category on first use; later calls with the same name reuse it.
            if (m_BarManager.Categories.IndexOf(categoryName) < 0)
                m_BarManager.Categories.Add(categoryName);

            return m_BarManager.Categories[categoryName];
        }

        /// <summary>
        /// Returns -1 for a null URI or an image the resource service can't supply. Otherwise the
        /// image is cached under its URI, so each icon is fetched once. The first image fixes
        /// ImageSize, so if the first icon is 16x16, later 32x32 icons are scaled to 16x16.
        /// ImageSize is set only while the list is empty, because changing it on a filled ImageList
        /// recreates the list and drops its images.
        /// </summary>
        private int GetImageIndex(string iconUri)
        {
            if (iconUri == null)
                return -1;

            if (m_ImageList.Images.ContainsKey(iconUri))
                return (m_ImageList.Images.IndexOfKey(iconUri));

            var image = ResourceService.GetImage(iconUri);

            if (image == null)
                return -1;

            if (m_ImageList.Images.Count == 0)
                m_ImageList.ImageSize = image.Size;

            m_ImageList.Images.Add(iconUri, image);
            return (m_ImageList.Images.IndexOfKey(iconUri));
        }

        #endregion

        #region IToolbarAndMenuService Members

        public void RegisterStatusBar(Bar statusBar)
        {
            m_StatusBar = statusBar;
        }

        /// <summary>
        /// RegisterStatusBar must be called first. Adding the same controller twice makes
        /// Dictionary.Add throw after the link has already been added.
        /// </summary>
        public void AddStatusItem(IStatusBarItemController controller)
        {
            var statusBarItem = controller.ConfigureStatusBarItem();
            m_StatusBar.ItemLinks.Add(statusBarItem);
            m_Controllers.Add(controller, statusBarItem);
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The flag turns repeated calls into no-ops; only the explicit path disposes the status
        /// bar controllers.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    foreach (var controller in m_Controllers)
                    {
                        controller.Key.Dispose();
                    }
                }
                m_Disposed = true;
            }
        }

        #endregion
    }
}
