/*
 * Summary pane showing the selected offline entry's status and UCR. The designer binds the status
 * box, and assigning Presenter adds the UCR binding with its own read-only converter. DataSource
 * exposes the binding manager's BindingSource.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.UK.DataConverters;
using FensaFen.UI;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.Customs.UK.OleDeclarationMainPage
{
    public partial class OfflineEntrySummaryView : UserControl, IOfflineEntrySummaryView
    {
        public OfflineEntrySummaryView()
        {
            InitializeComponent();
        }

        private IOfflineEntrySummaryPresenter m_Presenter;

        public IOfflineEntrySummaryPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        public IBindingList DataSource
        {
            get { return cbmOfflineEntryList.BindingSource; }
            // The incoming list is cast to BindingSource, so any other IBindingList throws
            // InvalidCastException, while null passes through.
            set { cbmOfflineEntryList.BindingSource = (BindingSource) (object) value; }
        }

        private void OnPresenterSet()
        {
            SetupDataConverters();
        }

        private void SetupDataConverters()
        {
            var ucrConverter = new ListOfflineEntryUcrDataConverter
                {
                    Editability = Editability.Read,
                };
            // Runs on every Presenter assignment and adds one more descriptor each time it runs.
            cbmOfflineEntryList.Descriptors.Add
                (txtUcr, Utilities.GetMemberName<OfflineEntryListViewObject>(x=>x.Self),
                        ucrConverter);
        }
    }
}
