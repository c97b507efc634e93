/*
 * Configures a read-only grid of CPC defaults with CPC code first and supervising office address
 * second. Each column binds to a CrmCpcDefaultViewObject property. The grid allows no multi-row
 * selection, grouping or best-fit options.
 */
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.UK.DataModel;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
	public class AccountSpecificCpcDefaultGridBuilder : SequoiaEntityGridBuilderBase
	{
		protected override void ConfigureColumns()
		{
			// Lambdas supply the bound member names, so renaming a view-object property keeps the
			// binding in step. 100 is the width, and position 10 puts this column before the
			// address at 20.
			GridViewAdapter.AddColumn(Resources.CpcColumnCaption,
				Utilities.GetMemberName<CrmCpcDefaultViewObject>(x => x.CpcCode),
								100)
				.DefaultPosition(10)
				.DefaultVisible(true)
				.CreateColumn();

			GridViewAdapter.AddColumn(Resources.SupervisingOfficeAddressColumnCaption,
				Utilities.GetMemberName<CrmCpcDefaultViewObject>(x => x.Address),
								250)
				.DefaultPosition(20)
				.DefaultVisible(true)
				.CreateColumn();
		}

		protected override void ConfigureGridSettings()
		{
			GridViewAdapter.AllowMultipleRowSelect = false;
			GridViewAdapter.ShowBorder = false;
			GridViewAdapter.ReadOnly = true;
			GridViewAdapter.AllowBestFitOptions = false;
			GridViewAdapter.AllowGroupBy = false;
		}
	}
}
