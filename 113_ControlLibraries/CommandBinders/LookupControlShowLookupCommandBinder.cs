using CYRETIX.Common;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Controls.WinForms.CommandBinders
{
    public static class LookupControlShowLookupCommandBinder
    {
        /// <summary>
        /// Binds the specified command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <param name="target">The target.</param>
        public static void Bind(ICommand command, EntityLookupControl target)
        {
            target.ShowLookupClicked += (sender, e) => command.Execute(e);
        }

        /// <summary>
        /// Unbinds the specified target which was bound via the Bind methods.
        /// </summary>
        /// <param name="target">The target button to unbind.</param>
        public static void Unbind(EntityLookupControl target)
        {
            target.UnbindEvents();
        }
    }
}
