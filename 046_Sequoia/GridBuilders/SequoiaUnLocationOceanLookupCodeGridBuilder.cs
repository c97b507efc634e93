using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
	/// <summary>
	/// Provides the ability to design the columns and related settings required in order to
	/// display the list of <see cref="IUnLocationLookup"/> lookup codes in the form
	/// of a grid.
	/// </summary>
	public class SequoiaUnLocationOceanLookupCodeGridBuilder : SequoiaEntityGridBuilderBase
	{
		#region Private Methods

		/// <summary>
		/// Configures the columns used by the <see cref="SequoiaEntityGridBuilderBase"/> control.
		/// </summary>
		protected override void ConfigureColumns()
		{
			GridViewAdapter.AddColumn("Ocean Port Code",
					Utilities.GetMemberName<IUnLocationLookup>(x => x.OceanPortCode), 120)
					.DefaultPosition((int)DefaultPositionEnum.Two)
					.DefaultVisible(true)
					.CreateColumn();
			GridViewAdapter.AddColumn("Port Name",
					Utilities.GetMemberName<IUnLocationLookup>(x => x.Name), 200).DefaultPosition((int)DefaultPositionEnum.Three)
					.DefaultVisible(true)
					.CreateColumn();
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
			Two = 10,
			Three = 20,
		}

		#endregion
	}

	/// <summary>
	/// Provides the ability to design the columns and related settings required in order to
	/// display the list of <see cref="IUnLocationLookup"/> lookup codes in the form
	/// of a grid.
	/// </summary>
	public class SequoiaUnLocationIataLookupCodeGridBuilder : SequoiaEntityGridBuilderBase
	{
		#region Private Methods

		/// <summary>
		/// Configures the columns used by the <see cref="SequoiaEntityGridBuilderBase"/> control.
		/// </summary>
		protected override void ConfigureColumns()
		{
			GridViewAdapter.AddColumn("IATA Port Code",
					Utilities.GetMemberName<IUnLocationLookup>(x => x.IataPortCode), 120)
					.DefaultPosition((int)DefaultPositionEnum.Two)
					.DefaultVisible(true)
					.CreateColumn();
			GridViewAdapter.AddColumn("Port Name",
					Utilities.GetMemberName<IUnLocationLookup>(x => x.Name), 200).DefaultPosition((int)DefaultPositionEnum.Three)
					.DefaultVisible(true)
					.CreateColumn();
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
			Two = 10,
			Three = 20,
		}

		#endregion
	}
}
