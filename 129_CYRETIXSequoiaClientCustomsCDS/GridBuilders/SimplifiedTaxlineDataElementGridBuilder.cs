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
    /// Implements a <see cref="SequoiaEntityGridBuilderBase" /> class for the import declaration simplified taxline data element grid.
    /// </summary>
    public class SimplifiedTaxlineDataElementGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Overrides of SequoiaEntityGridBuilderBase

        /// <summary>
        /// Overrides the ConfigureColumns method of the SequoiaEntityGridBuilderBase class, responsible for implementing the configuration of GridViewAdapter columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            base.GridViewAdapter.AddColumn(String.Format("{0} [4/3]", Resources.TaxlineGridBuilderTypeCaption), Utilities.GetMemberName<TaxlineViewObject>(x => x.Type), 40).DefaultPosition(100).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z0-9]{3}$").CreateColumn();
            base.GridViewAdapter.AddColumn(string.Format("{0} [4/8]", Resources.TaxlineGridBuilderMethodOfPaymentCaption), Utilities.GetMemberName<TaxlineViewObject>(x => x.MethodOfPayment), 30).DefaultPosition(200).DefaultVisible(true).Mask(CYRETIXMaskType.RegEx, "^[A-Z]{1}$").CreateColumn();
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
            base.GridViewAdapter.AllowBestFitOptions = true;
            base.GridViewAdapter.AllowColumnCustomisation = false;
            base.GridViewAdapter.AllowSort = false;
            base.GridViewAdapter.AllowCustomisationSaving = false;
            base.GridViewAdapter.AllowGroupBy = false;
        }

        #endregion
    }
}
