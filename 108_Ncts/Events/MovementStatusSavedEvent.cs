namespace CYRETIX.Sequoia.Client.Ncts.Events {
  using CYRETIX.Sequoia.Common.Domain.Events;
  using CYRETIX.Sequoia.Composite.WinForms.Events;

  /// <summary>
  /// The event raised once the movement status is saved.
  /// </summary>
  /// <remarks>
  /// The <see cref="CompositeEvent{TPayload}.Payload" /> is
  /// the identifier of the movement.
  /// </remarks>
  public class MovementStatusSavedEvent : CompositeEvent<IEntityIdentifier> { }
}
