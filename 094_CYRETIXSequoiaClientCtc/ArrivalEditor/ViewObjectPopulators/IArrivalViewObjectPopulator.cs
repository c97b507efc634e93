/*
 * Defines one step that populates a passed CtcArrivalViewObject in place and returns nothing.
 */
namespace CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjectPopulators
{
    using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;

    public interface IArrivalViewObjectPopulator
    {
        void PopulateViewObject(CtcArrivalViewObject viewObject);
    }
}
