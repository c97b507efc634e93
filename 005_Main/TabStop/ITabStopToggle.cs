/*
 * Turns tab stopping on or off for the control that implements it.
 */
namespace CYRETIX.Sequoia.Client.Interface.TabStop
{
    public interface ITabStopToggle
    {
        #region Methods

        void ToggleTabStop(bool shoudTabStop);
        #endregion
    }
}
