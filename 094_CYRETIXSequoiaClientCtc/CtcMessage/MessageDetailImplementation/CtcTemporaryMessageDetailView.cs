/*
 * Placeholder detail view: a blank 526 by 135 user control whose SetDataSource discards both
 * arguments, so nothing about the message is displayed.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using ICtcMessageSummary = CYRETIX.Sequoia.Common.Domain.Entities.Ctc.ICtcMessageSummary;

namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation
{
    public class CtcTemporaryMessageDetailView : UserControl, ICtcMessageDetailView
    {
        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        public CtcTemporaryMessageDetailView()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null because the designer adds no components, so only the base
            // control is disposed.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CtcTemporaryMessageDetailView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CtcTemporaryMessageDetailView";
            this.Size = new System.Drawing.Size(526, 135);
            this.ResumeLayout(false);
        }

        #endregion

        #region ICtcMessageDetailView Members

        /// <summary>
        /// There are no child controls to fill, so the data source is neither stored nor shown.
        /// </summary>
        public void SetDataSource(ICtcMessageSummary dataSource, ISequoiaEntity sequoiaEntity)
        {
            
        }
        #endregion
    }
}
