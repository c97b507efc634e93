namespace CYRETIX.Sequoia.Client.Ncts.Events {

  using CYRETIX.Sequoia.Common.Domain.Events;
  using CYRETIX.Sequoia.Composite.WinForms.Events;

  /// <summary>
  /// The event raised to open Ncts Status History
  /// </summary>
  public class OpenNctsStatusHistoryEvent : CompositeEvent<IEntityIdentifier> { }
}
