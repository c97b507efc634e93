/*
 * Renders trading conditions as rich text on an A4 page laid out by the designer.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.CollectionNoteDeliveryNoteReport
{
    using CYRETIX.Common;
using System.Linq.Expressions;
using System.Windows.Forms;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;

    public partial class TradingConditionsReport : XtraReport
    {
        public TradingConditionsReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the control's Rtf property to the TradingConditions member of the given object
        /// through a BindingSource. The member is named through a lambda rather than a literal
        /// string.
        /// </summary>
        internal void SetTradingConditions(TradingConditionsBindingSource tradingConditionsBindingSource)
        {
            var bindingSource = new BindingSource { DataSource = tradingConditionsBindingSource };
            xrTradingConditionsRichText.DataBindings.Add(
                "Rtf",
                bindingSource,
                CYRETIX.Common.Utilities.GetMemberName<TradingConditionsBindingSource>(x => x.TradingConditions));
        }
    }
}
