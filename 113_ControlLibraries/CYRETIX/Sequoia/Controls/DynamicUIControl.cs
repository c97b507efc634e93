/*
 * Contract for a control that exposes a settable busy flag.
 */
namespace CYRETIX.Sequoia.Controls
{
    public interface IDynamicUIControl
    {
        bool IsBusy { get; set; }
    }
}
