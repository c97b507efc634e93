/*
 * Configures an editable two-column grid of supply chain actors. Each column is bound to a
 * SupplyChainActorViewObject property through Utilities.GetMemberName and restricted by a
 * regular-expression input mask.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    using System.Linq.Expressions;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

    public class SupplyChainActorGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Role takes one to three uppercase letters, for example "AB". Digits and lowercase
            // letters fail the mask.
            GridViewAdapter.AddColumn(Properties.Resources.SupplyChainActorRoleColumnCaption, Utilities.GetMemberName((SupplyChainActorViewObject x) => x.Role), 60).DefaultPosition(100).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, @"^[A-Z]{1,3}$").CreateColumn();
            // Identifier uses the same character set as the previous-document reference mask, but
            // its length limit is 17 characters instead of 35.
            GridViewAdapter.AddColumn(Properties.Resources.SupplyChainActorIdentifierColumnCaption, Utilities.GetMemberName((SupplyChainActorViewObject x) => x.Identifier), 200).DefaultPosition(200).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)/'\+:=\?\{\}\[\]!£\$@|~^_#&%\*;<>]{1,17}$").CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
            // Settings match the previous-document grid: single select, editable, best-fit
            // offered, and no sorting, filtering or column customisation.
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = true;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
