using System.Collections.Generic;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Server.Installer.Tasks
{
    /// <summary>
    /// Represents a task required to install the product
    /// UI by default will host the view returned by the
    /// View property if and only if the object's State is not NotExecuted
    /// </summary>
    /// <remarks>
    /// Tasks get setup first then executed, after all tasks get setup
    /// </remarks>
    public interface IInstallTask : INotifyPropertyChanged
    {
        object View { get; }
        string DisplayName { get; }
        string Description { get; }
        ImageEnum DisplayImage { get; }
        string UniqueIdentifier { get; }
        int DisplayOrder { get; }
        InstallStateEnum State { get; }
        List<string> Dependencies { get; }
        List<IErrorDetail> ErrorDetails { get; }

        /// <summary>
        /// Sets up the installation task with any
        /// persisted state handed into it via the
        /// setupStateBag
        /// </summary>
        /// <param name="setupStateBag">The persisted state from previous runs of the installer</param>
        void Setup(IDictionary<string, object> setupStateBag);

        /// <summary>
        /// Executes the installation task's logic
        /// </summary>
        void Execute();
    }
}
