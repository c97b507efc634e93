/*
 * Tagable control whose state is set from a ControlConditionEnum value.
 */
using CYRETIX.Sequoia.Client.Interface.TagableControl;

namespace CYRETIX.Sequoia.Client.Interface.ConditionalControl
{
    public interface IConditionalControl : ITagableControl
    {
        void SetControlCondition(ControlConditionEnum condition);
    }
}
