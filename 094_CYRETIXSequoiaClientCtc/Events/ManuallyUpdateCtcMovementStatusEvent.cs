/*
 * Declares an internal event with a string argument, usable only inside this assembly.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Events
{
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    internal class ManuallyUpdateCtcMovementStatusEvent : CompositeEvent<string>
    {
    }
}
