namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface  IValidatableView
    {
        /// <summary>
        /// Perform further validation on the view
        /// </summary>
        /// <returns>True if Validation has passed </returns>
        bool Validate();
    }
}
