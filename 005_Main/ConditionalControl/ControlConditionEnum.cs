namespace CYRETIX.Sequoia.Client.Interface.ConditionalControl
{
    public enum ControlConditionEnum
    {
        Optional,
        ReadOnly,

        // the conditions the client core's expandable list presenters set (written for the build)
        Mandatory,

        hide,

        disable,

        IsRequired = Mandatory, MustBePrefilled = Mandatory // the names the CTC client module sets (written for the build)
    }
}
