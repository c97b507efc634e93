using System.ComponentModel;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Lookup
{
	using System.ComponentModel;
	using System.Configuration.Install;
	using System.Windows.Forms;
	using Microsoft.ManagementConsole;
	using Microsoft.ManagementConsole.Advanced;
	using Microsoft.Win32;

	[RunInstaller(true)]
	public class LookupServiceConfigurationInstaller : Microsoft.ManagementConsole.SnapInInstaller
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
