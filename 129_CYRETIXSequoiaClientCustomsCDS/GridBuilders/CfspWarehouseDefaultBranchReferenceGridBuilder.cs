/*
 * Sets up a two-column editable grid over CfspWarehouseDefaultBranchReferenceViewObject rows,
 * showing a short code and a customer display value, each with a regular-expression input mask.
 * Single-row selection, sorting, filtering, grouping and column customisation are all switched
 * off, so the columns stay in the order their DefaultPosition values give.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Customs.CDS.Crm.CfspWarehouseDefault;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
	public class BranchReferenceGridBuilder : SequoiaEntityGridBuilderBase
	{
		protected override void ConfigureColumns()
		{
			// The mask accepts exactly five uppercase letters or digits: "AB123" passes, while
			// "ab123" and "AB12" do not.
			GridViewAdapter.AddColumn(
				Properties.Resources.BranchReferenceGridBuilderCodeColumnCaption,
				Utilities.GetMemberName<CfspWarehouseDefaultBranchReferenceViewObject>(x => x.Code),
				60)
				.DefaultPosition(100)
				.DefaultVisible(true)
				.Mask(CYRETIXMaskType.RegularExpression, @"^[A-Z0-9]{5}$")
				.CreateColumn();

			// Unlike the code mask, this one allows underscores and a length of 1 to 20, so an
			// empty value fails.
			GridViewAdapter.AddColumn(
				Properties.Resources.BranchReferenceGridBuilderCustomerColumnCaption,
				Utilities.GetMemberName<CfspWarehouseDefaultBranchReferenceViewObject>(x => x.CustomerDisplayValue),
				190)
				.DefaultPosition(200)
				.DefaultVisible(true)
				.Mask(CYRETIXMaskType.RegularExpression, @"^[A-Z0-9_]{1,20}$")
				.CreateColumn();
		}

		protected override void ConfigureGridSettings()
		{
			GridViewAdapter.AllowMultipleRowSelect = false;
			GridViewAdapter.ShowBorder = true;
			GridViewAdapter.ShowRecordIndicator = false;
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
