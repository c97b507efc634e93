namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts
{
    using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;

    /// <summary>
    /// A limit date calculation manager that manages updating the limit date
    /// when certain dates are updated on the Import\Export sub-header.
    /// </summary>
    public interface ILimitDateCalculationManager
    {
        /// <summary>
        /// Sets up the manager for the supplied declaration view object.
        /// </summary>
        /// <param name="viewObject">The view object.</param>
        void Manage(CtcDeclarationViewObject viewObject);

        void TearDown();
    }
}
