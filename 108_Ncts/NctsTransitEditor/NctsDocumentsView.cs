#region Using Directives

using System.Drawing;
using System.Windows.Forms;

using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
#endregion

namespace CYRETIX.Sequoia.Client.Ncts.NctsTransitEditor
{
    /// <summary>
    /// The view for the Transit Documents grid
    /// </summary>
    public class NctsDocumentsView : UserControl, INctsDocumentsView
    {
        #region Private Fields

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Panel pnlHost;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NctsDocumentsView" /> class.
        /// </summary>
        public NctsDocumentsView()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the view to be displayed in the supporting documents panel.
        /// </summary>
        /// <param name="controlToShow">The control to show.</param>
        public void SetView(Control controlToShow)
        {
            SuspendLayout();

            pnlHost.Controls.Clear();
            pnlHost.Controls.Add(controlToShow);
            controlToShow.Dock = DockStyle.Fill;

            ResumeLayout();
        }

        #endregion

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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            pnlHost = new Panel();
            SuspendLayout();
            // 
            // pnlHost
            // 
            pnlHost.BackColor = Color.Transparent;
            pnlHost.Dock = DockStyle.Fill;
            pnlHost.Font = new Font("Tahoma", 8.25f);
            pnlHost.ForeColor = Color.FromArgb(32, 31, 53);
            pnlHost.Location = new Point(0, 0);
            pnlHost.Name = "pnlHost";
            pnlHost.Size = new Size(150, 150);
            pnlHost.TabIndex = 2;
            // 
            // NctsDocumentsView
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(pnlHost);
            Name = "NctsDocumentsView";
            ResumeLayout(false);
        }

        #endregion
    }
}
