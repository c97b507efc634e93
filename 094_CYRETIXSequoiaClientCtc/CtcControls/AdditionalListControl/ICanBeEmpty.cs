/*
 * Lets the presenter refuse a new row while the last one is still blank.
 */
#region


#endregion

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.AdditionalListControl
{
    public interface ICanBeEmpty
    {
        bool IsEmpty { get; }
    }
}
