using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
	/// <summary>
	/// Provides the ability to design the columns and related settings required in order to
	/// display the list of <see cref="IQuasalixSupervisingOfficeLookup"/> objects in the form of a grid.
	/// </summary>
	public class SequoiaQuasalixSupervisingOfficeLookupGridBuilder : SequoiaEntityGridBuilderBase
	{
		#region Private Methods

		/// <summary>
		/// Configures the columns used by the <see cref="SequoiaEntityGridBuilderBase"/> control.
		/// </summary>
		protected override void ConfigureColumns()
		{
			GridViewAdapter.AddColumn(Resources.SequoiaQuasalixSupervisingOfficeLookupNameColumnCaption,
					Utilities.GetMemberName<IQuasalixSupervisingOfficeLookup>(x => x.Name), 75).DefaultPosition((int)DefaultPositionEnum.One).CreateColumn();
			GridViewAdapter.AddColumn(Resources.SequoiaQuasalixSupervisingOfficeLookupSteetColumnCaption,
					Utilities.GetMemberName<IQuasalixSupervisingOfficeLookup>(x => x.Street), 150).DefaultPosition((int)DefaultPositionEnum.Two).CreateColumn();
			GridViewAdapter.AddColumn(Resources.SequoiaQuasalixSupervisingOfficeLookupCityColumnCaption,
					Utilities.GetMemberName<IQuasalixSupervisingOfficeLookup>(x => x.City), 100).DefaultPosition((int)DefaultPositionEnum.Three).CreateColumn();
			GridViewAdapter.AddColumn(Resources.SequoiaQuasalixSupervisingOfficeLookupPostCodeColumnCaption,
					Utilities.GetMemberName<IQuasalixSupervisingOfficeLookup>(x => x.PostCode), 100).DefaultPosition((int)DefaultPositionEnum.Four).CreateColumn();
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
			Four = 30
		}

		#endregion
	}
}
