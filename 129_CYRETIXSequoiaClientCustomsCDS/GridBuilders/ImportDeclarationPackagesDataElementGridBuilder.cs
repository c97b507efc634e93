/*
 * Sets up an editable grid of package rows bound to PackagesViewObject with three columns: type,
 * number and shipping marks. Each column has a regex mask and a bracketed suffix on its caption.
 * Its settings match the guarantee and tax line grids, except that best-fit options are allowed.
 * Both overrides only write to the inherited GridViewAdapter.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    /// <summary>
    /// Implements a SequoiaEntityGridBuilderBase class for the import declaration package grid.
    /// </summary>
    public class ImportDeclarationPackagesDataElementGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Overrides of SequoiaEntityGridBuilderBase

        /// <summary>
        /// Overrides the ConfigureColumns method of the SequoiaEntityGridBuilderBase class, responsible for implementing the configuration of GridViewAdapter columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Positions here step by 10 rather than 100. Type needs exactly two upper-case letters
            // or digits, so "1A" matches and "A" does not.
            base.GridViewAdapter.AddColumn(String.Format("{0} [6/9]", Resources.PackagesGridBuilderTypeColumnCaption), Utilities.GetMemberName<PackagesViewObject>(x => x.Type), 80).DefaultPosition(10).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{2}$").CreateColumn();
            // Number takes only digits, 0 to 8 of them, so an empty entry matches the mask, while
            // a nine-digit "123456789" does not.
            base.GridViewAdapter.AddColumn(String.Format("{0} [6/10]", Resources.PackagesGridBuilderNumberColumnCaption), Utilities.GetMemberName<PackagesViewObject>(x => x.Number), 100).DefaultPosition(20).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[0-9]{0,8}$").CreateColumn();
            // Marks uses the same character set as the guarantee reference columns but allows 0 to
            // 512 characters, so it may also be left empty.
            base.GridViewAdapter.AddColumn(String.Format("{0} [6/11]", Resources.PackagesGridBuilderShippingMarks), Utilities.GetMemberName<PackagesViewObject>(x => x.Marks), 230).DefaultPosition(30).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>]{0,512}$").CreateColumn();
        }

        /// <summary>
        /// Overrides the ConfigureGridSettings method of the SequoiaEntityGridBuilderBase class, responsible for implementing the configuration of the GridViewAdapter properties.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            base.GridViewAdapter.AllowMultipleRowSelect = false;
            base.GridViewAdapter.ShowBorder = false;
            base.GridViewAdapter.ShowRecordIndicator = false;
            base.GridViewAdapter.ReadOnly = false;
            base.GridViewAdapter.AllowColumnFiltering = false;
            // Best-fit is turned on here, unlike in the guarantee and tax line grids, whose other
            // settings are the same.
            base.GridViewAdapter.AllowBestFitOptions = true;
            base.GridViewAdapter.AllowColumnCustomisation = false;
            base.GridViewAdapter.AllowSort = false;
            base.GridViewAdapter.AllowCustomisationSaving = false;
            base.GridViewAdapter.AllowGroupBy = false;
        }

        #endregion
    }
}
