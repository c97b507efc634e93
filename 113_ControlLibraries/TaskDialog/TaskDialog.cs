// Written for the build: the task dialog (a Vista TaskDialog wrapper) that the client's TaskDialogMessageBoxService shows
// for its alerts and prompts; here a plain WinForms dialog: title, main instruction, content, custom buttons (the clicked
// button's id is returned), an optional verification check box, expanded information and footer. The callback is told
// when the dialog is created and when a button is clicked (returning true keeps the dialog open).
using System;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Controls.WinForms.TaskDialog
{
    /// <summary>
    /// Pairs the id that ShowWithCheckBox returns with the text of the button that produces it.
    /// </summary>
    public class TaskDialogButton
    {
        public TaskDialogButton(int buttonId, string buttonText)
        {
            ButtonId = buttonId;
            ButtonText = buttonText;
        }

        public int ButtonId { get; set; }

        public string ButtonText { get; set; }
    }

    public class TaskDialog
    {
        /// <summary>The id returned by the OK button shown when no buttons are given (IDOK).</summary>
        public const int OkButtonId = 1;

        public string WindowTitle { get; set; }
        public string MainInstruction { get; set; }
        public string Content { get; set; }
        public string Footer { get; set; }
        public string ExpandedInformation { get; set; }
        public string ExpandedControlText { get; set; }
        public string VerificationText { get; set; }
        public bool VerificationFlagChecked { get; set; }
        public bool EnableHyperlinks { get; set; }
        public bool UseCommandLinks { get; set; }
        public int DefaultButton { get; set; }
        public TaskDialogIcon MainIcon { get; set; }
        public TaskDialogIcon FooterIcon { get; set; }
        public TaskDialogButton[] Buttons { get; set; }
        public TaskDialogCallback Callback { get; set; }
        public object CallbackData { get; set; }

        public int Show()
        {
            return Show(null);
        }

        /// <summary>
        /// Returns only the clicked button's id and drops the check box state that ShowWithCheckBox
        /// also reports.
        /// </summary>
        public int Show(IWin32Window owner)
        {
            return ShowWithCheckBox(owner).ActionResult;
        }

        public PromptCustomResponseArgs ShowWithCheckBox()
        {
            return ShowWithCheckBox(null);
        }

        /// <summary>Shows the dialog; returns the clicked button's id and whether the verification box was checked.</summary>
        public PromptCustomResponseArgs ShowWithCheckBox(IWin32Window owner)
        {
            using (var form = new Form())
            {
                form.Text = WindowTitle ?? string.Empty;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                // With an owner the dialog centres on it; without one it centres on the screen.
                form.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.AutoSize = true;
                form.AutoSizeMode = AutoSizeMode.GrowAndShrink;

                var layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(10), Dock = DockStyle.Fill };
                form.Controls.Add(layout);
                AddText(layout, MainInstruction, true);
                AddText(layout, Content, false);
                AddText(layout, ExpandedInformation, false);

                CheckBox verification = null;
                if (!string.IsNullOrEmpty(VerificationText))
                {
                    verification = new CheckBox { Text = VerificationText, Checked = VerificationFlagChecked, AutoSize = true };
                    layout.Controls.Add(verification);
                }

                var buttonPanel = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Bottom };
                // With no buttons, a single OK button with id 1 is used, so buttons is never empty
                // and the index on the next line is valid.
                var buttons = Buttons == null || Buttons.Length == 0 ? new[] { new TaskDialogButton(OkButtonId, "OK") } : Buttons;
                // The last button's id is the result if the form is closed without a click, for
                // example through its close box.
                var result = buttons[buttons.Length - 1].ButtonId;
                // There is no form handle before Load, so any notification sent before then
                // carries IntPtr.Zero.
                var active = new ActiveTaskDialog(IntPtr.Zero);
                // Buttons are added from last to first into a right-to-left panel, so on screen
                // they read left to right in the order of Buttons.
                for (var i = buttons.Length - 1; i >= 0; i--)
                {
                    var buttonInfo = buttons[i];
                    var button = new Button { Text = buttonInfo.ButtonText, AutoSize = true };
                    button.Click += delegate
                    {
                        result = buttonInfo.ButtonId;
                        // The form closes unless a callback is set and returns true. The result is
                        // already updated, so a later close still returns this button's id.
                        if (!Notify(active, TaskDialogNotification.ButtonClicked))
                        {
                            form.Close();
                        }
                    };
                    buttonPanel.Controls.Add(button);
                    // The button whose id equals DefaultButton becomes the Enter button. If
                    // several match, the last one added wins, which is the one with the lowest
                    // index.
                    if (buttonInfo.ButtonId == DefaultButton)
                    {
                        form.AcceptButton = button;
                    }
                }
                layout.Controls.Add(buttonPanel);
                AddText(layout, Footer, false);

                form.Load += delegate
                {
                    // Rebuilt here because form.Handle exists once the form loads. The button
                    // handlers and the Destroyed call read this captured variable.
                    active = new ActiveTaskDialog(form.Handle);
                    Notify(active, TaskDialogNotification.Created);
                };
                form.ShowDialog(owner);
                // Sent after ShowDialog returns, with the handle captured at Load. Its return
                // value is ignored.
                Notify(active, TaskDialogNotification.Destroyed);

                // Written back into the property, so it reads false whenever no verification text
                // was set.
                VerificationFlagChecked = verification != null && verification.Checked;
                return new PromptCustomResponseArgs { ActionResult = result, IsCheckBoxChecked = VerificationFlagChecked };
            }
        }

        private bool Notify(ActiveTaskDialog dialog, TaskDialogNotification notification)
        {
            // Without a callback this is false, which lets every button click close the dialog.
            return Callback != null && Callback(dialog, new TaskDialogNotificationArgs { Notification = notification }, CallbackData);
        }

        private static void AddText(Control parent, string text, bool bold)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            // A zero maximum height leaves the height unbounded, while the 400-pixel width makes
            // long text wrap onto more lines.
            var label = new Label { Text = text, AutoSize = true, MaximumSize = new Size(400, 0) };
            if (bold)
            {
                label.Font = new Font(label.Font, FontStyle.Bold);
            }
            parent.Controls.Add(label);
        }
    }
}
