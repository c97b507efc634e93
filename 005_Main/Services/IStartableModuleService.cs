using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Interface for startable module services
    /// </summary>
    public interface IStartableModuleService
    {
        #region Methods

        /// <summary>
        /// Registers the specified startable module service.
        /// </summary>
        /// <param name="info">The info.</param>
        void Register(IStartableModuleInfo info);

        /// <summary>
        /// Gets the module details.
        /// </summary>
        /// <returns></returns>
        IEnumerable<IStartableModuleInfo> GetModuleDetails();
        #endregion


    }
}
