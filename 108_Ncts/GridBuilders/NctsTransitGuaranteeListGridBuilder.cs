/*
 * Builds the read-only transit guarantee list shown in movement detail, with guarantee reference,
 * associated profile, valid-from and valid-to columns named from ITransitGuaranteeSummary members.
 * It derives from SequoiaEntityGridBuilderBase. Unlike the other builders in this folder, it sets
 * column customisation, sorting and customisation saving to true and attaches a context menu by
 * URI.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
	/// <summary>
	/// Used by transit guarantee list in movement detail.
	/// </summary>
	public class NctsTransitGuaranteeListGridBuilder : SequoiaEntityGridBuilderBase
	{
		protected override void ConfigureColumns()
		{
			// The lambda is cast to Expression<Func<ITransitGuaranteeSummary, object>> to give it
			// a concrete expression type for GetMemberName. The member accessed inside the lambda
			// supplies the column name.
			GridViewAdapter.AddColumn(Resources.NctsTransitGuaranteeListGridBuilderGuaranteeReferenceColumnCaption, Utilities.GetMemberName(((Expression<Func<ITransitGuaranteeSummary, object>>)(x => x.GuaranteeReference))), 200)
                .DefaultPosition(100)
                .DefaultVisible()
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.NctsTransitGuaranteeListGridBuilderAssociatedProfileColumnCaption, Utilities.GetMemberName(((Expression<Func<ITransitGuaranteeSummary, object>>)(x => x.ProfileDescription))), 120)
                .DefaultPosition(150)
                .DefaultVisible()
				.CreateColumn();

			// No mask is set on either date column, so their display format is left to the grid's
			// handling of the bound value.
			GridViewAdapter.AddColumn(Resources.NctsTransitGuaranteeListGridBuilderValidFromColumnCaption, Utilities.GetMemberName(((Expression<Func<ITransitGuaranteeSummary, object>>)(x => x.ValidFrom))), 120)
				.DefaultPosition(200)
                .DefaultVisible()
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.NctsTransitGuaranteeListGridBuilderValidToColumnCaption, Utilities.GetMemberName(((Expression<Func<ITransitGuaranteeSummary, object>>)(x => x.ValidTo))), 120)
				.DefaultPosition(300)
                .DefaultVisible()
				.CreateColumn();
		}

		protected override void ConfigureGridSettings()
		{
			// None of the columns call ReadOnly; the grid-wide ReadOnly flag below is the only
			// read-only setting in this builder.
			GridViewAdapter.AllowMultipleRowSelect = false;
			GridViewAdapter.ShowBorder = false;
			GridViewAdapter.ReadOnly = true;
			GridViewAdapter.AllowBestFitOptions = false;
			GridViewAdapter.ContextMenuUri = "contextMenu://TransitGuaranteeListContextMenu";
			GridViewAdapter.AllowColumnCustomisation = true;
			GridViewAdapter.AllowSort = true;
			GridViewAdapter.AllowCustomisationSaving = true;
			GridViewAdapter.AllowGroupBy = false;
		}
	}
}
