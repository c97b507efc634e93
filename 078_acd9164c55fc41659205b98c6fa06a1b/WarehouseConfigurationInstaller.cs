using System.ComponentModel;
using Microsoft.ManagementConsole;

namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc
{
    [RunInstaller(true)]
    public class WarehouseAuthorisationConfigurationInstaller : SnapInInstaller
    {
        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        private IContainer components;

        /// <summary>
        /// <para>Required method for Designer support - do not modify the contents of this method with the code editor.</para>
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
