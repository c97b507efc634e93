#region Using Directives
#endregion

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsReporting
{
	/// <summary>
	///  Static class to hold top level command names etc. for this assembly.
	/// </summary>
	public static class CdsReportingNames
	{
		#region Public Static Consts / ReadOnly Properties

		/// <summary>
		///  Name used for load initial data top command.
		/// </summary>
		public const string LoadCdsDeclarationExportReportInformationCommand = "LOAD_CDS_DECLARATION_EXPORT_REPORT";
    
			/// <summary>
		///  Name used for load initial data top command.
		/// </summary>
		public const string LoadCdsDeclarationImportReportInformationCommand = "LOAD_CDS_DECLARATION_IMPORT_REPORT";


		#endregion

	}
}
