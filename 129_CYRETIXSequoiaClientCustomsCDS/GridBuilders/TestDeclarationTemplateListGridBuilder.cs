/*
 * Lays out a read-only list of test declaration templates with two columns, type and template
 * name, bound to TestDeclarationTemplateListViewObject. Each column is also marked read-only on
 * its own. The grid shows a border and allows filtering and sorting, but not grouping, best-fit or
 * multi-row selection.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal.TemplateList;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    /// <summary>
    /// Implements a <see cref="SequoiaEntityGridBuilderBase" /> class for the test declaration template list.
    /// </summary>
    public class TestDeclarationTemplateListGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Overrides of SequoiaEntityGridBuilderBase

        /// <summary>
        /// Configures the grid columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Positions start at 0 here. Each column is read-only both through its own
            // ReadOnly(true) and through the grid-wide setting below.
            base.GridViewAdapter.AddColumn(Resources.TemplateListTypeColumnCaption, Utilities.GetMemberName<TestDeclarationTemplateListViewObject>(x => x.Type), 80).DefaultPosition(0).ReadOnly(true).DefaultVisible(true).CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.TemplateListTemplateNameColumnCaption, Utilities.GetMemberName<TestDeclarationTemplateListViewObject>(x => x.TemplateName), 400).DefaultPosition(100).ReadOnly(true).DefaultVisible(true).CreateColumn();
        }

        /// <summary>
        /// Configures the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            base.GridViewAdapter.AllowMultipleRowSelect = false;
            base.GridViewAdapter.ShowBorder = true;
            base.GridViewAdapter.ShowRecordIndicator = false;
            base.GridViewAdapter.ReadOnly = true;
            base.GridViewAdapter.AllowColumnFiltering = true;
            base.GridViewAdapter.AllowBestFitOptions = false;
            // Sorting is on here, unlike most grids in this folder, so users can reorder templates
            // by type or name.
            base.GridViewAdapter.AllowSort = true;
            base.GridViewAdapter.AllowGroupBy = false;
        }

        #endregion
    }
}
