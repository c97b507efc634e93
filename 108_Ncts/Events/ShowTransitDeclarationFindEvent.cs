namespace CYRETIX.Sequoia.Client.Ncts.Events {
  using CYRETIX.Sequoia.Client.Interface.Services;
  using CYRETIX.Sequoia.Composite.WinForms.Events;

  /// <summary>
  /// The event raised to show the find transit declaration screen.
  /// </summary>
  public class ShowTransitDeclarationFindEvent : CompositeEvent<INavigationFolderNode> { }
}
