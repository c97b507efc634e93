/*
 * Plain carrier of an item's procedure, mass, preference and quota fields. Masses are strings, so
 * units and formatting come from whoever fills them.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.CdsDeclarationReport
{
	public class BandThreeDataSource
	{
		public int ItemNumber { get; set; }
		public string ProcedureCode { get; set; }
		public string AdditionalProcedureCodes { get; set; }
		public string NetMass { get; set; }
		public string GrossMass { get; set; }
		public string Preference { get; set; }
		public string Quota { get; set; }
	}
}
