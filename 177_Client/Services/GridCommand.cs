namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    using System.Drawing;

    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>GridCommand</summary>
    public class GridCommand : IGridCommand
    {
        #region Properties

        /// <summary>Gets the caption.</summary>
        public string Caption { get; private set; }

        /// <summary>Gets the icon.</summary>
        public Image Icon { get; private set; }

        /// <summary>Gets the display order.</summary>
        public float DisplayOrder { get; private set; }

        /// <summary>Gets the command.</summary>
        public ICommand Command { get; private set; }

        /// <summary>Gets the command URI.</summary>
        public string CommandUri { get; private set; }

        /// <summary>
        /// gets the menu item URI.
        /// </summary>
        public string MenuItemUri { get; private set; }

        /// <summary>
        /// gets the parent menu item URI
        /// </summary>
        public string ParentMenuItemUri { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is a parent command.
        /// </summary>
        public bool IsParentCommand { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is child command.
        /// </summary>
        public bool IsChildCommand { get; private set; }

        #endregion

        #region Constructors and Destructors

        /// <summary>Initializes a new instance of the <see cref="GridCommand"/> class.</summary>
        ///
        /// <param name="caption">The caption.</param>
        /// <param name="icon">The icon.</param>
        /// <param name="displayOrder">The display order.</param>
        /// <param name="command">The command.</param>
        public GridCommand(string caption, Image icon, float displayOrder, ICommand command)
        {
            Caption = caption;
            Icon = icon;
            DisplayOrder = displayOrder;
            Command = command;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GridCommand"/> class.
        /// </summary>
        /// <param name="caption">The caption.</param>
        /// <param name="icon">The image.</param>
        /// <param name="menuItemUri">The menu item URI.</param>
        /// <param name="displayOrder">The display order.</param>
        public GridCommand(string caption, Image icon, string menuItemUri, float displayOrder)
        {
            Caption = caption;
            Icon = icon;
            DisplayOrder = displayOrder;
            MenuItemUri = menuItemUri;
            IsParentCommand = true;
        }

        /// <summary>Initializes a new instance of the <see cref="GridCommand"/> class.</summary>
        /// <param name="caption">The caption.</param>
        /// <param name="icon">The image.</param>
        /// <param name="displayOrder">The display order.</param>
        /// <param name="command">The command.</param>
        /// <param name="parentCommandUri">The parent command URI.</param>
        public GridCommand(string caption, Image icon, float displayOrder, ICommand command, string parentCommandUri)
        {
            Caption = caption;
            Icon = icon;
            DisplayOrder = displayOrder;
            Command = command;
            ParentMenuItemUri = parentCommandUri;
            IsParentCommand = false;
            IsChildCommand = true;
        }

        #endregion
    }
}
