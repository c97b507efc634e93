namespace CYRETIX.Sequoia.Composite.WinForms.Events
{
    /// <summary>
    /// Asks the navigation bar to show the group of the named module.
    /// </summary>
    public class ChangeModuleEvent : CompositeEvent<string>
    {
    }
}
