#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors;
using IContainer = System.ComponentModel.IContainer;

#endregion

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input
{
    public class NoInputView : XtraUserControl, IQueryInputView
    {
        #region Define the IQueryInputView members

        public IQueryInputPresenter Presenter { get; private set; }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        public NoInputView()
        {
            this.InitializeComponent();
        }

        public void SetPresenter(IQueryInputPresenter presenter)
        {
            this.Presenter = presenter;
        }

        public IEnumerable<object> GetInputValues()
        {
            return null;
        }

        public void SetInputValues(IEnumerable<object> matchArgument)
        {
            // Do Nothing
        }

        public void TearDown()
        {
            // Do Nothing
        }

        public event Action<bool> ValueExists;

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
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NoInputView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "NoInputView";
            this.Size = new System.Drawing.Size(140, 20);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
