/*
 * Sets up a read-only lookup grid of collection or delivery note address summaries, showing code,
 * name and EORI columns bound through lambdas on ICollectionDeliveryNoteAddressSummary. The
 * settings match the other lookup grids here: no editing, grouping, filtering, best fit or context
 * menus, and one row selected at a time. Captions come from Resources, positions run 100, 200, 300
 * and widths are 75, 200 and 75.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Transportation.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Client.Transportation.GridBuilders {
    public class CollectionDeliveryAddressSummaryLookupGridBuilder : SequoiaEntityGridBuilderBase {
        protected override void ConfigureColumns() {
            GridViewAdapter.AddColumn(Resources.CodeColumnCaption, CYRETIX.Common.Utilities.GetMemberName<ICollectionDeliveryNoteAddressSummary>(x => x.Code), 75)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.NameColumnCaption, CYRETIX.Common.Utilities.GetMemberName<ICollectionDeliveryNoteAddressSummary>(x => x.Name), 200)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            // The EORI column reads the Eori property and is kept narrow, at the same 75 width as
            // the code.
            GridViewAdapter.AddColumn(Resources.EoriColumnCaption, CYRETIX.Common.Utilities.GetMemberName<ICollectionDeliveryNoteAddressSummary>(x => x.Eori), 75)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings() {
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.DisableContextMenus = true;
            GridViewAdapter.AllowMultipleRowSelect = false;
        }
    }
}
