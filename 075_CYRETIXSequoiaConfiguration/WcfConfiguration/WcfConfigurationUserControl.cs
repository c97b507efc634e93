/*
 * Panel that shows the diagnostics checkbox inside the console host and passes save and error
 * requests to its presenter. The presenter constructs it and then calls DefaultControls, which
 * points the binding manager at the presenter's BindingSource and binds the checkbox to the
 * manager's IsDiagnosticsEnabled.
 */
#region Using Directives

using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Windows.Forms;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Configuration.Properties;
using CYRETIX.Sequoia.Configuration.WcfConfiguration;
using CYRETIX.Sequoia.MmcFramework;

using FensaFen.UI;
using FensaFen.UI.WinForms;

#endregion
	
namespace CYRETIX.Sequoia.Configuration.WcfConfiguration
{
	public partial class WcfConfigurationUserControl : UserControl, IWcfConfigurationUserControl, IPropertiesUserControl, IMmcHostedView
	{
		#region Properties

		protected IWcfConfigurationPresenter Presenter { get; private set; }
		IMmcHostedPresenter IMmcHostedView.Presenter
		{
			get { return Presenter; }
		}
		
		#endregion
		
		#region Construction
		
		public WcfConfigurationUserControl(IWcfConfigurationPresenter presenter)
		{
			// Kept for DefaultControls, SaveData and GetErrorList, which all go through the
			// presenter.
			Presenter = presenter;

			InitializeComponent();
		}
		
		#endregion
		
		#region Methods

		public void DefaultControls(ScopeNode parentNode)
		{
			cbmWcfConfiguration.BindingSource = Presenter.BindingSource;
			
			SetCheckBoxControls();
		}
		
		private void SetCheckBoxControls()
		{
			ControlBindingDescriptor chkBinding = new ControlBindingDescriptor(chkEnableDiagnostics,
				typeof (WcfConfigurationManager),
				Utilities.GetMemberName<IWcfConfigurationFileManager>(x => x.IsDiagnosticsEnabled));
			chkBinding.DataConverter = new DataConverter(typeof(bool));
			
			cbmWcfConfiguration.Descriptors.Add(chkBinding);
			chkBinding.DataConverter.Editability = Editability.Optional;
		}
		
		public bool SaveData()
		{
			// Returns the presenter's result, which is false when writing the configuration file
			// failed.
			return Presenter.Save();
		}
		
		public void UpdateParentNode()
		{
		}
		
		public Collection<string> GetErrorList()
		{
			return Presenter.GetErrorList();
		}
		
		public void SetUpBlankRecord(ScopeNode parentNode)
		{
		}
		#endregion
	}
}
