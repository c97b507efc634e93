/*
 * Builds a read-only lookup grid for ICtcPreviousDocumentMeasurementUnitLookup rows, with a code
 * column and a description column. ConfigureColumns and ConfigureGridSettings each fill in the
 * inherited GridViewAdapter: the first declares what is shown and the second sets how the grid
 * behaves.
 */
using System.Linq.Expressions;

using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    public class CtcDeclarationHouseItemPreviousDocumentUnitCodeGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Each column's field name comes from a lambda on the lookup interface, so it always
            // matches a real property. The code column is 60 wide and the description column is
            // 200 wide.
            GridViewAdapter.AddColumn(Core.Properties.Resources.LookupGridBuilderCodeColumnCaption,
                                      Utilities.GetMemberName<ICtcPreviousDocumentMeasurementUnitLookup>(x => x.Code), 60)
                                      .DefaultPosition(100).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(Core.Properties.Resources.LookupGridBuilderDescriptionColumnCaption,
                                      Utilities.GetMemberName<ICtcPreviousDocumentMeasurementUnitLookup>(x => x.Description), 200)
                                      .DefaultPosition(200).DefaultVisible(true).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // The grid is limited to one selected row and shows no record indicator.
            GridViewAdapter.AllowMultipleRowSelect = false;

            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;

            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            // Sorting and column customisation are allowed, but customisation saving is turned
            // off.
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }

    }
}
