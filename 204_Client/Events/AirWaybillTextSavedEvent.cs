namespace CYRETIX.Sequoia.Client.Transportation.Events
{
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// AirWaybillTextSavedEvent class
    /// </summary>
    public class AirWaybillTextSavedEvent : CompositeEvent<object>
    {
    }
}
