/*
 * Wraps a value handed to a compiled rule, plus a linked chain from that value back to the root.
 */
namespace CYRETIX.Sequoia.ValidationRulesEngine.Validate
{
    public class InstanceWrapper<T>
    {
        public T Instance { get; set; }
        public ParentHierarchy Parent { get; set; }
    }

    public class ParentHierarchy
    {
        public object Value { get; set; }
        public ParentHierarchy Parent { get; set; }
    }
}
