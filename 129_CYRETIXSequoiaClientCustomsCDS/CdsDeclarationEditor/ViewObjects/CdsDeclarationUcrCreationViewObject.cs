namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
	/// <summary>
	/// Represents the View object that encapsulates a Declaration Ucr creation.
	/// </summary>
	public class CdsDeclarationUcrCreationViewObject
	{
		public string Reference { get; set; }
		public int SelectedReferenceType { get; set; }
	}
}
