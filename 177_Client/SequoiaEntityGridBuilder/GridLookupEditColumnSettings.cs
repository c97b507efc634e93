using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using DevExpress.XtraEditors.Controls;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
	/// <summary>
	/// Configuration for the column
	/// </summary>
	public class GridLookupEditColumnSettings : IGridLookupEditColumnSettings
	{
		/// <summary>
		/// Datasource for the grid
		/// </summary>
		public object DataSource { get; set; }
		/// <summary>
		/// column infos for the grid
		/// </summary>
		public IEnumerable<LookUpColumnInfo> ColumnInfos { get; set; }
		/// <summary>
		/// Should the editor popup immediatly on focus
		/// </summary>
		public bool ImmediatePopup { get; set; }
		/// <summary>
		/// If the editor allow null input
		/// </summary>
		public bool AllowNullInput  { get; set; }
		/// <summary>
		/// NUllText
		/// </summary>
		public string NullText { get; set; }
		/// <summary>
		/// Optional: Service object that provides lookup functionality.
		/// </summary>
		public ISequoiaEntityLookupService LookupService { get; set; }
	}
}
