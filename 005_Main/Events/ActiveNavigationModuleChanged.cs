using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    /// <summary>
    /// Event fired whenever someone clicks on the SSOW/INW/CT/Data/Accounts navigation module buttons.
    /// </summary>
    public class ActiveNavigationModuleChanged : CompositeEvent<object>
    {
        /* Do nothing */
    }
}
