/*
 * Defines the read-only list of declaration data elements. ConfigureColumns adds four columns:
 * three are bound to properties of ICdsDeclarationDataElement, and the fourth is an unbound column
 * whose values come through DeclarationDataElementHeaderOrItemConverter. ConfigureGridSettings
 * then sets the grid's behaviour flags. Both methods override SequoiaEntityGridBuilderBase and act
 * only through its GridViewAdapter.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    /// <summary>
    /// Grid columns and formatting for the Declaration Data Element datagrid.
    /// </summary>
    public class DeclarationDataElementGridBuilder : SequoiaEntityGridBuilderBase<ICdsDeclarationDataElement>
    {
        protected override void ConfigureColumns()
        {
            // Each column is built as one fluent chain. AddColumn takes the caption, the field
            // name read from a lambda and a width, and the chain ends in CreateColumn. The four
            // columns here get positions 100, 200, 300 and 400, in the order they are added.
            GridViewAdapter.AddColumn(
                    Resources.DataElementNameCaption,
                    Utilities.GetMemberName<ICdsDeclarationDataElement>(x => x.DataElementName),
                    columnWidth: 150)
                .DefaultPosition(100).DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                    Resources.DataElementNumberCaption,
                    Utilities.GetMemberName<ICdsDeclarationDataElement>(x => x.DataElementNumber),
                    columnWidth: 30)
                .DefaultPosition(200).DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                    Resources.SadBoxNumberCaption,
                    Utilities.GetMemberName<ICdsDeclarationDataElement>(x => x.SadBoxNumber),
                    columnWidth: 30)
                .DefaultPosition(300).DefaultVisible(true)
                .CreateColumn();

            // No property is named here, so the field string is a fixed key rather than a member
            // of ICdsDeclarationDataElement. The column's values are supplied through
            // UnboundConverter with a new DeclarationDataElementHeaderOrItemConverter.
            GridViewAdapter.AddColumn(
                    Resources.HeaderItemCaption,
                    "UnboundCdsDeclarationDataElementHeaderItemColumn",
                    columnWidth: 35)
                .DefaultPosition(400).DefaultVisible(true)
                .UnboundConverter(new DeclarationDataElementHeaderOrItemConverter())
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
            // Unlike the editable grids in this folder, this one is read-only, yet it keeps
            // sorting, column filtering and best-fit on.
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowBestFitOptions = true;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
