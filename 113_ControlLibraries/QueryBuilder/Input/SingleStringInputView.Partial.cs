/*
 * Wraps one DevExpress text box as an IQueryInputView for a single string. It yields the box's
 * Text as a one-item sequence and fills the box from the first match argument. On each edit it
 * raises ValueExists with false whenever the box is empty. It raises true only when the box goes
 * from empty to holding text, and a flag tracks which of these was last reported.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors;
using IContainer = System.ComponentModel.IContainer;

#endregion

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input
{
    public class SingleStringInputView : XtraUserControl, IQueryInputView
    {
        /// <summary>
        /// Set once true has been raised and cleared when the box empties, so typing further
        /// characters does not raise true again.
        /// </summary>
        private bool m_TextAdded;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private TextEdit txtInput1;

        public SingleStringInputView()
        {
            this.InitializeComponent();
            // Hooked after InitializeComponent, because txtInput1 does not exist until that call
            // creates it.
            this.txtInput1.EditValueChanged += this.OnInputEditValueChanged;
        }
 
        public void SetPresenter(IQueryInputPresenter presenter)
        {
            this.Presenter = presenter;
        }

        public IEnumerable<object> GetInputValues()
        {
            // Yields Text, not EditValue, read when the sequence is enumerated.
            yield return this.txtInput1.Text;
        }

        public void SetInputValues(IEnumerable<object> matchArgument)
        {
            // Takes the first argument's ToString, turns every ¶ into a space and trims both ends.
            // For example, "¶abc¶" becomes "abc". An empty sequence makes First throw.
            this.txtInput1.Text = matchArgument.First().ToString().Replace('¶',' ').Trim();
        }

        public void TearDown()
        {
            this.txtInput1.EditValueChanged -= this.OnInputEditValueChanged;
        }

        #region IQueryInputView Members

        public IQueryInputPresenter Presenter { get; private set; }

        #endregion

        private void OnInputEditValueChanged(object sender, EventArgs e)
        {
            // An empty box raises false on every such change, even if false was already reported,
            // and re-arms the flag.
            if (string.IsNullOrEmpty(this.txtInput1.Text))
            {
                this.m_TextAdded = false;
                this.RaiseValueExists(false);
                return;
            }

            // Trace: typing "a" raises true and sets the flag, typing "ab" raises nothing,
            // clearing raises false, and typing again raises true.
            if (!string.IsNullOrEmpty(this.txtInput1.Text) && !this.m_TextAdded)
            {
                this.m_TextAdded = true;
                this.RaiseValueExists(true);
            }
        }

        public event Action<bool> ValueExists;

        private void RaiseValueExists(bool exists)
        {
            // Skips raising when nothing has subscribed, as happens before the presenter attaches.
            if (ValueExists != null)
            {
                ValueExists(exists);
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base Dispose also disposes child controls such as txtInput1.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtInput1 = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInput1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtInput1
            // 
            this.txtInput1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInput1.Location = new System.Drawing.Point(0, 0);
            this.txtInput1.Name = "txtInput1";
            this.txtInput1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.txtInput1.Properties.Mask.EditMask = ".+";
            this.txtInput1.Properties.Mask.IgnoreMaskBlank = false;
            this.txtInput1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtInput1.Properties.Mask.ShowPlaceHolders = false;
            this.txtInput1.Size = new System.Drawing.Size(143, 20);
            this.txtInput1.TabIndex = 0;
            // 
            // SingleStringInputView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtInput1);
            this.Name = "SingleStringInputView";
            this.Size = new System.Drawing.Size(143, 20);
            ((System.ComponentModel.ISupportInitialize)(this.txtInput1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
