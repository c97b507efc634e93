namespace CYRETIX.Sequoia.Client.Interface.ConditionalControl
{
    public enum ControlConditionEnum
    {
        Optional,
        ReadOnly
    }
}
