/*
 * Page view that hosts whatever control its presenter supplies. SetView docks that control to fill
 * an inner panel, replacing anything shown before, and SetPresenter hands the presenter to the
 * asynchronous base view.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementPages
{
    public class MovementExternalReferencesPageView : BaseAsynchronousDataView, IMovementExternalReferencesPageView
    {
        #region Constructors

        public MovementExternalReferencesPageView()
        {
            InitializeComponent();
        }

        #endregion

        #region IExtendedView Members

        public void SetPresenter(ICtcMovementEditorPagePresenter presenter)
        {
            // Throws InvalidCastException unless the presenter also implements
            // IBaseAsynchronousDataViewPresenter.
            BaseHostPresenter = (IBaseAsynchronousDataViewPresenter)presenter;
        }

        /// <summary>
        /// The argument must be a Control or the cast throws; layout is suspended so that clearing
        /// the panel and adding the child are laid out together once resumed.
        /// </summary>
        public void SetView(object controlToShow)
        {
            var myControl = (Control)controlToShow;

            SuspendLayout();

            pnlHost.Controls.Clear();
            pnlHost.Controls.Add(myControl);

            myControl.Dock = DockStyle.Fill;

            ResumeLayout();
        }

        #endregion

        #region Component Designer generated code

        
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlHost;

        
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        private void InitializeComponent()
        {
            this.pnlHost = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlHost
            // 
            this.pnlHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHost.Location = new System.Drawing.Point(0, 0);
            this.pnlHost.Name = "pnlHost";
            this.pnlHost.Size = new System.Drawing.Size(150, 150);
            this.pnlHost.TabIndex = 0;
            // 
            // MovementExternalReferencesPageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlHost);
            this.Name = "MovementExternalReferencesPageView";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
