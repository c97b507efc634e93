/*
 * Describes a read-only, single-selection grid of community handling codes with two columns, code
 * and description, each bound to a CommunityHandlingCode property and given a resource caption.
 * The two overrides supply the column list and the grid settings to GridBuilderBase, turning off
 * column filtering, grouping and column customisation while leaving sorting on.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    public class CommunityHandlingCodesGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The property is named through a lambda rather than a string literal, so renaming
            // Code stays compiler-checked. The ascending DefaultPosition values, 10 here and 20
            // for Description, give Code the earlier position.
            GridViewAdapter.AddColumn(Resources.CommunityHandlingCodeGridCodeCaption,
                                     Utilities.GetMemberName<CommunityHandlingCode>(
                                         x => x.Code), 40). 
                                     DefaultPosition(10).
                                     ReadOnly(true).
                                     CreateColumn();
            
            GridViewAdapter.AddColumn(Resources.CommunityHandlingCodeGridDescriptionCaption,
                                     Utilities.GetMemberName<CommunityHandlingCode>(
                                         x => x.Description),120).
                                     DefaultPosition(20).
                                     ReadOnly(true).
                                     CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            // Grid-level ReadOnly repeats the ReadOnly(true) already set on each column, so both
            // settings apply.
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.ShowBorder = true;
        }
    }
}
