/*
 * Shows a list of error strings in one OK-only message box, through the console of the given
 * node's snap-in.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;

namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc
{
    public class UiMessaging
    {
        public void ShowErrors(ScopeNode node, IList<string> errors, string caption)
        {
            var message = new StringBuilder();

            foreach (var error in errors)
            {
                // Each error becomes its own line, so ["A", "B"] gives " - A\n - B\n"; an empty
                // list gives an empty message.
                message.AppendFormat(" - {0}\n", error);
            }

            node.SnapIn.Console.ShowDialog(
                new MessageBoxParameters
                    {
                        Caption = caption,
                        Buttons = System.Windows.Forms.MessageBoxButtons.OK,
                        Text = message.ToString()
                    });
        }
    }
}
