using System.Collections.Generic;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Server.Installer.Tasks
{
    /// <summary>
    /// Represents a step carried out as part of a parent installation task
    /// </summary>
    public interface IInstallSubTask : INotifyPropertyChanged
    {
        int ParentDisplayOrder { get; }
        int DisplayOrder { get; }
        InstallStateEnum State { get; }
        List<IErrorDetail> ErrorDetails { get; }
        string Description { get; }
        string DisplayName { get; }
        string UniqueIdentifier { get; }

        /// <summary>
        /// Executes the sub task's logic using the state handed in
        /// </summary>
        /// <param name="setupStateBag">The installation state</param>
        void Execute(IDictionary<string, object> setupStateBag);
    }
}
