namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
	/// <summary>
	/// Represents the view object that encapsulates a Cds Declaration Amendment.
	/// </summary>
	public class CdsDeclarationAmendmentViewObject
	{
		public string ReasonForAmendment { get; set; }
	}
}
