using System;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
	/// <summary>
	/// Represents the view object that encapsulates the declaration details of an FSD report row.
	/// </summary>
	public class FsdReportViewObject
	{
		public string DeclarationType { get; set; }
		public string MovementReferenceNumber { get; set; }
		public string LocalReferenceNumber { get; set; }
		public DateTime TaxPointDate { get; set; }
		public string JobReference { get; set; }
		public string ImporterName { get; set; }
		public string ImporterEori { get; set; }
	}
}
