/*
 * Wraps one DevExpress spin editor, set up for whole numbers, as an IQueryInputView. It yields the
 * editor's value as a one-item sequence and sets it from the first match argument converted to
 * int. Each EditValueChanged raises ValueExists with whether the value is non-null. The editor
 * starts with a decimal zero, so it is never empty at first.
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
    public class SingleIntegerInputView : XtraUserControl, IQueryInputView
    {
        #region IQueryInputView Members

        public IQueryInputPresenter Presenter { get; private set; }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private SpinEdit spinEdit1;

        public SingleIntegerInputView()
        {
            this.InitializeComponent();
            // Hooked after InitializeComponent, so the designer's starting value raises no event.
            this.spinEdit1.EditValueChanged += this.OnEditValueChanged;
        }

        public void SetPresenter(IQueryInputPresenter presenter)
        {
            this.Presenter = presenter;
        }

        public IEnumerable<object> GetInputValues()
        {
            // Yields EditValue when enumerated. It starts as a decimal zero, so callers should not
            // assume a boxed int.
            yield return this.spinEdit1.EditValue;
        }

        public void SetInputValues(IEnumerable<object> matchArgument)
        {
            // Convert.ToInt32 accepts any convertible number and rounds to the nearest even
            // integer. For example, a double 2.5 becomes 2 and 3.5 becomes 4. An empty sequence
            // makes First throw.
            this.spinEdit1.EditValue = Convert.ToInt32(matchArgument.First());
        }

        public void TearDown()
        {
            this.spinEdit1.EditValueChanged -= this.OnEditValueChanged;
        }

        public event Action<bool> ValueExists;

        private void OnEditValueChanged(object sender, EventArgs e)
        {
            // Zero counts as an existing value, so this passes true for 0 as well.
            this.RaiseValueExists(this.spinEdit1.EditValue != null);
        }

        private void RaiseValueExists(bool exists)
        {
            // Skips raising when nothing has subscribed yet.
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
            // The base Dispose also disposes child controls such as spinEdit1.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // spinEdit1
            // 
            this.spinEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spinEdit1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit1.Location = new System.Drawing.Point(0, 0);
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit1.Properties.IsFloatValue = false;
            this.spinEdit1.Properties.Mask.EditMask = "N00";
            this.spinEdit1.Size = new System.Drawing.Size(143, 20);
            this.spinEdit1.TabIndex = 0;
            // 
            // SingleIntegerInputView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spinEdit1);
            this.Name = "SingleIntegerInputView";
            this.Size = new System.Drawing.Size(143, 20);
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


        #endregion
    }
}
