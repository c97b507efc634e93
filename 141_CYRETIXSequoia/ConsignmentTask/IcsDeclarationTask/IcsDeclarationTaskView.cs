/*
 * A user control with two buttons: one creates an ICS declaration and the other creates one from a
 * template. SetPresenter wires each button to the presenter's matching command through
 * SimpleButtonClickCommandBinder. HostClosed removes those bindings so the buttons no longer
 * invoke the presenter's commands.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

namespace CYRETIX.Sequoia.Client.Ics.ConsignmentTask.IcsDeclarationTask
{
    public class IcsDeclarationTaskView : UserControl, IIcsDeclarationTaskView
    {

        private IIcsDeclarationConsignmentTaskPresenter m_Presenter;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnCreateIcsDeclaration;
        private DevExpress.XtraEditors.SimpleButton btnCreateIcsDeclarationFromTemplate;

        public IcsDeclarationTaskView()
        {
            InitializeComponent();
        }

        private void UnbindControls()
        {
            SimpleButtonClickCommandBinder.Unbind(btnCreateIcsDeclaration);
            SimpleButtonClickCommandBinder.Unbind(btnCreateIcsDeclarationFromTemplate);
        }

        /// <summary>
        /// Reads the commands from m_Presenter, so it must run after the assignment in
        /// SetPresenter. OpenDeclarationCommand has no button here.
        /// </summary>
        private void BindButtonEdits()
        {
            SimpleButtonClickCommandBinder.Bind(m_Presenter.CreateIcsDeclarationCommand, btnCreateIcsDeclaration);
            SimpleButtonClickCommandBinder.Bind(m_Presenter.CreateIcsDeclarationFromTemplateCommand, btnCreateIcsDeclarationFromTemplate);

        }

        /// <summary>
        /// Existing bindings are removed before new ones are made, so calling this again switches
        /// both buttons to the new presenter's commands.
        /// </summary>
        public void SetPresenter(IIcsDeclarationConsignmentTaskPresenter presenter)
        {
            m_Presenter = presenter;
            UnbindControls();
            BindButtonEdits();
        }

        public void HostClosed()
        {
            UnbindControls();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.btnCreateIcsDeclaration = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreateIcsDeclarationFromTemplate = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // btnCreateIcsDeclaration
            // 
            this.btnCreateIcsDeclaration.Image = global::CYRETIX.Sequoia.Client.Ics.Properties.Resources.RecordNew;
            this.btnCreateIcsDeclaration.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnCreateIcsDeclaration.Location = new System.Drawing.Point(16, 3);
            this.btnCreateIcsDeclaration.Name = "btnCreateIcsDeclaration";
            this.btnCreateIcsDeclaration.Size = new System.Drawing.Size(145, 51);
            this.btnCreateIcsDeclaration.TabIndex = 3;
            this.btnCreateIcsDeclaration.Text = "Declaration";
            // 
            // btnCreateIcsDeclarationFromTemplate
            // 
            this.btnCreateIcsDeclarationFromTemplate.Image = global::CYRETIX.Sequoia.Client.Ics.Properties.Resources.RecordNext;
            this.btnCreateIcsDeclarationFromTemplate.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnCreateIcsDeclarationFromTemplate.Location = new System.Drawing.Point(182, 3);
            this.btnCreateIcsDeclarationFromTemplate.Name = "btnCreateIcsDeclarationFromTemplate";
            this.btnCreateIcsDeclarationFromTemplate.Size = new System.Drawing.Size(145, 51);
            this.btnCreateIcsDeclarationFromTemplate.TabIndex = 3;
            this.btnCreateIcsDeclarationFromTemplate.Text = "Declaration From Template";
            // 
            // IcsDeclarationTaskView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnCreateIcsDeclarationFromTemplate);
            this.Controls.Add(this.btnCreateIcsDeclaration);
            this.Name = "IcsDeclarationTaskView";
            this.Size = new System.Drawing.Size(822, 57);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
