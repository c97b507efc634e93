/*
 * Defines the nested grid shown under each delivered release note row. It has three columns bound
 * to DeliveredReleaseNoteLocationsViewObject: piece count, warehouse location and location
 * reference. The grid is read-only and single-select but still allows sorting, filtering and
 * column customisation. DeliveredReleaseNoteGridBuilder creates it and links it to the
 * DeliveredReleaseNoteLocations collection.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Erts.ProofOfDelivery;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Erts.Properties;

namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    public class DeliveredReleaseNoteLocationGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn(
                Resources.DeliveredReleaseNoteLocationGridBuilderNoPColumnCaption,
                Utilities.GetMemberName<DeliveredReleaseNoteLocationsViewObject>(x => x.NumberOfPieces), 55). 
                DefaultPosition(100).
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.DeliveredReleaseNoteLocationGridBuilderWarehouseLocationColumnCaption,
                Utilities.GetMemberName<DeliveredReleaseNoteLocationsViewObject>(x => x.WarehouseLocation), 130). 
                DefaultPosition(200).
                CreateColumn();

            // The reference column gets the largest numeric argument of the three, 590, against 55
            // and 130 for the others.
            GridViewAdapter.AddColumn(
                Resources.DeliveredReleaseNoteLocationGridBuilderWarehouseLocationReferenceColumnCaption,
                Utilities.GetMemberName<DeliveredReleaseNoteLocationsViewObject>(x => x.WarehouseLocationReference), 590). 
                DefaultPosition(300).
                CreateColumn();

        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowSort = true;
            // The border is off here, while the parent release-note grid keeps its own, so this
            // nested grid adds no border of its own.
            GridViewAdapter.ShowBorder = false;
        }
    }
}
