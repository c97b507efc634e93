namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    /// <summary>
    /// Provides the contract implemented by the default or original declaration labels toggler
    /// </summary>
    public interface IToggleCdsDeclarationLabelsController
    {
        /// <summary>
        /// This method called from a specialised declaration view's initialisation method to achieve 2 things.
        /// 1. Toggle the declaration specific view label to the caption currently in effect on the declaration labels toggler/controller
        /// 2. Add or update the view within the declaration labels toggler to allow for proper toggling of labels.
        /// </summary>
        /// <param name="sadLabelCaption">The label caption to be set to be local the the specified data element</param>
        /// <param name="dataElementTagId">The unique tag id</param>
        /// <returns>The appropriate label caption e.g. Sad or Dms label caption.</returns>
        string SetCdsDeclarationControlCaption(string sadLabelCaption, string dataElementTagId);

        string SetGridBuilderName(string currentGridBuilderName, bool useDataElementGridBuilderName = false);
    }
}
