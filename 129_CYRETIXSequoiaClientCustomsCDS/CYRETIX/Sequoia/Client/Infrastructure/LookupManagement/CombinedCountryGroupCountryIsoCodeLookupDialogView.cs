// Written for the build: the combined country / country group look-up dialog view CdsModule registers (under 177's
// LookupManagement namespace, where it names it) and no file holds: it hosts the look-up grid the presenter hands it.
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS;
using CYRETIX.Sequoia.Client.Interface.CdsDeclaration.CombinedCountryGroupLookup;
using CYRETIX.Sequoia.Client.Interface.LookupManagement;

namespace CYRETIX.Sequoia.Client.Infrastructure.LookupManagement
{
    public class CombinedCountryGroupCountryIsoCodeLookupDialogView : UserControl, ICombinedCountryGroupCountryIsoCodeLookupDialogView
    {
        private ICombinedCountryGroupCountryIsoCodeLookupDialogPresenter m_Presenter;
        private readonly Panel pnlGrid = new Panel { Dock = DockStyle.Fill };

        public CombinedCountryGroupCountryIsoCodeLookupDialogView() { Controls.Add(pnlGrid); }

        public void SetGridView(object gridToHost) { HostPanel.Host(pnlGrid, gridToHost); }
        public void SetPresenter(ICombinedCountryGroupCountryIsoCodeLookupDialogPresenter presenter) { m_Presenter = presenter; }
    }
}
