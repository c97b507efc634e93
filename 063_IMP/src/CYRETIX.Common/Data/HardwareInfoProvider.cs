/*
 * Describes the local machine and its network setup. Hardware and OS details are read once through
 * a WMI wrapper and cached. GetLocalNetworkInfo combines the cached system name, the hosting TCP
 * port and a fresh scan of the active IPv4 interfaces.
 */
using System.Net.NetworkInformation;
using System.Net.Sockets;
using ADM.Common.Models;
using Amc.Windows;

namespace CYRETIX.Common.Data;

public static class HardwareInfoProvider
{
    public static WMI WMI { get; } = new();

    /// <summary>
    /// Lazy builds the record on first access only, using its default thread-safe mode, so every
    /// later read returns the same instance without querying WMI again.
    /// </summary>
    private static readonly Lazy<HardwareInformationDto> _localHardwareInfo = new(() =>
    {
        return new
        (
            WMI.ComputerName,
            WMI.OSManufacturer,
            WMI.OSCaption,
            WMI.OSVersion,
            WMI.OSArchitecture,
            WMI.OSSerialNumber,
            WMI.ComputerManufacturer,
            WMI.ProcessorId,
            WMI.ProcessorName,
            WMI.BaseBoardManufacturer,
            WMI.BaseBoardProduct,
            WMI.BaseBoardVersion,
            (long)WMI.TotalPhysicalMemory
        );
    });

    public static HardwareInformationDto LocalHardwareInfo => _localHardwareInfo.Value;

    public static NetworkConfigurationDto GetLocalNetworkInfo()
    {
        return new(null, LocalHardwareInfo.SystemName, CyretixEnvironment.Hosting.TcpPort, GetLocalIPv4Addresses());
    }

    /// <summary>
    /// Returns at most one entry per interface, or an empty list when no interface qualifies. Each
    /// call scans the interfaces again instead of caching them.
    /// </summary>
    public static List<IPAddressDto> GetLocalIPv4Addresses()
    {
        List<IPAddressDto> ipAddresses = [];

        var networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

        foreach (var networkInterface in networkInterfaces)
        {
            // Interfaces that are down, are loopback or lack IPv4 support are skipped.
            if (networkInterface.Supports(NetworkInterfaceComponent.IPv4) 
            && networkInterface.OperationalStatus == OperationalStatus.Up
            && networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback)
            {
                var ipProperties = networkInterface.GetIPProperties();
                
                foreach (var unicastAddress in ipProperties.UnicastAddresses)
                {
                    if (unicastAddress.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        // The address and the mask are written in dotted decimal by joining their
                        // bytes with '.'. The break then stops after the interface's first IPv4
                        // unicast address.
                        ipAddresses.Add(new(networkInterface.Id, networkInterface.Name, String.Join('.', unicastAddress.Address.GetAddressBytes()), String.Join('.', unicastAddress.IPv4Mask.GetAddressBytes())));

                        break;
                    }
                }
            }
        }

        return ipAddresses;
    }
}
