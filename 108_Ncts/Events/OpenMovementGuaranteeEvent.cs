namespace CYRETIX.Sequoia.Client.Ncts.Events {

  using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
  using CYRETIX.Sequoia.Composite.WinForms.Events;

  /// <summary>
  /// The event raised to open a movement guarantee
  /// </summary>
  public class OpenMovementGuaranteeEvent : CompositeEvent<IMovementGuarantee> { }
}
