/*
 * Configures the lookup grid of item templates, bound to ItemTemplateDataRow members. It has an
 * uncaptioned Selected column followed by read-only name, description, account, item-count and
 * creator columns. ConfigureGridSettings allows several rows to be selected at once. It turns off
 * new rows, grouping, filtering, export, context menus and the record indicator.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class ItemTemplatesLookupGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The Selected column has an empty caption and is the only column marked
            // ReadOnly(false). Every other column here is ReadOnly(true), and the grid as a whole
            // is set read-only in ConfigureGridSettings.
            GridViewAdapter.AddColumn(String.Empty, CYRETIX.Common.Utilities.GetMemberName<ItemTemplateDataRow>(x => x.Selected), 40).DefaultPosition(0).ReadOnly(false).CreateColumn();

            string templateNameName = Resources.TemplateListTemplateNameColumnCaption;
            GridViewAdapter.AddColumn(
                templateNameName, CYRETIX.Common.Utilities.GetMemberName<ItemTemplateDataRow>(x => x.TemplateName), 150)
                .DefaultPosition(10).ReadOnly(true).CreateColumn();

            string templateDescriptionName = Resources.TemplateListDescriptionColumnCaption;
            GridViewAdapter.AddColumn(templateDescriptionName,
                                                   CYRETIX.Common.Utilities.GetMemberName<ItemTemplateDataRow>(x => x.TemplateDescription), 150)
                .DefaultPosition(15).ReadOnly(true).CreateColumn();

            string accountName = Resources.TemplateListAccountColumnCaption;
            GridViewAdapter.AddColumn(accountName,
                                                   CYRETIX.Common.Utilities.GetMemberName<ItemTemplateDataRow>(x => x.AccountName), 150)
                .DefaultPosition(20).ReadOnly(true).CreateColumn();

            string numberOfItemsName = Resources.TemplateListNumberOfItemsColumnCaption;
            GridViewAdapter.AddColumn(numberOfItemsName,
                                                   CYRETIX.Common.Utilities.GetMemberName<ItemTemplateDataRow>(x => x.NumberOfItems), 80)
                .DefaultPosition(30).ReadOnly(true).CreateColumn();

            string createdByName = Resources.TemplateListCreatedByColumnCaption;
            GridViewAdapter.AddColumn(createdByName,
                                                   CYRETIX.Common.Utilities.GetMemberName<ItemTemplateDataRow>(x => x.CreatedBy), 100)
                .DefaultPosition(40).ReadOnly(true).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Multiple-row selection is enabled here, unlike every other grid builder in these
            // files, which all set it to false.
            GridViewAdapter.AllowMultipleRowSelect = true;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowNewRowOnDownArrow = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowExport = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.DisableContextMenus = true;
            // Focused-cell selection, the record indicator and the border are all switched off. No
            // other builder in these files sets AllowFocusedCellSelection, AllowExport or
            // ShowRecordIndicator.
            GridViewAdapter.AllowFocusedCellSelection = false;
            GridViewAdapter.ShowRecordIndicator = false;
        }
    }
}
