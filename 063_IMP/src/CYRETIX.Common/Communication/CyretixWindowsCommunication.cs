/*
 * Reads and writes the hostname, TCP and UDP port settings and two path values in the local
 * machine registry, caching each read value in a nullable field. Hostname and ports live under the
 * Data subkey and fall back to the ICyretixCommunication defaults when absent or unreadable. The
 * paths come from the parent key and have no default. Each setter writes or deletes the registry
 * value and then clears its cache, so the next getter call reads the registry again.
 */
using System;
using Microsoft.Win32;
using Serilog;

namespace CYRETIX.Common.Communication;

public class CyretixWindowsCommunication : ICyretixCommunication
{
    private static readonly string _cyretixSubKey = "SOFTWARE\\Obsafen\\CYRETIX";
    /// <summary>
    /// Child of the key above; the hostname and both ports are stored here, while the two paths sit
    /// in the parent key.
    /// </summary>
    private static readonly string _cyretixDataSubKey = "SOFTWARE\\Obsafen\\CYRETIX\\Data";
    private static readonly string _hostnameName = "CyretixHostname";
    private static readonly string _tcpPortName = "TcpPortNumber";
    private static readonly string _udpPortName = "UdpPortNumber";
    private readonly string _uiPathName = "UserInterfacePath";
    private readonly string _ssPathName = "ServiceStarterPath";
    /// <summary>
    /// A null cache means either not yet read or not found, so a missing registry value is looked
    /// up again on every getter call.
    /// </summary>
    private string? _hostname;
    private ushort? _tcpPort;
    private ushort? _udpPort;
    private string? _uiPath;
    private string? _ssPath;
    
    public string GetHostname()
    {
        // If the value is absent, TryGetString returns null, the cache stays null and the default
        // hostname is returned.
        return (_hostname ??= TryGetString(_cyretixDataSubKey, _hostnameName)) ?? ICyretixCommunication.DefaultHostname;
    }
    public void SetHostname(string hostname)
    {
        SetOrDeleteValue(_cyretixDataSubKey, _hostnameName, hostname, RegistryValueKind.String);
        // Clearing the cache makes the next GetHostname read back what was actually written, or
        // fall back to the default after a null-driven deletion.
        _hostname = null;
    }
    
    public ushort GetTcpPort()
    {
        return (_tcpPort ??= TryGetPort(_tcpPortName)) ?? ICyretixCommunication.DefaultTcpPort;
    }
    /// <summary>
    /// Passing null deletes the registry value, so GetTcpPort then returns the default port.
    /// </summary>
    public void SetTcpPort(ushort? port)
    {
        SetPort(_tcpPortName, port);
        _tcpPort = null;
    }
    
    public ushort GetUdpPort()
    {
        return (_udpPort ??= TryGetPort(_udpPortName)) ?? ICyretixCommunication.DefaultUdpPort;
    }
    public void SetUdpPort(ushort? port)
    {
        SetPort(_udpPortName, port);
        _udpPort = null;
    }

    private ushort? TryGetPort(string name)
    {
        var value = TryGetValue(_cyretixDataSubKey, name);
        if (value == null)
            return null;

        try
        {
            // A DWord comes back as an int; a stored 70000 exceeds 65535, throws OverflowException
            // and ends up as null, so the caller uses the default port.
            return Convert.ToUInt16(value);
        }
        catch (Exception ex)
        {
            Log.Error(ex, "The registry value at RegistryKey: {RegistryKey} could not be converted to a ushort. Value: {Value}", $"{_cyretixDataSubKey}\\{name}", value);
            return null;
        }
    }
    private void SetPort(string name, ushort? port)
    {
        // Ports are written as DWord, which TryGetPort converts back to ushort.
        SetOrDeleteValue(_cyretixDataSubKey, name, port, RegistryValueKind.DWord);
    }
    
    // UI-Path
    public string? GetUserInterfacePath()
    {
        // Unlike hostname and ports, there is no default here, so callers must handle null.
        return _uiPath ??= TryGetValue(_cyretixSubKey, _uiPathName)?.ToString();
    }
    
    // SS-Path
    public string? GetServiceStarterPath()
    {
        return _ssPath ??= TryGetValue(_cyretixSubKey, _ssPathName)?.ToString();
    }

    private static object? TryGetValue(string subKey, string name)
    {
        // Opened read-only; a missing or inaccessible key is logged and yields null, which every
        // getter treats as "not set".
        using var hKey = Registry.LocalMachine.OpenSubKey(subKey, writable: false);
        if (hKey == null)
        {
            Log.Error("The Registry SubKey: {SubKey} does not exist or could not be accessed.", subKey);
            return null;
        }

        return hKey.GetValue(name);  // returns null if the value doesn't exist
    }
    private static string? TryGetString(string subKey, string name)
    {
        var result = TryGetValue(subKey, name);
        return result?.ToString();
    }
    private static void SetOrDeleteValue(string subKey, string name, object? value, RegistryValueKind registryValueKind = RegistryValueKind.Unknown)
    {
        // The key is opened but never created, so if it is absent the write or delete is skipped
        // after logging.
        using var hKey = Registry.LocalMachine.OpenSubKey(subKey, writable: true);
        if (hKey == null)
        {
            Log.Error("The Registry SubKey: {SubKey} does not exist or could not be accessed.", subKey);
            return;
        }

        if (value == null)
        {
            // Passing throwOnMissingValue: false makes deleting a value that does not exist a
            // no-op rather than an exception.
            hKey.DeleteValue(name, throwOnMissingValue: false);
            Log.Debug("The registry value at RegistryKey: {RegistryKey} has been deleted.", $"{subKey}\\{name}");
            return;
        }
        hKey.SetValue(name, value, registryValueKind);
        Log.Debug("The registry value at RegistryKey: {RegistryKey} has been set to Value: {Value}.", $"{subKey}\\{name}", value);
    }
}
