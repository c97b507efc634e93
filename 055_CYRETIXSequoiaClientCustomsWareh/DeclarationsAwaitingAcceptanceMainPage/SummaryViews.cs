// Written for the build: the summary views that CustomsWarehousingModule registers and no file holds: the panel above each main
// page's list that shows the current row of the list its presenter hands in (after StockRemovalExceptionsSummaryView).
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Views;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.DeclarationsAwaitingAcceptanceMainPage
{
    /// <summary>
    /// Each summary view hands SummaryFieldsLayout itself and caption/property pairs, for example
    /// Declaration UCR: shown from FullDucrToDisplay and Declaration Type: from DeclarationType,
    /// six fields in all.
    /// </summary>
    public class DeclarationsAwaitingAcceptanceSummaryView : UserControl, IDeclarationsAwaitingAcceptanceSummaryView
    {
        private readonly SummaryFieldsLayout m_Layout;

        public DeclarationsAwaitingAcceptanceSummaryView()
        {
            m_Layout = new SummaryFieldsLayout(this,
                "Declaration UCR:", "FullDucrToDisplay", "Declaration Type:", "DeclarationType", "Status:", "DeclarationStatus",
                "Trader Reference:", "TraderReference", "Stock Number:", "StockNumber", "Consignee:", "ConsigneeName");
            BackColor = System.Drawing.Color.White;
        }

        public IDeclarationsAwaitingAcceptanceSummaryPresenter Presenter { get; set; }

        public IBindingList DataSource
        {
            get { return m_Layout.DataSource; }
            // The interface exposes IBindingList but the layout needs a BindingSource, so any
            // other list passed in fails the cast with an InvalidCastException; BindingSource
            // implements IBindingList, so the getter needs no cast.
            set { m_Layout.DataSource = (BindingSource)value; }
        }

        int IDeclarationsAwaitingAcceptanceSummaryView.Height
        {
            // The explicit implementation maps the interface's Height onto the control's own
            // height, letting the presenter size the panel.
            get { return Height; }
            set { Height = value; }
        }
    }
}

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ExternalRemovalDataMainPage
{
    public class ExternalRemovalDataSummaryView : UserControl, IExternalRemovalDataSummaryView
    {
        private readonly SummaryFieldsLayout m_Layout;

        public ExternalRemovalDataSummaryView()
        {
            m_Layout = new SummaryFieldsLayout(this,
                "Removal Reference:", "StockRemovalReference", "Status:", "Status", "Product Code:", "ProductCode",
                "Invoice Number:", "InvoiceNumber", "Removal Date:", "RemovalDate", "Quantity:", "RemovalQuantity");
            BackColor = System.Drawing.Color.White;
        }

        public IExternalRemovalDataSummaryPresenter Presenter { get; set; }

        public IBindingList DataSource
        {
            get { return m_Layout.DataSource; }
            // Same cast rule as the declarations view: only a BindingSource may be set.
            set { m_Layout.DataSource = (BindingSource)value; }
        }

        int IExternalRemovalDataSummaryView.Height
        {
            get { return Height; }
            set { Height = value; }
        }
    }
}
