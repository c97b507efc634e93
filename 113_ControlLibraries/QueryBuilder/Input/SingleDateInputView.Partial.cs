/*
 * Wraps one DevExpress date editor as an IQueryInputView. It exposes the editor's value as a
 * one-item sequence and sets it from the first match argument. Each DateTimeChanged becomes a
 * ValueExists notification that tells whether the value is non-null. The handler is hooked in the
 * constructor once InitializeComponent has created the editor, and TearDown unhooks it. The
 * presenter is only stored here and is not called.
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
    public class SingleDateInputView : XtraUserControl, IQueryInputView
    {
        #region IQueryInputView Members

        public IQueryInputPresenter Presenter { get; private set; }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private DateEdit dateEdit1;

        public SingleDateInputView()
        {
            this.InitializeComponent();
            // Subscribed after InitializeComponent because dateEdit1 does not exist until that
            // call creates it.
            this.dateEdit1.DateTimeChanged += this.OnDateTimeChanged;
        }

        public void SetPresenter(IQueryInputPresenter presenter)
        {
            this.Presenter = presenter;
        }

        public IEnumerable<object> GetInputValues()
        {
            // Because this is an iterator, EditValue is read when the sequence is enumerated, not
            // when the method is called. It is null until a date is chosen.
            yield return this.dateEdit1.EditValue;
        }

        public void SetInputValues(IEnumerable<object> matchArgument)
        {
            // Only the first argument is used, and the unboxing cast needs a boxed DateTime. An
            // empty sequence makes First throw.
            this.dateEdit1.EditValue = (DateTime)matchArgument.First();
        }

        public void TearDown()
        {
            this.dateEdit1.DateTimeChanged -= this.OnDateTimeChanged;
        }

        public event Action<bool> ValueExists;

        private void OnDateTimeChanged(object sender, EventArgs e)
        {
            // Picking a date passes true and clearing it passes false, on every change rather than
            // only when the state flips.
            this.RaiseValueExists(this.dateEdit1.EditValue != null);
        }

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
            // The base Dispose also disposes child controls such as dateEdit1.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dateEdit1 = new DevExpress.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dateEdit1
            // 
            this.dateEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateEdit1.EditValue = null;
            this.dateEdit1.Location = new System.Drawing.Point(0, 0);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit1.Size = new System.Drawing.Size(143, 20);
            this.dateEdit1.TabIndex = 0;
            // 
            // SingleDateInputView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dateEdit1);
            this.Name = "SingleDateInputView";
            this.Size = new System.Drawing.Size(143, 20);
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
   
        #endregion
    }
}
