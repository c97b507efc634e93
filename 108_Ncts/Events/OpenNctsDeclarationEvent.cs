namespace CYRETIX.Sequoia.Client.Ncts.Events {
  using CYRETIX.Sequoia.BusinessObjectModel;
  using CYRETIX.Sequoia.Composite.WinForms.Events;

  /// <summary>
  /// The event raised to open NCTS declaration.
  /// </summary>
  public class OpenNctsDeclarationEvent : CompositeEvent<NctsDeclaration> { }
}
