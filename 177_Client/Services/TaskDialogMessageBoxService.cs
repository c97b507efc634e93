/*
 * Shows modal task dialogs for alerts, for delete, save, send, question and confirm prompts, and
 * for dialogs configured by the caller, and returns the clicked button as a typed result. Each
 * public method builds a TaskDialog, attaches DialogCallback so that a clicked hyperlink is opened
 * through ProcessWrapper, and passes the dialog to ShowDialog or ShowDialogWithCheckBoxControl.
 * Both helpers ask GetDialogOwner which form should own the dialog. GetDialogOwner finds it by
 * scanning the active views of every region in the injected region manager, and prefers a form not
 * named as the shell when several are open. The button IDs set here come back as an int that is
 * cast straight to each prompt's result enum.
 */
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common.FileSystem;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Controls.WinForms.TaskDialog;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    /// <summary>
    /// The shorter overloads of Alert, PromptDelete, PromptSave and PromptQuestion only fill in
    /// defaults and delegate to the fullest overload, so a change in behaviour belongs in that
    /// fullest overload.
    /// </summary>
    public class TaskDialogMessageBoxService : IMessageBoxService
    {
        /// <summary>
        /// Queried each time a dialog is shown rather than once, so the owner matches whichever
        /// views are active at that moment.
        /// </summary>
        private readonly IRegionManager m_RegionManager;

        public TaskDialogMessageBoxService(IRegionManager regionManager)
        {
            m_RegionManager = regionManager;
        }

        public void Alert(string windowCaption, string mainIntruction, string messageText)
        {
            // Defaults to no icon and hyperlinks turned off.
            Alert(windowCaption, mainIntruction, messageText, DialogIcon.None, false);
        }

        public void Alert(string windowCaption, string mainIntruction)
        {
            // Passes null message text, so Content is left null.
            Alert(windowCaption, mainIntruction, null);
        }

        public void Alert(string windowCaption, string mainIntruction, string messageText, bool enableHyperlinks)
        {
            Alert(windowCaption, mainIntruction, messageText, DialogIcon.None, enableHyperlinks);
        }

        public void Alert(string windowCaption, string mainIntruction, string messageText, DialogIcon icon)
        {
            Alert(windowCaption, mainIntruction, messageText, icon, false);
        }

        public void Alert(string windowCaption, string mainIntruction, string messageText, DialogIcon icon,
                          bool enableHyperlinks)
        {
            // Every Alert overload ends here. No Buttons are assigned, and the icon goes through
            // ConvertIcon, so any DialogIcon it does not map falls back to TaskDialogIcon.None.
            var dialog = new TaskDialog
            {
                Content = messageText,
                MainInstruction = mainIntruction,
                WindowTitle = windowCaption,
                Callback = DialogCallback,
                MainIcon = ConvertIcon(icon),
                EnableHyperlinks = enableHyperlinks
            };

            // The int returned by ShowDialog is discarded, because alerts report nothing back to
            // the caller.
            ShowDialog(dialog);
        }

        public PromptDeleteResult PromptDelete(string entityIdentifier)
        {
            return PromptDelete(entityIdentifier, default(string));
        }

        public PromptDeleteResult PromptDelete(string entityIdentifier, string messageText)
        {
            return PromptDelete(entityIdentifier, messageText, default(string));
        }

        public PromptDeleteResult PromptDelete(string entityIdentifier, string messageText, string footerText)
        {
            // The identifier is formatted into the question: "Invoice 7" gives "Are you sure you
            // want to delete Invoice 7?". A null identifier gives "Are you sure you want to delete
            // ?", since string.Format renders null as empty.
            var dialog = new TaskDialog
            {
                MainInstruction = string.Format("Are you sure you want to delete {0}?", entityIdentifier),
                WindowTitle = "Confirm Delete",
                Content = messageText,
                Callback = DialogCallback,
                Buttons = new[]
                              {
                                  new TaskDialogButton(905, "Delete"),
                                  new TaskDialogButton(906, "Don't Delete")
                              }
            };

            // The footer and its icon are set only for non-empty text. The two shorter overloads
            // pass null, so they produce no footer.
            if (!string.IsNullOrEmpty(footerText))
            {
                dialog.FooterIcon = TaskDialogIcon.External; // icon defaults to delete trash can
                dialog.Footer = footerText;
            }

            // The int from ShowDialog is cast directly, so PromptDeleteResult needs members whose
            // values equal the button IDs 905 and 906 for the result to be meaningful.
            return (PromptDeleteResult) ShowDialog(dialog);
        }

        public PromptSaveResult PromptSave()
        {
            return PromptSave(default(string));
        }

        public PromptSaveResult PromptSave(string entityIdentifier)
        {
            // A null or empty identifier picks the generic question. Otherwise "Report", for
            // example, becomes "Do you want to save changes to Report?".
            var dialog = new TaskDialog
            {
                MainInstruction =
                    string.IsNullOrEmpty(entityIdentifier)
                        ? "Do you want to save changes?"
                        : string.Format("Do you want to save changes to {0}?", entityIdentifier),
                WindowTitle = "Save Changes",
                Callback = DialogCallback,
                Buttons = new[]
                              {
                                  new TaskDialogButton(900, "Save"),
                                  new TaskDialogButton(901, "Don't Save"),
                                  new TaskDialogButton(902, "Cancel")
                              }
            };

            // PromptSend uses the same IDs 900 to 902, and 902 is also the Cancel ID in
            // PromptQuestion and PromptConfirm, so every result enum cast from these values must
            // use the same numbers.
            return (PromptSaveResult) ShowDialog(dialog);
        }

        public PromptSendResult PromptSend()
        {
            // Takes no parameters, so the text and buttons are fixed.
            var dialog = new TaskDialog
                             {
                                 MainInstruction = "Do you want to send your changes?",
                                 WindowTitle = "Confirm Send Changes",
                                 Callback = DialogCallback,
                                 Buttons = new[]
                                               {
                                                   new TaskDialogButton(900, "Send"),
                                                   new TaskDialogButton(901, "Don't Send"),
                                                   new TaskDialogButton(902, "Cancel")
                                               }
                             };

            return (PromptSendResult) ShowDialog(dialog);
        }

        public PromptQuestionResult PromptQuestion(string windowCaption, string titleQuestion, string detailedQuestion)
        {
            return PromptQuestion(windowCaption, titleQuestion, detailedQuestion, false);
        }

        public PromptQuestionResult PromptQuestion(string windowCaption, string titleQuestion, string detailedQuestion,
                                                   bool cancel)
        {
            return PromptQuestion(windowCaption, titleQuestion, detailedQuestion, cancel, null, DialogIcon.None);
        }

        public PromptQuestionResult PromptQuestion(string windowCaption, string titleQuestion, string detailedQuestion,
                                                   string footer, DialogIcon footerIcon)
        {
            return PromptQuestion(windowCaption, titleQuestion, detailedQuestion, false, footer, footerIcon);
        }

        public PromptQuestionResult PromptQuestion(string windowCaption, string titleQuestion, string detailedQuestion,
                                                   bool cancel, string footer, DialogIcon footerIcon)
        {
            // Reached from the overloads without footer arguments, footer is null and footerIcon
            // is DialogIcon.None, which ConvertIcon turns into TaskDialogIcon.None.
            var dialog = new TaskDialog
                             {
                                 Content = detailedQuestion,
                                 MainInstruction = titleQuestion,
                                 WindowTitle = windowCaption,
                                 Footer = footer,
                                 FooterIcon = ConvertIcon(footerIcon),
                                 Callback = DialogCallback
                             };
            // When cancel is true, a third Cancel button with ID 902 is added. Otherwise only the
            // Yes (903) and No (904) buttons are supplied.
            dialog.Buttons = cancel
                                 ? new[]
                                       {
                                           new TaskDialogButton(903, "Yes"),
                                           new TaskDialogButton(904, "No"),
                                           new TaskDialogButton(902, "Cancel")
                                       }
                                 : new[]
                                       {
                                           new TaskDialogButton(903, "Yes"),
                                           new TaskDialogButton(904, "No")
                                       };

            return (PromptQuestionResult) ShowDialog(dialog);
        }

        public PromptConfirmResult PromptConfirm(string windowCaption, string mainInstruction, string messageText)
        {
            // OK reuses ID 903, the same value as Yes in PromptQuestion, and Cancel reuses 902, so
            // PromptConfirmResult is cast from those values.
            var dialog = new TaskDialog
                             {
                                 Content = messageText,
                                 MainInstruction = mainInstruction,
                                 WindowTitle = windowCaption,
                                 Callback = DialogCallback,
                                 Buttons = new[]
                                               {
                                                   new TaskDialogButton(903, "OK"),
                                                   new TaskDialogButton(902, "Cancel")
                                               }
                             };

            return (PromptConfirmResult) ShowDialog(dialog);
        }

        public void AlertNotImplemented()
        {
            // Uses fixed text and sets no buttons or icon, and the result of ShowDialog is
            // ignored.
            var dialog = new TaskDialog
                             {
                                 MainInstruction = "Sorry, this feature is not yet implemented",
                                 WindowTitle = "Feature not implemented",
                                 Callback = DialogCallback
                             };

            ShowDialog(dialog);
        }

        public int PromptCustom(CustomDialogConfig dialogConfiguration)
        {
            // Copies the configuration field by field. The caller's button IDs pass through
            // unchanged, and the int from ShowDialog is returned as it is, so the caller reads it
            // against its own Buttons. A null Buttons sequence makes Select throw
            // ArgumentNullException before anything is shown.
            var dialog = new TaskDialog
                             {
                                 Content = dialogConfiguration.MessageText,
                                 MainInstruction = dialogConfiguration.MainInstruction,
                                 WindowTitle = dialogConfiguration.WindowTitle,
                                 Buttons =
                                     dialogConfiguration.Buttons.Select(b => new TaskDialogButton(b.ID, b.Caption))
                                     .ToArray(),
                                 Footer = dialogConfiguration.FooterText,
                                 FooterIcon = ConvertIcon(dialogConfiguration.FooterIcon),
                                 MainIcon = ConvertIcon(dialogConfiguration.MainIcon),
                                 ExpandedInformation = dialogConfiguration.ExpandedInfo,
                                 UseCommandLinks = dialogConfiguration.UseCommandButtons,
                                 DefaultButton = dialogConfiguration.DefaultButtonId,
                                 VerificationFlagChecked = dialogConfiguration.CheckBoxValue,
                                 VerificationText = dialogConfiguration.CheckBoxText,
                                 ExpandedControlText=dialogConfiguration.ExpandedInfo,
                                  Callback = DialogCallback,
                                  EnableHyperlinks = dialogConfiguration.EnableHyperlink
                             };
            return ShowDialog(dialog);
        }

        public PromptCustomResponseArgs PromptCustomWithCheckBox(CustomDialogConfig dialogConfiguration)
        {
            // Builds the dialog from the configuration in the same way as PromptCustom. It then
            // shows it through ShowDialogWithCheckBoxControl, so the result is the
            // PromptCustomResponseArgs produced by ShowWithCheckBox rather than a bare button ID.
            var dialog = new TaskDialog
                             {
                                 Content = dialogConfiguration.MessageText,
                                 MainInstruction = dialogConfiguration.MainInstruction,
                                 WindowTitle = dialogConfiguration.WindowTitle,
                                 Buttons =
                                     dialogConfiguration.Buttons.Select(b => new TaskDialogButton(b.ID, b.Caption))
                                     .ToArray(),
                                 Footer = dialogConfiguration.FooterText,
                                 FooterIcon = ConvertIcon(dialogConfiguration.FooterIcon),
                                 MainIcon = ConvertIcon(dialogConfiguration.MainIcon),
                                 ExpandedInformation = dialogConfiguration.ExpandedInfo,
                                 UseCommandLinks = dialogConfiguration.UseCommandButtons,
                                 DefaultButton = dialogConfiguration.DefaultButtonId,
                                 VerificationFlagChecked = dialogConfiguration.CheckBoxValue,
                                 VerificationText = dialogConfiguration.CheckBoxText,
                                 ExpandedControlText=dialogConfiguration.ExpandedInfo,
                                  Callback = DialogCallback
                             };
            return ShowDialogWithCheckBoxControl(dialog);
        }

        #region Support methods

        /// <summary>
        /// Maps the service's DialogIcon onto TaskDialogIcon. Any value not listed, including
        /// DialogIcon.None, becomes TaskDialogIcon.None.
        /// </summary>
        private TaskDialogIcon ConvertIcon(DialogIcon icon)
        {
            switch (icon)
            {
                case DialogIcon.Warning:// passing Error with icon results in exception in taskdialog
                    return TaskDialogIcon.Warning;
                case DialogIcon.Information:
                    return TaskDialogIcon.Information;
                case DialogIcon.Shield:
                    return TaskDialogIcon.Shield;
                case DialogIcon.Lock:
                    return TaskDialogIcon.External; // Lock key not availble, using delete trash can instead
                default:
                    return TaskDialogIcon.None;
            }
        }

        /// <summary>
        /// Attached to every dialog built in this class. It acts only on the HyperlinkClicked
        /// notification, starting ProcessWrapper with the link target from the args. It ignores
        /// every other notification and returns false in all cases. Only Alert and PromptCustom set
        /// EnableHyperlinks from their arguments.
        /// </summary>
        private bool DialogCallback(ActiveTaskDialog taskDialog, TaskDialogNotificationArgs args, object callbackData)
        {
            // launch browser when hyperlink is clicked
            if (args.Notification.Equals(TaskDialogNotification.HyperlinkClicked))
            {
                var processWrapper = new ProcessWrapper();
                processWrapper.Start(args.Hyperlink);
            }
            return false;
        }

        private int ShowDialog(TaskDialog dialog)
        {
            // When no owner is found, the parameterless Show is used and the dialog opens without
            // an owner form.
            var owner = GetDialogOwner();

            return owner == null ? dialog.Show() : dialog.Show(owner);
        }

        private PromptCustomResponseArgs ShowDialogWithCheckBoxControl(TaskDialog dialog)
        {
            // Uses the same owner lookup as ShowDialog, so both kinds of dialog pick their parent
            // form the same way.
            var owner = GetDialogOwner();

            return owner == null ? dialog.ShowWithCheckBox() : dialog.ShowWithCheckBox(owner);
        }

        /// <summary>
        /// Collects every active view that is a Control across all regions, maps each one to its
        /// containing form, drops views that have no form and removes duplicates. A single form
        /// becomes the owner. With several forms, the first whose Name does not start with "Shell"
        /// (ignoring case) wins, so [ShellForm, OrderForm] gives OrderForm. If every candidate is a
        /// shell form, or there are none, the result is null. "First" follows the order in which
        /// the regions and their active views are enumerated.
        /// </summary>
        private Form GetDialogOwner()
        {
            var activeHosts = m_RegionManager.Regions.SelectMany(x => x.Value.ActiveViews.Where(y => y is Control))
                .Cast<Control>().ToList();
            var host = activeHosts.Select(x => x.FindForm()).Where(form => form != null).Distinct();
            var hostList = host.ToList();
            Form owner;
            if (hostList.Count() > 1)
            {
                //filter out the shell view which is not really supposed to be a modal window
                owner = hostList.Where(form => (!form.Name.StartsWith("Shell", System.StringComparison.InvariantCultureIgnoreCase))).ToList().FirstOrDefault();
            }
            else
            {
                owner = hostList.FirstOrDefault();
            }

            return owner;
        }

        #endregion
    }
}
