/*
 * Binds the '*' and '?' keys on a DevExpress ButtonEdit to a favourites command and a
 * commodity-code command, and detaches them again through reflection. Each Bind call attaches one
 * more anonymous KeyPress handler, so binding the same editor twice runs each command twice per
 * key. Unbind removes the editor's whole KeyPress entry, which detaches these handlers together
 * with any others on that event.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor {

    internal class CommodityCodeLookupKeyPressCommandBinder {
        private static ILoggingService m_Logger = new LoggerFactory().GetLoggingService(typeof(CommodityCodeLookupKeyPressCommandBinder));

        /// <summary>
        /// Without an expression, both commands receive null. With one, it is compiled once here
        /// and then evaluated against the editor on each matching key press, so the command gets
        /// the editor's value at that moment. Setting Handled keeps '*' or '?' out of the text, and
        /// all other keys pass through.
        /// </summary>
        public static void Bind<R>(ICommand commodityCodeCommand, ICommand favouritesCommand, ButtonEdit target, Expression<Func<ButtonEdit, R>> paramterExpression) {
            if (paramterExpression == null) {
                target.KeyPress += delegate(Object sender, KeyPressEventArgs e) {
                    switch (e.KeyChar) {
                        case '*':
                            e.Handled = true;
                            favouritesCommand.Execute(null);
                            break;
                        case '?':
                            e.Handled = true;
                            commodityCodeCommand.Execute(null);
                            break;
                    }
                };
            }
            else {
                var propDelegate = paramterExpression.Compile();
                target.KeyPress += delegate(Object sender, KeyPressEventArgs e) {
                    switch (e.KeyChar) {
                        case '*':
                            e.Handled = true;
                            favouritesCommand.Execute(propDelegate(target));
                            break;
                        case '?':
                            e.Handled = true;
                            commodityCodeCommand.Execute(propDelegate(target));
                            break;
                    }
                };
            }
        }

        public static void Unbind(ButtonEdit target) {

            // EventKeyPress is the static key under which Control stores its KeyPress handlers in
            // the Events list.
            var keypressEvent = typeof(Control).GetField("EventKeyPress", BindingFlags.NonPublic | BindingFlags.Static).GetValue(target);
            if (keypressEvent == null) return;

            var eventProp = target.GetType().GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance);
            if (eventProp == null) return;

            try {
                var list = (EventHandlerList)eventProp.GetValue(target, null);
                // Removing the entry's current combined delegate detaches every KeyPress handler
                // at once. Any exception is logged at Info level and swallowed.
                list.RemoveHandler(keypressEvent, list[keypressEvent]);
            } catch (Exception) {
                m_Logger.Info("Unable to unbind ButtonEdit");
            }
        }
    }
}
