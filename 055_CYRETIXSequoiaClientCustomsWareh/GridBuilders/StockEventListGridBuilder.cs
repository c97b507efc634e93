/*
 * Sets up a read-only, single-select list of stock events bound to StockEventViewObject, with
 * event time, event type, notes and creator columns. Default positions are spaced 100 apart, from
 * 100 to 400. Grouping, column filtering, filter editing and best-fit options are all disabled.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders
{
    public class StockEventListGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The event time uses a date-time mask with the "g" format string.
            this.GridViewAdapter.AddColumn(Resources.EventDateTimeColumnCaption, Utilities.GetMemberName<StockEventViewObject>(x => x.EventTime), width: 120)
                .DefaultVisible(true)
                .DefaultPosition(100)
                .Mask(CYRETIXMaskType.DateTimeMask, "g")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.EventTypeColumnCaption, Utilities.GetMemberName<StockEventViewObject>(x => x.EventType), width: 100)
                .DefaultVisible(true)
                .DefaultPosition(200)
                .CreateColumn();

            // Notes is the widest column at 580, far more than the other three.
            this.GridViewAdapter.AddColumn(Resources.NotesColumnCaption, Utilities.GetMemberName<StockEventViewObject>(x => x.Notes), width: 580)
                .DefaultVisible(true)
                .DefaultPosition(300)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CreatedByColumnCaption, Utilities.GetMemberName<StockEventViewObject>(x => x.CreatedBy), width: 100)
                .DefaultVisible(true)
                .DefaultPosition(400)
                .CreateColumn();
        }

        /// <summary>
        /// Only the view is restricted: editing, multi-select, grouping and filtering are off, and
        /// sorting and customisation settings are left at the adapter's defaults.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.AllowBestFitOptions = false;
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowColumnFiltering = false;
            this.GridViewAdapter.AllowFilterEditing = false;
            this.GridViewAdapter.AllowGroupBy = false;
            this.GridViewAdapter.ShowBorder = false;
        }
    }
}
