/*
 * Builds an editable, multi-select grid of unassigned jobs in which the user ticks rows through an
 * IsSelected check column. It derives from SequoiaEntityGridBuilderBase and binds columns by
 * literal field names such as "Reference" and "CustomerName". Each column is created visible by
 * default.
 */
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Export.GridBuilders
{
    public class UnassignedJobGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // IsSelected is the only column left editable, with ReadOnly(false), and its caption
            // is empty. Every other column below is read-only.
            GridViewAdapter.AddColumn(string.Empty, "IsSelected", 30).DefaultPosition(100).DefaultVisible(true).ReadOnly(false).CreateColumn();
            GridViewAdapter.AddColumn(Resources.UnassignedJobGridBuilderReferenceColumnCaption, "Reference", 180).DefaultPosition(200).DefaultVisible(true).ReadOnly(true).CreateColumn();
            GridViewAdapter.AddColumn(Resources.UnassignedJobGridBuilderCustomerColumnCaption, "CustomerName", 150).DefaultPosition(300).DefaultVisible(true).ReadOnly(true).CreateColumn();
            GridViewAdapter.AddColumn(Resources.UnassignedJobGridBuilderOriginColumnCaption, "Origin", 100).DefaultPosition(400).DefaultVisible(true).ReadOnly(true).CreateColumn();
            GridViewAdapter.AddColumn(Resources.UnassignedJobGridBuilderDestinationColumnCaption, "Destination", 100).DefaultPosition(500).DefaultVisible(true).ReadOnly(true).CreateColumn();
            GridViewAdapter.AddColumn(Resources.UnassignedJobGridBuilderPackagesColumnCaption, "Packages", 110).DefaultPosition(600).DefaultVisible(true).ReadOnly(true).CreateColumn();
            GridViewAdapter.AddColumn(Resources.UnassignedJobGridBuilderGoodsDescriptionColumnCaption, "GoodsDescription", 200).DefaultPosition(700).DefaultVisible(true).ReadOnly(true).CreateColumn();
            GridViewAdapter.AddColumn(Resources.UnassignedJobGridBuilderCtStatusColumnCaption, "CommunityTransitStatus", 120).DefaultPosition(800).DefaultVisible(true).ReadOnly(true).CreateColumn();
            GridViewAdapter.AddColumn(Resources.UnassignedJobGridBuilderConsignorColumnCaption, "ConsignorName", 150).DefaultPosition(900).DefaultVisible(true).ReadOnly(true).CreateColumn();
            GridViewAdapter.AddColumn(Resources.UnassignedJobGridBuilderConsigneeColumnCaption, "ConsigneeName", 150).DefaultPosition(1000).DefaultVisible(true).ReadOnly(true).CreateColumn();
        }

        /// <summary>
        /// ReadOnly is false at grid level so that the IsSelected column can be edited. Multi-row
        /// selection and column filtering are on, while column customisation and the record
        /// indicator are off.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = true;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowColumnCustomisation = false;
        }
    }
}
