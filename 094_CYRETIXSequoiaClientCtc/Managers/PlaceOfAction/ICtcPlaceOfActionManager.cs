/*
 * Manager contract that receives a CtcPlaceOfActionViewObject through SetViewObject and has a
 * separate TearDown call.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Managers.PlaceOfAction
{
    using CYRETIX.Sequoia.Client.Ctc.CtcControls.PlaceOfAction;

    public interface ICtcPlaceOfActionManager
    {
        void SetViewObject(CtcPlaceOfActionViewObject viewObject);

        /// <summary>
        /// Tears the manager down.
        /// </summary>
        void TearDown();
    }
}
