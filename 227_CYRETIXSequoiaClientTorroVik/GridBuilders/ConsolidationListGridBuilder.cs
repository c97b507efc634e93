/*
 * Sets up a read-only list grid of road import consolidations. Seven columns bind by name to
 * ConsolidationListViewObject members. Two unbound columns take their origin and destination text
 * from port data converters instead of a bound field. ConfigureColumns and ConfigureGridSettings
 * override GridBuilderBase hooks, and the grid settings allow one selected row and turn off
 * best-fit options.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Core.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.Core.ConsolidationEditor;
using CYRETIX.Sequoia.Client.Core.ConsolidationMainPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;

namespace CYRETIX.Sequoia.Client.TorroVik.GridBuilders
{
    internal class RoadImportConsolidationListGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // GetMemberName is given a lambda that selects the bound member (here
            // ConsolidationReference), so the binding follows that property instead of a typed
            // string literal.
            GridViewAdapter.AddColumn(Resources.ConsolidationListConsolidationReferenceCaption,
                Utilities.GetMemberName<ConsolidationListViewObject>(x => x.ConsolidationReference), 100)
                .DefaultPosition(100).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsolidationListInternalRefCaption,
               Utilities.GetMemberName<ConsolidationListViewObject>(x => x.InternalReference), 120)
               .DefaultPosition(300).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsolidationListMasterCaption,
               Utilities.GetMemberName<ConsolidationListViewObject>(x => x.MasterDocument), 100)
               .DefaultPosition(400).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsolidationListMasterUcrCaption,
                Utilities.GetMemberName<ConsolidationListViewObject>(x => x.MasterUCr), 100)
                .DefaultPosition(500).ReadOnly(true).CreateColumn();

            // This column name is a free string rather than a view object member; its values come
            // from ConsolidationListOriginPortDataConverter through UnboundConverter.
            GridViewAdapter.AddColumn(Resources.ConsolidationListOriginCaption,
                "UnboundConsolidationViewObjectListGridOriginColumn", 80)
                .DefaultPosition(1000).UnboundConverter(new ConsolidationListOriginPortDataConverter()).CreateColumn();

            // Destination counterpart of the unbound origin column, using the name string exactly
            // as written.
            GridViewAdapter.AddColumn(Resources.ConsolidationListDestinationCaption,
                "UnboundConsolidationViewObjectListGridDestinationnColumn", 80)
                .DefaultPosition(1100).UnboundConverter(new ConsolidationListDestinationPortDataConverter()).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsolidationListConsignorCaption,
                Utilities.GetMemberName<ConsolidationListViewObject>(x => x.ConsignorName), 120)
                .DefaultPosition(1400).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsolidationListConsigneeCaption,
                Utilities.GetMemberName<ConsolidationListViewObject>(x => x.ConsigneeName), 120)
                .DefaultPosition(1500).ReadOnly(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsolidationListVehicleRegCaption,
                Utilities.GetMemberName<ConsolidationListViewObject>(x => x.TransportIdentity), 100)
                .DefaultPosition(1600).ReadOnly(true).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            // The grid-wide ReadOnly repeats the per-column ReadOnly(true) calls, which the two
            // unbound columns do not make.
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
        }
    }
}
