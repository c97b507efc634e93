/*
 * WinForms view for the print configuration tab, hosted by the panel host framework. It keeps the
 * presenter passed to its constructor, exposes it through the hosted-view interface, and forwards
 * save and error-list requests to it. The node-related members do nothing. The presenter inserts
 * the actual editing control into pnlHost.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.MmcFramework;

namespace CYRETIX.Sequoia.Reporting.PrintService.Configuration.MmcConfiguration.PrintConfiguration
{
    public partial class PrintConfigurationUserControl : UserControl, IPrintConfigurationUserControl, IMmcHostedView
    {
        protected IPrintConfigurationPresenter Presenter { get; private set;}
                
        /// <summary>
        /// Explicit implementation that returns the same presenter as the protected property, typed
        /// as the base hosted presenter.
        /// </summary>
        CYRETIX.Sequoia.Configuration.PanelHost.IMmcHostedPresenter CYRETIX.Sequoia.Configuration.PanelHost.IMmcHostedView.Presenter
        {
            get
            {
                return Presenter;
            }
        }

        public PrintConfigurationUserControl(IPrintConfigurationPresenter presenter)
        {
            Presenter = presenter;
                        
            InitializeComponent();
        }

        public void DefaultControls(ScopeNode parentNode)
        {
        }

        /// <summary>
        /// Required so that any pending changes are written to the repository.
        /// </summary>
        /// <returns>Whether or not the save succeeded.</returns>
        public bool SaveData()
        {
            // With PrintConfigurationPresenter this returns false when its configuration files
            // were missing.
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

        public void SetPrintConfiguration( Control control )
        {
            // A null control leaves pnlHost empty.
            if ( control == null )
            {
                return;
            }

            // Layout is suspended so that adding the control and setting its Dock to fill are
            // applied in one layout pass.
            SuspendLayout();
            pnlHost.Controls.Add(control);
            control.Dock = DockStyle.Fill;
            ResumeLayout();
        }
    }
}
