/*
 * Builds a search-results grid for FindOleDeclarationViewObject rows with six columns, from the
 * consignment reference through to the modified timestamp. Each column binds to a view object
 * property through GetMemberName on a lambda, not a literal string. The settings make the grid
 * read-only. They let users pick several rows, filter and customise columns, but turn off
 * grouping, export, filter editing and saving of customisations.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.FindOleDeclaration;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    public class FindCdsOleDeclarationGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // DefaultPosition values rise by 100 with each AddColumn call, matching the order the
            // columns are added in, so the UCR column comes first and ModifiedOn last. A column
            // added between two existing ones can take an in-between value such as 250 without
            // renumbering the rest.
            GridViewAdapter.AddColumn(Resources.FindCdsOleDeclarationGridBuilderUcrColumnCaption,
                                      Utilities.GetMemberName<FindOleDeclarationViewObject>(
                                          x => x.UniqueConsignmentReference), 170).
                                          DefaultPosition(100).
                                          DefaultVisible(true).
                                          CreateColumn();
            GridViewAdapter.AddColumn(Resources.FindCdsOleDeclarationGridBuilderJobReferenceColumnCaption,
                                      Utilities.GetMemberName<FindOleDeclarationViewObject>(
                                          x => x.JobReferenceNumber), 120).
                                          DefaultPosition(200).
                                          DefaultVisible(true).
                                          CreateColumn();
            GridViewAdapter.AddColumn(Resources.FindCdsOleDeclarationGridBuilderStatusColumnCaption,
                                      Utilities.GetMemberName<FindOleDeclarationViewObject>(x => x.Status), 260).
                                          DefaultPosition(300).
                                          DefaultVisible(true).
                                          CreateColumn();
            GridViewAdapter.AddColumn(Resources.FindCdsOleDeclarationGridBuilderIcsColumnCaption,
                                      Utilities.GetMemberName<FindOleDeclarationViewObject>(
                                          x => x.ImportClearanceStatus), 120).
                                          DefaultPosition(400).
                                          DefaultVisible(true).
                                          CreateColumn();
            // Both date columns use the "g" pattern, which in .NET is the current culture's short
            // date plus short time, so seconds are not shown. Mask is called before DefaultVisible
            // here, unlike the container grid, which shows these chained calls are not tied to one
            // order.
            GridViewAdapter.AddColumn(Resources.FindCdsOleDeclarationGridBuilderCreatedDateColumnCaption,
                                      Utilities.GetMemberName<FindOleDeclarationViewObject>(x => x.CreatedOn), 120).
                                          DefaultPosition(500).
                                          Mask(CYRETIXMaskType.DateTime, "g").
                                          DefaultVisible(true).
                                          CreateColumn();
            GridViewAdapter.AddColumn(Resources.FindCdsOleDeclarationGridBuilderModifiedDateColumnCaption,
                                      Utilities.GetMemberName<FindOleDeclarationViewObject>(x => x.ModifiedOn), 120).
                                          DefaultPosition(600).
                                          Mask(CYRETIXMaskType.DateTime, "g").
                                          DefaultVisible(true).
                                          CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Customisation is allowed while AllowCustomisationSaving is false, so any column
            // changes a user makes are not kept by this builder's settings.
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowExport = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowFocusedCellSelection = false;
            GridViewAdapter.AllowGroupBy = false;
            // Multiple rows can be selected in this grid, unlike the container grid, while
            // ReadOnly below keeps the cells from being edited.
            GridViewAdapter.AllowMultipleRowSelect = true;
            GridViewAdapter.AllowNewRowOnDownArrow = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.ReadOnly = true;
        }
    }
}
