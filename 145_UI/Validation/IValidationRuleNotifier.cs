/*
 * Shows broken validation rules and confirmation prompts, returning the user's answer as a
 * boolean.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Server.Installer.Validation
{
    public interface IValidationRuleNotifier
    {
        bool Notify(IEnumerable<IBrokenValidationRule> rules);

        /// <summary>
        /// By default the prompt has OK and Cancel buttons and no icon.
        /// </summary>
        bool PromptConfirm(string text, string caption, MessageBoxButtons buttons = MessageBoxButtons.OKCancel, MessageBoxIcon icon = MessageBoxIcon.None);
    }
}
