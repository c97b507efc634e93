/*
 * Puts the registry behind instance classes: the static root hands out a RegistryKeyWrapper over
 * the local machine hive, and OpenSubKey returns further wrappers for walking down from there.
 */
using Microsoft.Win32;

namespace CYRETIX.Common.RegistryWrapper
{
    /// <summary>
    /// The registry roots, as <see cref="RegistryKeyWrapper"/>s
    /// </summary>
    public static class RegistryWrapper
    {
        public static RegistryKeyWrapper LocalMachine
        {
            // A new wrapper on every read, each over the same Registry.LocalMachine key.
            get { return new RegistryKeyWrapper(Registry.LocalMachine); }
        }
    }

    public class RegistryKeyWrapper
    {
        private readonly RegistryKey m_Key;

        public RegistryKeyWrapper(RegistryKey key)
        {
            m_Key = key;
        }

        /// <summary>The sub key, or null when there is none.</summary>
        public RegistryKeyWrapper OpenSubKey(string name)
        {
            RegistryKey subKey = m_Key.OpenSubKey(name);
            // A missing key comes back as null rather than wrapped, so callers test the result
            // before going deeper.
            return subKey == null ? null : new RegistryKeyWrapper(subKey);
        }

        public string[] GetSubKeyNames()
        {
            return m_Key.GetSubKeyNames();
        }

        public object GetValue(string name, object defaultValue)
        {
            // defaultValue is returned when the named value does not exist.
            return m_Key.GetValue(name, defaultValue);
        }
    }
}
