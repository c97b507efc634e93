using CYRETIX.Sequoia.Client.Interface.Enums;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public interface IStaticDataPrivilegeProvider
    {
        #region Methods

        /// <summary>
        /// Gets the privilege action key.
        /// </summary>
        /// <param name="commandName">Name of the command.</param>
        /// <returns></returns>
        string GetPrivilegeActionKey<TStaticDataType>(StaticDataCommandActionNames commandName);

        /// <summary>
        /// Registers the privilege action keys.
        /// </summary>
        /// <typeparam name="TStaticDataType">The type of the static data type.</typeparam>
        /// <param name="newKey">The new key.</param>
        /// <param name="saveKey">The save key.</param>
        /// <param name="openKey">The open key.</param>
        /// <param name="deleteKey">The delete key.</param>
        /// <param name="showListKey">The show list key.</param>
        void RegisterPrivilegeActionKeys<TStaticDataType>(string newKey, string saveKey, string openKey, string deleteKey, string showListKey);

        #endregion
    }
}
