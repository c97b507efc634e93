/*
 * The caller supplies the host view through the settable View property and the movement through
 * SetViewObject. The manager exposes one command for binding, plus separate calls to cache
 * profiles on load and to tear down.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Managers.NctsFallbackProfileManager
{
    using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;
    using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Manages the loading of procedures in the NCTS fall-back profile.
    /// </summary>
    public interface INctsFallbackProfileManager
    {
        ICommand CheckValidFallbackChangeCommand { get; }

        ICtcTransitMovementEditorHostView View { get; set; }

        void SetViewObject(CtcMovementViewObject viewObject);

        void CacheNctsFallbackProfilesOnLoad();

        void TearDown();
    }
}
