namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.ViewObjectPopulators
{
    using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;

    /// <summary>
    /// Populates a declaration view object.
    /// </summary>
    public interface IViewObjectPopulator
    {
        /// <summary>
        /// Populates the specified view object.
        /// </summary>
        /// <param name="viewObject">The view object to populate.</param>
        void PopulateViewObject(CtcDeclarationViewObject viewObject);
    }
}
