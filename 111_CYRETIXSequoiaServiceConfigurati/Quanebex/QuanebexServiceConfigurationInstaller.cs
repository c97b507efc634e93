/*
 * Registers the QUANEBEX snap-in with the management console during installation:
 * RunInstaller(true) exposes this SnapInInstaller subclass to installer tools, and Dispose frees
 * the designer container when one is present.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Quanebex
{
    using System.ComponentModel;
    using System.Configuration.Install;
    using Microsoft.ManagementConsole;

    [RunInstaller(true)]
    public class QuanebexServiceConfigurationInstaller : SnapInInstaller
    {
        private IContainer components = null;

        #region Protected Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers the case where InitializeComponent has not assigned
            // components; base.Dispose runs regardless.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
