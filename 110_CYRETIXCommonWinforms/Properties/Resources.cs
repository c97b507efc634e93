namespace CYRETIX.Common.Winforms.Properties
{
  /// <summary>
  /// Messages of the Windows service controls (the resource file of this assembly is not part of the source).
  /// </summary>
  internal static class Resources
  {
    internal const string WindowsServiceControllerTimedOutWaitingForStartMessage = "Timed out waiting for the service to start.";
    internal const string WindowsServiceControllerUnableToStartServiceMessage = "Unable to start the service.";
    internal const string WindowsServiceControllerTimedOutWaitingForStopMessage = "Timed out waiting for the service to stop.";
    internal const string WindowsServiceControllerUnableToStopServiceMessage = "Unable to stop the service.";
    internal const string WindowsServiceControllerTimedOutWaitingForRestartMessage = "Timed out waiting for the service to restart.";
    internal const string WindowsServiceControllerUnableToRestartServiceMessage = "Unable to restart the service.";
  }
}
