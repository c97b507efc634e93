namespace CYRETIX.Sequoia.Client.Ncts.Events {

  using CYRETIX.Sequoia.Composite.WinForms.Events;

  /// <summary>
  /// The event raised when the number of available nctsFallback serial numbers is too low
  /// </summary>
  public class AvailableNctsFallbackSerialNumberCountLowEvent : CompositeEvent<string> { }
}
