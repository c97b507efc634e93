/*
 * Reads and writes settings under HKEY_LOCAL_MACHINE through a private descriptor class that holds
 * a subkey path, a value name and a value kind. The public static methods pick a descriptor for
 * each setting and choose the default or error used when it is absent. Each read opens the subkey
 * read-only and disposes it in the same call, so nothing is cached here. Writes open the subkey
 * writable and do nothing if it does not exist. A null value kind marks a descriptor as read-only.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Win32;
using Serilog;

namespace CYRETIX.Common;

public static class CyretixRegistry
{
    public static bool IsCyretixInstalled()
    {
        // A value of any type counts as installed, including a blank string, which GetInstallDir
        // would reject.
        return CyretixRegistryKey.InstallDir.GetValue() != null;
    }

    public static string GetInstallDir()
    {
        return CyretixRegistryKey.InstallDir.GetRequiredString("The CYRETIX Install Path is not present in the registry!");
    }

    public static string GetHostname()
    {
        // Falls back to the loopback address when the subkey or the value is absent.
        return CyretixRegistryKey.Hostname.GetString("127.0.0.1");
    }

    public static void SetHostname(string hostname)
    {
        CyretixRegistryKey.Hostname.SetOrDeleteValue(hostname);
    }

    public static ushort GetTcpPort()
    {
        // The non-null default makes .Value safe. For example, a stored "abc" or a DWord of 70000
        // is logged as an error and 62110 is returned.
        return CyretixRegistryKey.TcpPort.GetUInt16(62110, false).Value;
    }

    public static void SetTcpPort(ushort? tcpPort)
    {
        // A null port deletes the value instead of writing one.
        CyretixRegistryKey.TcpPort.SetOrDeleteValue(tcpPort);
    }

    // ReSharper disable once InconsistentNaming
    private class CyretixRegistryKey(string subKey, string name, RegistryValueKind? valueKind)
    {
        /// <summary>
        /// A null kind makes SetValue and DeleteValue throw InvalidOperationException for this
        /// descriptor.
        /// </summary>
        public static readonly CyretixRegistryKey InstallDir = new("SOFTWARE\\Obsafen\\CYRETIX", "InstallPath", null);
        public static readonly CyretixRegistryKey Hostname = new("SOFTWARE\\Obsafen\\CYRETIX\\Data", "CyretixHostname", RegistryValueKind.String);
        public static readonly CyretixRegistryKey TcpPort = new("SOFTWARE\\Obsafen\\CYRETIX\\Data", "TcpPortNumber", RegistryValueKind.DWord);

        public string SubKey { get; } = subKey;
        public string Name { get; } = name;
        public RegistryValueKind? ValueKind { get; } = valueKind;

        [return: NotNullIfNotNull("defaultValue")]
        public object? GetValue(object? defaultValue = null)
        {
            using var keyPath = Registry.LocalMachine.OpenSubKey(SubKey, false);
            // RegistryKey.GetValue returns defaultValue when the name is missing, so a missing
            // subkey and a missing value both give the default.
            return keyPath == null ? defaultValue : keyPath.GetValue(Name, defaultValue);
        }

        public object GetRequiredValue(string errorMessage = "The required value was not present in the registry.")
        {
            var value = GetValue();
            if (value == null)
                throw new InvalidRegistryException(SubKey, Name, value, true, null!, errorMessage);
            return value;
        }

        [return: NotNullIfNotNull("defaultValue")]
        public string? GetString(string? defaultValue = null)
        {
            var value = GetValue();
            // Non-string data is converted with ToString, so a DWord of 5 becomes "5".
            return value == null ? defaultValue : value.ToString();
        }

        public string GetRequiredString(string errorMessage = "The required string value was not present in the registry.")
        {
            var value = GetString();
            // Whitespace-only strings are treated the same as missing ones.
            if (string.IsNullOrWhiteSpace(value))
                throw new InvalidRegistryException(SubKey, Name, value, true, null!, errorMessage);
            return value;
        }

        [return: NotNullIfNotNull("defaultValue")]
        public ushort? GetUInt16(ushort? defaultValue = default, bool throwIfCantConvert = false)
        {
            var value = GetValue();
            if (value == null)
                return defaultValue;

            try
            {
                // Accepts the int returned for a DWord as well as numeric strings. A negative
                // number or one above 65535 throws OverflowException, which the catch below
                // handles.
                return Convert.ToUInt16(value);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "The registry value at {RegistryKey} {ValueName} could not be converted to a uint16. Value: {Value}", SubKey, Name, value);
                if (!throwIfCantConvert)
                    return defaultValue;

                throw new InvalidRegistryException(SubKey, Name, value, false, ex, $"The registry value '{value}' could not be converted to a uint16.");
            }
        }

        public ushort GetRequiredUInt16(string errorMessage = "The required uint16 value was not present in the registry.")
        {
            // Passing true makes bad data throw with IsRequired false, while an absent value
            // reaches the null check and throws with IsRequired true.
            var value = GetUInt16(default, true);
            if (value == null)
                throw new InvalidRegistryException(SubKey, Name, value, true, null!, errorMessage);
            return value.Value;
        }

        public void SetValue(object value)
        {
            if (ValueKind == null)
                throw new InvalidOperationException("The registry value at {RegistryKey} {ValueName} cannot be changed. It is read-only.");

            using var key = Registry.LocalMachine.OpenSubKey(SubKey, true);
            // The subkey is not created, so a write to a missing key is silently dropped.
            if (key == null)
                return;

            // The previous value is read only so it can appear in the debug log.
            var oldValue = key.GetValue(Name);
            key.SetValue(Name, value, ValueKind.Value);
            Log.Debug("The registry name/value pair {KeyName} {ValueName} has been set to Value: {Value} ({DataType}). OldValue: {OldValue}",
                SubKey, Name, value, ValueKind, oldValue);
        }

        public void DeleteValue()
        {
            if (ValueKind == null)
                throw new InvalidOperationException("The registry value at {RegistryKey} {ValueName} cannot be deleted. It is read-only.");

            using var key = Registry.LocalMachine.OpenSubKey(SubKey, true);
            if (key == null)
                return;

            var oldValue = key.GetValue(Name);
            // The false argument keeps a value that is already missing from raising an error.
            key.DeleteValue(Name, false);
            Log.Debug("The registry name/value pair {KeyName} {ValueName}: {Value} has been deleted.",
                SubKey, Name, oldValue);
        }

        public void SetOrDeleteValue(object? value)
        {
            // The && binds tighter than the ||, so this deletes on null or on a blank string for a
            // String-kind value. For example, SetHostname("  ") deletes the hostname and
            // SetTcpPort(null) deletes the port.
            if (value == null || ValueKind == RegistryValueKind.String && string.IsNullOrWhiteSpace(value as string))
                DeleteValue();
            else
                SetValue(value);
        }

    }
}

/// <summary>
/// Carries the subkey, the value name and the offending value. IsRequired is true for a missing
/// value and false for one that could not be converted.
/// </summary>
public class InvalidRegistryException(string subKey, string name, object? value, bool isRequired, Exception innerException = null!, string message = "The registry name/value pair is invalid.")
    : Exception(message, innerException)
{
    public string RegistrySubKey { get; } = subKey;
    public string Name { get; } = name;
    public object? Value { get; } = value;
    public bool IsRequired { get; } = isRequired;
}
