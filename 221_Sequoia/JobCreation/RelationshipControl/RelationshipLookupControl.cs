/*
 * A DevExpress user control with two masked text boxes, for consignor and consignee, laid over a
 * popup edit whose dropdown hosts a view passed to SetDropDownControl. Typing, the '?' key,
 * validation and the popup's clear button forward text and actions to Presenter. Three flags steer
 * focus when the popup opens. A button click leads through OnQueryPopUp to m_NoFocus, so OnPopup
 * leaves focus in the dropdown. Typing sets m_LastSelectedControl, so OnPopup returns focus to
 * that box. CloseDropDown, run on Validated, resets the flags.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

#endregion

namespace CYRETIX.Sequoia.Client.Job.JobCreation.RelationshipControl
{
    public partial class RelationshipLookupControl : XtraUserControl, IRelationshipLookupControl
    {
        #region Definition

        private readonly PopupContainerControl m_PopupControlContainer;
        private Control m_ControlToDisplay;
        private readonly ErrorProvider m_ErrorProvider;

        private Control m_LastSelectedControl;
        private bool m_DropdownButtonClicked;
        private bool m_NoFocus;
        private bool m_ControlShown;

        [DllImport("User32.dll")]
        internal static extern IntPtr GetDCEx(IntPtr hWnd, IntPtr hRgn, int flags);

        [DllImport("User32.dll")]
        internal static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        public IRelationshipLookupControlPresenter Presenter { get; set; }

        public RelationshipLookupControl()
        {
            InitializeComponent();

            m_PopupControlContainer = new PopupContainerControl();
            m_ErrorProvider = new ErrorProvider();

            Validated += OnRelationshipLookupControlValidated;
            VisibleChanged += OnVisibleChanged;
        }

        #endregion

        #region UI Rendering

        /// <summary>
        /// Draws a one-pixel border in the skin's text-border colour on the window device context.
        /// With DCX_WINDOW this DC also covers the non-client area; the DC is released in finally.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            const int DCX_WINDOW = 1;
            const int DCX_CACHE = 2;
            const int DCX_LOCKWINDOWUPDATE = 1024;
            base.OnPaint(e);
            IntPtr hdc = Handle;
            IntPtr rgn = IntPtr.Zero;
            IntPtr windowDc = GetDCEx(hdc, rgn, DCX_WINDOW | DCX_CACHE | DCX_LOCKWINDOWUPDATE);
            try
            {
                using (Graphics g = Graphics.FromHdc(windowDc))
                {
                    // Width - 1 and Height - 1 keep the right and bottom edges inside the window;
                    // at 500x26 the lines fall at x 0 and 499 and y 0 and 25.
                    Rectangle rc = new Rectangle(0, 0, Width - 1, Height - 1);
                    Pen pnBorder = new Pen(
                        CommonSkins.GetSkin(pucDropDownControl.LookAndFeel)[CommonSkins.SkinTextBorder].Border.All);
                    g.DrawRectangle(pnBorder, rc);
                }
            }
            finally
            {
                ReleaseDC(hdc, windowDc);
            }
        }

        void IRelationshipLookupControl.Invalidate()
        {
            base.Invalidate();
        }

        private void OnMaskedTextBoxEnter(object sender, EventArgs e)
        {
            // When focus comes back because the user typed, nothing is selected, so the next
            // keystroke does not overwrite the entered text.
            if (m_LastSelectedControl != null)
            {
                return;
            }

            MaskedTextBox textBox = sender as MaskedTextBox;
            if (textBox == null)
            {
                return;
            }

            // Deferred so the selection is made after Enter handling finishes.
            BeginInvoke(new MethodInvoker(() => SelectUserText(textBox)));
        }

        private static void SelectUserText(MaskedTextBox textBox)
        {
            // Counts the characters left after trailing '_' prompts are trimmed; "ABC___" gives 3
            // and selects "ABC", while an empty box only puts the caret at 0.
            int promptCharCount = textBox.Text.TrimEnd('_').Length;
            if (promptCharCount > 0)
            {
                textBox.SelectionStart = 0;
                textBox.SelectionLength = promptCharCount;
            }
            else
            {
                textBox.SelectionStart = 0;
            }
        }

        private void OnMaskedTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                e.KeyChar = '%';
                return;
            }

            // KeyPress runs before the character is inserted, so the lookup receives the text
            // without the new '%'.
            if (e.KeyChar == '?')
            {
                e.KeyChar = '%';

                if (Presenter == null)
                {
                    return;
                }

                if (sender == txtConsignee)
                {
                    Presenter.LookupConsigneeCommand.Execute(txtConsignee.Text);
                }

                if (sender == txtConsignor)
                {
                    Presenter.LookupConsignorCommand.Execute(txtConsignor.Text);
                }

                return;
            }
        }

        private void OnMaskBoxKeyDown(object sender, KeyEventArgs e)
        {
            // Down opens the popup and moves focus into the hosted view. SuppressKeyPress stops
            // the mask box from also handling the key. This needs SetDropDownControl to have set
            // m_ControlToDisplay.
            if (e.KeyCode == Keys.Down)
            {
                pucDropDownControl.ShowPopup();
                m_ControlToDisplay.Focus();
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
        }

        public void SetDropDownControl(IRelationshipDropdownView dropdownControl)
        {
            // If the view is not a Control, the method returns and m_ControlToDisplay stays null.
            // The view is only sized here; OnPopup adds it to the container the first time the
            // popup opens.
            m_ControlToDisplay = dropdownControl as Control;
            if (m_ControlToDisplay == null)
            {
                return;
            }

            m_PopupControlContainer.Size = m_ControlToDisplay.Size;
            pucDropDownControl.Properties.PopupControl = m_PopupControlContainer;
        }

        private void OnTxtConsignorValidating(object sender, CancelEventArgs e)
        {
            // The old error is cleared first. A failed presenter check cancels validation, which
            // keeps focus in the box and shows the error on the whole control.
            m_ErrorProvider.Clear();
            if (Presenter == null)
            {
                return;
            }

            e.Cancel = !Presenter.ValidateAndSetConsignor(txtConsignor.Text);
            if (e.Cancel)
            {
                m_ErrorProvider.SetError(this, "Consignor not found");
            }
        }

        private void OnTxtConsigneeValidating(object sender, CancelEventArgs e)
        {
            m_ErrorProvider.Clear();
            if (Presenter == null)
            {
                return;
            }

            e.Cancel = !Presenter.ValidateAndSetConsignee(txtConsignee.Text);
            if (e.Cancel)
            {
                m_ErrorProvider.SetError(this, "Consignee not found");
            }
        }

        public void SetConsigneeValue(string consignee)
        {
            // The validating handler is detached around the assignment. The assignment still
            // raises TextChanged, which forwards the value to the presenter. Invalidate then
            // repaints the custom border.
            txtConsignee.Validating -= OnTxtConsigneeValidating;
            txtConsignee.Text = consignee;
            txtConsignee.Validating += OnTxtConsigneeValidating;
            Invalidate();
        }

        public void SetConsignorValue(string consignor)
        {
            txtConsignor.Validating -= OnTxtConsignorValidating;
            txtConsignor.Text = consignor;
            txtConsignor.Validating += OnTxtConsignorValidating;
            Invalidate();
        }

        public void CloseDropDown()
        {
            // Resets the focus flags so the next popup starts clean, then closes the popup with
            // CancelPopup.
            m_NoFocus = false;
            m_DropdownButtonClicked = false;
            m_LastSelectedControl = null;
            pucDropDownControl.CancelPopup();
        }

        public void SetFocusToRelationshipControl()
        {
            Focus();
        }

        #endregion

        #region Event Handlers

        private void OnTxtConsignorTextChanged(object sender, EventArgs e)
        {
            if (Presenter == null)
            {
                return;
            }

            Presenter.ConsignorTextChanged.Execute(txtConsignor.Text);
            // Records this box so OnPopup can give it focus back and typing can continue.
            m_LastSelectedControl = txtConsignor;
            // Validation is detached while the popup opens and focus returns to the box, so moving
            // focus here does not run the presenter lookup.
            txtConsignor.Validating -= OnTxtConsignorValidating;

            // m_ControlShown becomes true only after the control is first visible. Before that,
            // text changes do not open the popup.
            if (m_ControlShown)
            {
                pucDropDownControl.ShowPopup();
                txtConsignor.Focus();
            }

            txtConsignor.Validating += OnTxtConsignorValidating;
        }

        private void OnTxtConsigneeTextChanged(object sender, EventArgs e)
        {
            if (Presenter == null)
            {
                return;
            }

            Presenter.ConsigneeTextChanged.Execute(txtConsignee.Text);
            m_LastSelectedControl = txtConsignee;
            txtConsignee.Validating -= OnTxtConsigneeValidating;

            if (m_ControlShown)
            {
                pucDropDownControl.ShowPopup();
                txtConsignee.Focus();
            }

            txtConsignee.Validating += OnTxtConsigneeValidating;
        }

        private void OnPopup(object sender, EventArgs e)
        {
            // The view is added only when the container is still empty, so repeated popups reuse
            // the same instance. Dock Fill makes it fill the container.
            if (m_PopupControlContainer.Controls.Count == 0 && m_PopupControlContainer != null)
            {
                m_PopupControlContainer.Size = m_ControlToDisplay.Size;
                m_PopupControlContainer.Controls.Add(m_ControlToDisplay);
                m_ControlToDisplay.Dock = DockStyle.Fill;
            }
            m_DropdownButtonClicked = false;

            // The popup was opened by the dropdown button, so focus stays with the popup. The flag
            // is consumed here.
            if (m_NoFocus)
            {
                m_NoFocus = false;
                return;
            }

            if (m_LastSelectedControl != null)
            {
                m_LastSelectedControl.Focus();
                m_LastSelectedControl = null;
            }
        }

        private void OnQueryPopUp(object sender, CancelEventArgs e)
        {
            // Turns a button click into m_NoFocus for OnPopup. The popup is never cancelled.
            if (m_DropdownButtonClicked)
            {
                m_NoFocus = true;
            }
            e.Cancel = false;
        }

        private void OnDropdownButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // The designer adds Plus at index 0 and Combo at index 1, and 1 is the
            // ActionButtonIndex. Index 1 marks a dropdown click; index 0 clears the presenter's
            // data.
            if (e.Button.Index == 1)
            {
                m_DropdownButtonClicked = true;
            }
            else if (e.Button.Index == 0 && Presenter != null)
            {
                Presenter.ClearUserData();
            }
        }

        private void OnRelationshipLookupControlValidated(object sender, EventArgs e)
        {
            CloseDropDown();
        }

        private void OnVisibleChanged(object sender, EventArgs e)
        {
            // Acts only the first time the control becomes visible; later visibility changes are
            // ignored.
            if (m_ControlShown || !Visible)
            {
                return;
            }
            m_ControlShown = true;
            m_DropdownButtonClicked = false;
            m_NoFocus = false;
            m_LastSelectedControl = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
