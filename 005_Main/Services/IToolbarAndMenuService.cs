using CYRETIX.Sequoia.Client.Interface.Adapters;
using DevExpress.XtraBars;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Interface.Delegates;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// A service for populating the Shells Menu and toolbars.
    /// </summary>
    public interface IToolbarAndMenuService
    {
        #region Methods

        /// <summary>
        /// Adds a seperator 
        /// </summary>
        /// <param name="displayOrder">The display order.</param>
        /// <param name="uiContextUris">The UI context uris.</param>
        void AddSeperator(float displayOrder, params string[] uiContextUris);

        /// <summary>
        /// Creates a Sub Menu Bar Item under a toolbar.
        /// </summary>
        /// <param name="menuUri">The menu URI.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="displayOrder">The display order.</param>
        /// <param name="uiContextUris">The UI context URI.</param>
        void AddSubMenu(string menuUri, string caption, float displayOrder, string categoryName, params string[] uiContextUris);



        /// <summary>
        /// Adds a new toolbar to the shell.
        /// </summary>
        /// <param name="menuUri">The menu URI.</param>
        /// <param name="name">The name.</param>
        /// <param name="categoryName">Name of the category.</param>
        void AddToolbar(string menuUri, string name, string categoryName);

        /// <summary>
        /// Hides the category.
        /// </summary>
        /// <param name="categoryName">Name of the category.</param>
        void HideCategory(string categoryName);

        
        /// <summary>
        /// Shows the category.
        /// </summary>
        /// <param name="categoryName">Name of the category.</param>
        void ShowCategory(string categoryName);

        /// <summary>
        /// Creates the popup menu.
        /// </summary>
        /// <param name="containerUri">The container URI.</param>
        /// <returns></returns>
        PopupMenu CreatePopupMenu(string containerUri);

        /// <summary>
        /// Builds up context menu.
        /// </summary>
        /// <param name="uiContextUri">The UI context URI.</param>
        /// <param name="contextMenu">The context menu.</param>
        void BuildUpContextMenu(string uiContextUri, IMenuAdapter contextMenu);

        void BuildUpContextMenu(string uiContextUri, List<IGridCommand> presenterCommands, IMenuAdapter contextMenu, SelectedRowsDelegate selectedRowsDelegate);
        
        /// <summary>
        /// Sets the state of the menu item enabled.
        /// </summary>
        /// <param name="uiContextUri">The UI context URI.</param>
        /// <param name="actionUri">The action URI.</param>
        /// <param name="enabledState">if set to <c>true</c> [enabled state].</param>
        void SetMenuItemEnabledState(string uiContextUri, string actionUri, bool enabledState);
        
        /// <summary>
        /// Registers the status bar.
        /// </summary>
        /// <param name="statusBar">The status bar.</param>
        void RegisterStatusBar(Bar statusBar);  
      
        /// <summary>
        /// Adds the status item.
        /// </summary>
        /// <param name="controller">The controller.</param>
        void AddStatusItem(IStatusBarItemController controller);
        #endregion
    }
}
