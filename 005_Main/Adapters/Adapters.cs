using System;

using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Adapters
{
    /// <summary>
    /// Represents a command adapter for form objects
    /// </summary>
    public interface ICommandAdapter
    {
        /// <summary>
        /// Binds a command to a specific object
        /// </summary>
        /// <param name="target">Object to bind the command to.</param>
        /// <param name="command">A command instance. The type of command depends on the WPF composite application library in use.</param>
        void Bind(object target, ICommand command);
    }

    /// <summary>
    /// Represents a menu adapter
    /// </summary>
    public interface IMenuAdapter
    {
        /// <summary>
        /// Adds a menu item
        /// </summary>
        void AddMenuItem(string p, System.Drawing.Image image, EventHandler clickAction);

        /// <summary>
        /// Adds a sub menu
        /// </summary>
        IMenuAdapter AddSubMenu(string caption, System.Drawing.Image icon);
    }
}
