using CYRETIX.Sequoia.Client.Interface.TagableControl;

namespace CYRETIX.Sequoia.Client.Interface.CdsLists
{
    /// <summary>
    /// Applies to controls which can be toggled between optional and read only states but are independent of
    /// of the <see cref="OptionalControlManager"/>.
    /// </summary>
    public interface ICdsToggleableControl : ITagableControl
    {
        void ToggleOptionalState(bool isOptional);
        void ToggleReadOnlyState(bool isEditable);
    }
}
