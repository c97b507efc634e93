/*
 * Acts as the container view for an address list. Its panel fills the control and holds a single
 * child handed over by a presenter, and SetPresenter stores that presenter as the base host
 * presenter. The child is expected to supply the actual list display.
 */
namespace CYRETIX.Sequoia.Client.Crm.Editors {
    using System.Windows.Forms;
    using Infrastructure.DevForce.Views;
    using Interface.Views;
    using Microsoft.Practices.Unity;

    public class AddressesListView : BaseAsynchronousDataView, IAddressesListView {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlListView;

        public AddressesListView(IUnityContainer unityContainer)
            : base(unityContainer) {
            this.InitializeComponent();
        }

        /// <summary>
        /// Replaces any previous child rather than stacking controls. The new control is docked to
        /// fill the panel after it is added, and a non-Control argument fails at the cast.
        /// </summary>
        public void SetView(object control) {
            var view = (Control)control;
            this.pnlListView.Controls.Clear();
            this.pnlListView.Controls.Add(view);
            view.Dock = DockStyle.Fill;
        }

        public void SetPresenter(IAddressesListPresenter presenter) {
            this.BaseHostPresenter = presenter;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.pnlListView = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlListView
            // 
            this.pnlListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlListView.Location = new System.Drawing.Point(0, 0);
            this.pnlListView.Name = "pnlListView";
            this.pnlListView.Size = new System.Drawing.Size(627, 352);
            this.pnlListView.TabIndex = 1;
            // 
            // AddressesListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlListView);
            this.Name = "AddressesListView";
            this.Size = new System.Drawing.Size(627, 352);
            this.ResumeLayout(false);

        }
    }
}
