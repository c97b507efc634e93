/*
 * Builds a master-detail grid of delivered release notes. It has ten columns bound to
 * DeliveredReleaseNoteViewObject properties: note number, shed, master and house numbers, split,
 * expected, received and delivered piece counts, gross weight and description.
 * ConfigureGridSettings ends by attaching a child grid made by
 * DeliveredReleaseNoteLocationGridBuilder, which shows each note's DeliveredReleaseNoteLocations
 * collection under its own tab. Users may filter, sort and customise columns, but they cannot
 * group rows, edit cells or select more than one row.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Erts.ProofOfDelivery;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    public class DeliveredReleaseNoteGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Positions step by 100, from 100 to 1000, which leaves gaps for slotting in a new column
        /// without renumbering. Each member name comes from a lambda, so the code only compiles
        /// while the matching view-object property exists.
        /// </summary>
        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn(
                Resources.DeliveredReleaseNoteGridBuilderReleaseNoteColumnCaption,
                Utilities.GetMemberName<DeliveredReleaseNoteViewObject>(x => x.ReleaseNoteNumber), 120). 
                DefaultPosition(100).
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.DeliveredReleaseNoteGridBuilderShedColumnCaption,
                Utilities.GetMemberName<DeliveredReleaseNoteViewObject>(x => x.Shed), 80). 
                DefaultPosition(200).
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.DeliveredReleaseNoteGridBuilderMasterColumnCaption,
                Utilities.GetMemberName<DeliveredReleaseNoteViewObject>(x => x.Master), 110). 
                DefaultPosition(300).
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.DeliveredReleaseNoteGridBuilderHouseColumnCaption,
                Utilities.GetMemberName<DeliveredReleaseNoteViewObject>(x => x.House), 80). 
                DefaultPosition(400).
                CreateColumn();
                
            GridViewAdapter.AddColumn(
                Resources.DeliveredReleaseNoteGridBuilderSplitColumnCaption,
                Utilities.GetMemberName<DeliveredReleaseNoteViewObject>(x => x.SplitReference), 50). 
                DefaultPosition(500).
                CreateColumn();

            // The three piece-count columns for expected, received and delivered sit at 600, 700
            // and 800. They share the same numeric argument of 50.
            GridViewAdapter.AddColumn(
                Resources.DeliveredReleaseNoteGridBuilderNpxColumnCaption,
                Utilities.GetMemberName<DeliveredReleaseNoteViewObject>(x => x.NumberOfPiecesExpected), 50). 
                DefaultPosition(600).
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.DeliveredReleaseNoteGridBuilderNprColumnCaption,
                Utilities.GetMemberName<DeliveredReleaseNoteViewObject>(x => x.NumberOfPiecesReceived), 50). 
                DefaultPosition(700).
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.DeliveredReleaseNoteGridBuilderNpdColumnCaption,
                Utilities.GetMemberName<DeliveredReleaseNoteViewObject>(x => x.NumberOfPiecesDelivered), 50). 
                DefaultPosition(800).
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.DeliveredReleaseNoteGridBuilderGwtColumnCaption,
                Utilities.GetMemberName<DeliveredReleaseNoteViewObject>(x => x.GrossWeight), 80). 
                DefaultPosition(900).
                CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.DeliveredReleaseNoteGridBuilderDescriptionColumnCaption,
                Utilities.GetMemberName<DeliveredReleaseNoteViewObject>(x => x.Description), 210).
                DefaultPosition(1000).
                CreateColumn();

        }

        /// <summary>
        /// Unlike the location child grid, this parent grid keeps its border on.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.ShowBorder = true;

            // The child grid is attached as part of the grid settings, so leaving this call out
            // would drop the locations tab.
            AddChildGrid();
        }

        /// <summary>
        /// Creates a new location grid builder on each call and stores the pairing in
        /// ChildGridSettings. The pairing holds the builder, the row type the child shows, the name
        /// of the collection property on each parent row that supplies those rows, and the tab
        /// caption. The collection name is taken from a lambda, so it must stay a real property of
        /// DeliveredReleaseNoteViewObject.
        /// </summary>
        private void AddChildGrid()
        {
            var deliveredReleaseNoteLocationGridBuilder = new DeliveredReleaseNoteLocationGridBuilder();

            ChildGridSettings = ChildBuilderSettings.Create(deliveredReleaseNoteLocationGridBuilder,
                                                            typeof (DeliveredReleaseNoteLocationsViewObject),
                                                            Utilities.GetMemberName<DeliveredReleaseNoteViewObject>(
                                                                x => x.DeliveredReleaseNoteLocations),
                                                            Resources.
                                                                DeliveredReleaseNoteGridBuilderLocationsTab);
        }
    }
}
