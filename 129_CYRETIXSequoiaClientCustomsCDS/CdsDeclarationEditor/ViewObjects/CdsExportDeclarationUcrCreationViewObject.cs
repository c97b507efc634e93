
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
	/// <summary>
	/// Represents the View object that encapsulates the <see cref="IDeclarant"/> Export Declaration Unique Consignment reference creation.
	/// </summary>
	public class CdsExportDeclarationUcrCreationViewObject
	{
		public string UniqueReference { get; set; }
	}
}
