/*
 * Builds the manager for a WCF configuration file, a BindingSource over it, and the user control
 * that shows it, then titles the control and lets it attach its bindings.
 */
#region Using Directives

using System.Collections.ObjectModel;
using System.Windows.Forms;

using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.Properties;

#endregion

namespace CYRETIX.Sequoia.Configuration.WcfConfiguration
{
	public class WcfConfigurationPresenter : IWcfConfigurationPresenter, IMmcHostedPresenter
	{
		#region Properties

		public object View
		{
			get
			{
				return WcfConfigurationUserControl;
			}
		}
		
		public IWcfConfigurationUserControl WcfConfigurationUserControl { get; private set; }
        
		public WcfConfigurationManager WcfConfigurationManager { get; private set; }
		public BindingSource BindingSource { get; private set; }
		
		
		#endregion
		
		#region Construction
		
		public WcfConfigurationPresenter(string fileName) : this(fileName, Resources.WcfConfigurationTabName)
		{
		}
	
		public WcfConfigurationPresenter(string fileName, string displayName)
		{
			WcfConfigurationManager = new WcfConfigurationManager(fileName);
			
			// The binding source must exist before DefaultControls runs, because that method reads
			// Presenter.BindingSource to hook up the checkbox.
			SetupBindingSource();
			WcfConfigurationUserControl = new WcfConfigurationUserControl(this);
			((Control)View).Text = displayName;
			WcfConfigurationUserControl.DefaultControls(null);
		}
		
		#endregion
		
		#region Methods

		private void SetupBindingSource()
		{
			BindingSource = new BindingSource{DataSource = WcfConfigurationManager};
		}
		
		public bool Save()
		{
			// EndEdit first commits any pending checkbox edit to the manager, so the saved value
			// matches what is on screen.
			BindingSource.EndEdit();
			return WcfConfigurationManager.Save();
		}

		public Collection<string> GetErrorList()
		{
			BindingSource.EndEdit();
			
			// No validation happens here; the returned list is always empty.
			return new Collection<string>();

		}

		#endregion
	}
}
