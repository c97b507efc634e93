namespace CYRETIX.Sequoia.Client.Ncts.Events {
  using CYRETIX.Sequoia.BusinessObjectModel;
  using CYRETIX.Sequoia.Composite.WinForms.Events;

  /// <summary>
  /// The event raised to open NCTS unloading remarks.
  /// </summary>
  public class OpenNctsUnloadingRemarksEvent : CompositeEvent<NctsUnloadingRemarksHeader> { }
}
