/*
 * Manager contract that takes a CtcDeclarationViewObject through SetViewObject and has a separate
 * TearDown call.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Managers.PotentialGuaranteeAmount
{
    using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;

    public interface IPotentailGuaranteeAmountManager
    {
        void SetViewObject(CtcDeclarationViewObject viewObject);

        void TearDown();
    }
}
