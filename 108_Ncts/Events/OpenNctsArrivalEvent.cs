namespace CYRETIX.Sequoia.Client.Ncts.Events {
  using CYRETIX.Sequoia.BusinessObjectModel;
  using CYRETIX.Sequoia.Composite.WinForms.Events;

  /// <summary>
  /// The event raised to open NCTS arrival.
  /// </summary>
  public class OpenNctsArrivalEvent : CompositeEvent<NctsArrival> { }
}
