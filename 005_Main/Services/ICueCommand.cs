using System.Collections.Generic;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Defines a command that can be used in the UI context as a cue and how it will be displayed.
    /// </summary>
    /// <remarks>An example of a cue is vendor like xxx, for example. Information will be supplied to the system to indicate what should be displayed and names of important cues.</remarks>
    public interface ICueCommand
    {
        /// <summary>
        /// Gets or sets the URI of the cue.
        /// </summary>
        /// <value>The URI of the cue.</value>
        string CueUri { get; set; }

        /// <summary>
        /// Gets or sets the caption.
        /// </summary>
        /// <value>The caption.</value>
        string Caption { get; set; }

        /// <summary>
        /// Gets the category the cue belongs to.
        /// </summary>
        string CategoryName { get; }

        /// <summary>
        /// Gets the name of the cue.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the command_icon_uri.
        /// </summary>
        /// <value>The command_icon_uri.</value>
        string IconUri { get; set; }

        /// <summary>
        /// Order the cue should be displayed (set by default)
        /// </summary>
        float DisplayOrder { get; set; }

        /// <summary>
        /// Gets or sets the UI contexts to which this cue is associated.
        /// </summary>
        IList<string> UIContextUris { get; set; }

        /// <summary>
        /// Gets the command.
        /// </summary>
        /// <value>The command.</value>
        ICommand Command { get; }

        bool DisableButtonHotKey { get; }

        /// <summary>
        /// Registers the command with this cue.
        /// </summary>
        /// <param name="command">The command.</param>
        void RegisterCommand(ICommand command);
    }
}
