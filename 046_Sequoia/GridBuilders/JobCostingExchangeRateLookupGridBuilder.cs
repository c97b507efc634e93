using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
	/// <summary>
	/// Provides the ability to design the columns and related settings required in order to
	/// display the list of <see cref="IJobCostingExchangeRateLookup"/> objects in the form
	/// of a grid.
	/// </summary>
	public class SequoiaJobCostingExchangeRateLookupGridBuilder : SequoiaEntityGridBuilderBase
	{
		#region Private Methods

		/// <summary>
		/// Configures the columns used by the <see cref="SequoiaEntityGridBuilderBase"/> control.
		/// </summary>
		protected override void ConfigureColumns()
		{
			GridViewAdapter.AddColumn("Rate Code",
					Utilities.GetMemberName<IJobCostingExchangeRateLookup>(x => x.RateCode), 100).DefaultPosition((int)DefaultPositionEnum.One).CreateColumn();
			GridViewAdapter.AddColumn("Description",
					Utilities.GetMemberName<IJobCostingExchangeRateLookup>(x => x.Description), 200).DefaultPosition((int)DefaultPositionEnum.Two).CreateColumn();
			GridViewAdapter.AddColumn("Currency",
					Utilities.GetMemberName<IJobCostingExchangeRateLookup>(x => x.CurrencyCode), 50).DefaultPosition((int)DefaultPositionEnum.Three).CreateColumn();
			GridViewAdapter.AddColumn("Buying Rate",
					Utilities.GetMemberName<IJobCostingExchangeRateLookup>(x => x.BuyingRate), 100).DefaultPosition((int)DefaultPositionEnum.Four).CreateColumn();
			GridViewAdapter.AddColumn("Selling Rate",
					Utilities.GetMemberName<IJobCostingExchangeRateLookup>(x => x.SellingRate), 100).DefaultPosition((int)DefaultPositionEnum.Five).CreateColumn();
		}

		/// <summary>
		/// Configures the general grid settings used by the <see cref="SequoiaEntityGridBuilderBase"/>
		/// control.
		/// </summary>
		protected override void ConfigureGridSettings()
		{
			GridViewAdapter.ReadOnly = true;
			GridViewAdapter.AllowGroupBy = false;
			GridViewAdapter.AllowFilterEditing = false;
			GridViewAdapter.AllowColumnFiltering = false;
			GridViewAdapter.AllowBestFitOptions = false;
			GridViewAdapter.DisableContextMenus = true;
			GridViewAdapter.AllowMultipleRowSelect = false;
		}

		#endregion

		#region Nested type: DefaultPositionEnum

		private enum DefaultPositionEnum
		{
			One = 0,
			Two = 10,
			Three = 20,
			Four = 30,
			Five = 40,
		}

		#endregion
	}
}
