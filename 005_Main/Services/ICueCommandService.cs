using System.Collections.Generic;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// A service that provides registration of cue commands and retrieving those registrations for display purposes.
    /// </summary>
    ///  <remarks>An example of a cue is a vendor like xxx, for example The registration of cue commands allows the combination of command (CAB adaption of the command pattern) etc are specific information about what the cue looks like.</remarks>
    public interface ICueCommandService
    {
        void RegisterCommand(string cueUri, string caption, string iconUri, string category, float displayOrder, string name, ICommand command, params string[] cueContextUris);

        void RegisterCommand(string cueUri, string caption, string iconUri, string category, float displayOrder, string name, ICommand command, bool disableButtonHotKey, params string[] cueContextUris);

        void RegisterCommand(string cueUri, ICommand command);

        /// <summary>
        /// Unregisters a commands that has been registered as a cue command.
        /// <remarks>This is used when a plugin is being unloaded</remarks>
        /// </summary>
        /// <param name="cueUri">The cue URI to unregister.</param>
        void UnregisterCommand(string cueUri);

        /// <summary>
        /// Gets the registered cues for the specified context.
        /// </summary>
        /// <param name="cueContextUri">The cue context URI.</param>
        /// <returns>A list of cues, or null if none were registered.</returns>
        IEnumerable<ICueCommand> GetCuesByContext(string cueContextUri);

        /// <summary>
        /// Gets all cues registered with the cue command service.
        /// </summary>
        /// <returns>A collection of ICueCommands</returns>
        IEnumerable<ICueCommand> GetAllCues();

        /// <summary>
        /// Gets the cue by its corresponding URI.
        /// </summary>
        /// <param name="cueUri">The cue's URI</param>
        /// <returns>The cue with the corresponding URI, or null if no cue with that URI was found.</returns>
        ICueCommand GetCueByUri(string cueUri);
    }
}
