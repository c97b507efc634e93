/*
 * Sets up a read-only grid of air waybill texts with a name column and a wide text column, both
 * visible by default. Sorting and saved column customisation are allowed, while grouping, best fit
 * and multi-row selection are off.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Transportation.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Client.Transportation.GridBuilders {
    public class AirWaybillTextGridBuilder : SequoiaEntityGridBuilderBase {
        protected override void ConfigureColumns() {
            GridViewAdapter.AddColumn(Resources.AirWaybillTextGridBuilderNameColumnCaption, CYRETIX.Common.Utilities.GetMemberName<IAirWaybillText>(x => x.Name), 200)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            // Width 500 gives the free text most of the row, and position 300 places it after the
            // name at 100.
            GridViewAdapter.AddColumn(Resources.AirWaybillTextGridBuilderTextColumnCaption, CYRETIX.Common.Utilities.GetMemberName<IAirWaybillText>(x => x.Text), 500)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = true;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
