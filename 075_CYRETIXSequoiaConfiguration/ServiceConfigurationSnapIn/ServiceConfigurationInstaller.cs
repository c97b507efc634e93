/*
 * Registers the snap-in assembly through the installer base class when installation runs; Dispose
 * frees the component container only on an explicit dispose, and only if one was created.
 */
#region Using Directives

using System.ComponentModel;

using Microsoft.ManagementConsole;

#endregion

namespace CYRETIX.Sequoia.Configuration.ServiceConfigurationSnapIn
{
	[RunInstaller(true)]
	public class ServiceConfigurationInstaller : SnapInInstaller
	{
		private System.ComponentModel.IContainer components;

		#region Protected

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region CodeGen

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
