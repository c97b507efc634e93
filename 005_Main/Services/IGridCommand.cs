using System.Drawing;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// A grid command for a CAB-adapted command pattern.
    /// </summary>
    public interface IGridCommand
    {
        /// <summary>
        /// The caption for the action
        /// </summary>
        string Caption { get; }

        /// <summary>
        /// The icon for the action
        /// </summary>
        Image Icon { get; }

        /// <summary>
        /// The display order of the action in the UI context.
        /// </summary>
        float DisplayOrder { get; }

        /// <summary>
        /// The command belonging to this action.
        /// </summary>
        ICommand Command { get; }

        /// <summary>
        /// A URI that identifies this command for the purposes of looking up registered confirmation requirements, etc.
        /// </summary>
        string CommandUri { get; }

        /// <summary>
        /// The menu item URI associated with this command
        /// </summary>
        string MenuItemUri { get; }

        /// <summary>
        /// A URI that identifies the parent menu item in the menu structure. (Only set if Ribbon command)
        /// </summary>
        string ParentMenuItemUri { get; }

        /// <summary>
        /// A bool value denoting if the current IGridCommand is a parent command.
        /// </summary>
        bool IsParentCommand { get; }

        /// <summary>
        /// A bool value denoting if the current IGridCommand is a child command.
        /// </summary>
        bool IsChildCommand { get; }

    }
}
