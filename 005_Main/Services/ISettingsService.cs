namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Provides facilities to set and retrieve persistent configuration (settings).
    /// </summary>
    /// <remarks>
    /// Implementations of this interface must be prepared for multi-threaded calls.
    /// </remarks>
    public interface ISettingsService
    {
        #region Methods

        /// <summary>
        /// Gets a value from the settings.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="name">The name of the setting.</param>
        /// <returns>The value of the setting.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">If the given name is not known to exist.</exception>
        T GetValue<T>(string name);

        /// <summary>
        /// Gets the value with default.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="name">The name.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <returns>The value of the setting.</returns>
        T GetValueWithDefault<T>(string name, T defaultValue);

        /// <summary>
        /// Sets a value to be persisted as settings.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="name">The name of the setting.</param>
        /// <param name="value">The value to be saved.</param>
        void SetValue<T>(string name, T value);

        #endregion
    }
}
