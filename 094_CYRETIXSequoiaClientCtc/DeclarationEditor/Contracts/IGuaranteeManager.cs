namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts
{
    using System.Linq;

    using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;

    /// <summary>
    /// Manages the guarantee added by the user.
    /// </summary>
    public interface IGuaranteeManager
    {
        /// <summary>
        /// Populates the guarantee if possible from the supplied declaration view object
        /// </summary>
        /// <param name="declarationViewObject">The declaration view object.</param>
        /// <returns>True if guarantee successfull populated, false if unable to.</returns>
        bool PopulateGuaranteeIfPossible(CtcDeclarationViewObject declarationViewObject);

        /// <summary>
        /// Decides whether a user can proceed with a guarantee amount.
        /// </summary>
        /// <param name="declarationViewObject">The declaration view object.</param>
        /// <returns>True if able to proceed with the guarantee amount.</returns>
        bool CanProceedWithGuaranteeAmount(CtcDeclarationViewObject declarationViewObject);
    }
}
