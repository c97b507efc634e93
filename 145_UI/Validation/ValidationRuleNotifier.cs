/*
 * Shows validation failures and confirmation prompts through a message-box wrapper, each time
 * resolving the host view from the container and passing it as the box's owner.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Installer.Host;

namespace CYRETIX.Sequoia.Server.Installer.Validation
{
    public class ValidationRuleNotifier : IValidationRuleNotifier
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        
        private readonly IIocContainer m_Container;
        private readonly IMessageBoxWrapper m_MessageBoxWrapper;

        public ValidationRuleNotifier(IIocContainer container, IMessageBoxWrapper messageBoxWrapper)
        {
            m_Container = container;
            m_MessageBoxWrapper = messageBoxWrapper;
        }


        /// <summary>
        /// Returns true when at least one error message was shown. It returns false, with no
        /// dialog, when the sequence is empty or every rule has no messages.
        /// </summary>
        public bool Notify(IEnumerable<IBrokenValidationRule> rules)
        {
            var messageBuilder = new StringBuilder("Unable to continue, please fix the following problems:");
            messageBuilder.AppendLine();
            messageBuilder.AppendLine();

            // Length after the header and the blank line; later comparisons against it tell
            // whether any error has been appended yet.
            int originalLength = messageBuilder.Length;

            foreach (var rule in rules)
            {
                foreach (var error in rule.ErrorMessages)
                {

                    // Puts a line break before every error but the first, so errors "A" and "B"
                    // give " -- A", a newline, then " -- B", with no trailing break.
                    if (messageBuilder.Length > originalLength)
                    {
                        messageBuilder.AppendLine();
                    }
                    messageBuilder.AppendFormat(" -- {0}", error);
                }

            }

            if (messageBuilder.Length == originalLength)
            {
                return false;
            }

            // Resolved on each call; if the view is not an IWin32Window, the as-cast yields null
            // and the wrapper receives null as the owner.
            var view = m_Container.Resolve<IHostView>();

            m_MessageBoxWrapper.Show(view as IWin32Window, messageBuilder.ToString(),
                                     "Problems occured",
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Error);

            return true;
        }


        public bool PromptConfirm(string text, string caption, MessageBoxButtons buttons = MessageBoxButtons.OKCancel, MessageBoxIcon icon = MessageBoxIcon.None)
        {
            var view = m_Container.Resolve<IHostView>();

            var result = m_MessageBoxWrapper.Show(view as IWin32Window, text,
                                                          caption,
                                                          buttons,
                                                          icon);

            // Any other result, such as Cancel or No, counts as a refusal.
            return (result == DialogResult.OK || result == DialogResult.Yes);
        }
    }
}
