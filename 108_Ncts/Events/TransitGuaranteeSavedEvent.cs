namespace CYRETIX.Sequoia.Client.Ncts.Events {

  using CYRETIX.Sequoia.Common.Domain.Events;
  using CYRETIX.Sequoia.Composite.WinForms.Events;

  /// <summary>
  /// The event raised once the movement guarantee is saved.
  /// </summary>
  /// <remarks>
  /// The <see cref="CompositeEvent{TPayload}.Payload" /> is
  /// the identifier of the movement guarantee.
  /// </remarks>
  public class TransitGuaranteeSavedEvent : CompositeEvent<IEntityIdentifier> { }
}
