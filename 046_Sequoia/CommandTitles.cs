/*
 * Collects the display titles of the client's commands as compile-time string constants, grouped
 * under File, Navigate, Tools, Data and Help.
 */
namespace CYRETIX.Sequoia.Client.Core
{
  /// <summary>
  /// Const values are inlined at each place they are used, and internal keeps them visible only
  /// inside this assembly.
  /// </summary>
  internal static class CommandTitles
  {
    /// <summary>
    /// Menu titles read "Menu - Item", while Navigate titles carry no such prefix and, from New
    /// onwards, are bare verbs.
    /// </summary>
    internal const string FileExit = "File - Exit";
    internal const string NavigateBackward = "Navigate Backward";
    internal const string NavigateForward = "Navigate Forward";
    internal const string NavigateNew = "New";
    internal const string NavigateOpen = "Open";
    internal const string NavigateDelete = "Delete";
    internal const string NavigateRefresh = "Refresh";
    internal const string ToolsSettings = "Tools - Settings";
    internal const string DataAirCarriers = "Data - Air Carriers";
    internal const string DataLocations = "Data - Locations";
    internal const string DataEuCustomsOffices = "Data - EU Customs Offices";
    internal const string DataOceanCarriers = "Data - Ocean Carriers";
    internal const string DataCountries = "Data - Countries";
    internal const string DataWarehousePremises = "Data - Warehouse Premises";
    /// <summary>
    /// The field name DataErtsSheds and its text "QUANEBEX Sheds" differ, so search by value as
    /// well as by name.
    /// </summary>
    internal const string DataErtsSheds = "Data - QUANEBEX Sheds";
    internal const string DataAgents = "Data - Agents";
    internal const string DataQuasalixSupervisingOffices = "Data - QUASALIX Supervising Offices";
    internal const string HelpAbout = "Help - About";
    internal const string HelpDownloadSupportApplication = "Help - Download CYRETIX Support Application";
    internal const string HelpLoggedInUsers = "Help - Logged In Users";
    internal const string HelpLaunchResourceCentreWebPage = "Help - Sequoia Resource Centre";
  }
}
