using System;
using System.Data;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
	/// <summary>
	/// Represents a row of declaration report data.
	/// </summary>
	[Serializable]
	public sealed class DeclarationReportView : DeclarationReportViewDataRow {
		#region Constructor
		
		private DeclarationReportView()
			: this(null) {
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="DeclarationReportView"/> class.
		/// </summary>
		public DeclarationReportView(DataRowBuilder pRowBuilder)
			: base(pRowBuilder) {
		}
		
		#endregion
	}
}
