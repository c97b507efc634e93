using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
	/// <summary>
	/// Provides the ability to design the columns and related settings required in order to
	/// display the list of <see cref="IPreviousDocumentClassLookup"/> lookup codes in the form
	/// of a grid.
	/// </summary>
	public class SequoiaPreviousDocumentClassLookupGridBuilder : SequoiaEntityGridBuilderBase
	{
		#region Private Methods

		/// <summary>
		/// Configures the columns used by the <see cref="SequoiaEntityGridBuilderBase"/> control.
		/// </summary>
		protected override void ConfigureColumns()
		{
			GridViewAdapter.AddColumn(Resources.LookupGridBuilderCodeColumnCaption,
					Utilities.GetMemberName<IPreviousDocumentClassLookup>(x => x.Code), 75).DefaultPosition((int)DefaultPositionEnum.One).CreateColumn();
			GridViewAdapter.AddColumn(Resources.LookupGridBuilderDescriptionColumnCaption,
					Utilities.GetMemberName<IPreviousDocumentClassLookup>(x => x.Description), 300).DefaultPosition((int)DefaultPositionEnum.Two).CreateColumn();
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
			Two = 10
		}

		#endregion
	}
}
