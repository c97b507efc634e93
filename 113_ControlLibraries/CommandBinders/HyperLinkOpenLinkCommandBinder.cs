using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CYRETIX.Sequoia.Controls.WinForms.CommandBinders
{
    public static class HyperLinkOpenLinkCommandBinder
    {
        /// <summary>
        /// Binds the specified command to the the hyperlink target.</summary>
        /// <param name="command">The command to bind.</param>
        /// <param name="target">The ButtonEdit target.</param>
        public static void Bind(ICommand command, HyperLinkEdit target)
        {
            target.OpenLink += (sender, e) => command.Execute(e);
        }

        /// <summary>
        /// Unbinds the specified target which was bound via the Bind methods.
        /// </summary>
        /// <param name="target">The target button to unbind.</param>
        public static void Unbind(HyperLinkEdit target)
        {
            FieldInfo eventKeyUp =
                target.Properties.GetType().GetField("openLink", BindingFlags.NonPublic | BindingFlags.Static);
            if (eventKeyUp == null) return;

            object key = eventKeyUp.GetValue(target.Properties);
            if (key == null) return;

            PropertyInfo eventsProp =
                target.Properties.GetType().GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance);
            if (eventsProp == null) return;

            try
            {
                var eventHandlerList =
                    (EventHandlerList)eventsProp.GetValue(target.Properties, null);
                eventHandlerList.RemoveHandler(key, eventHandlerList[key]);
            }
            catch (Exception)
            {
                Console.WriteLine("Unable to unbind HyperLinkEdit");
            }
        }
    }
}
