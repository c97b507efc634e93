// Written for the build: the ids the declarations-awaiting-acceptance page gives the two buttons of its custom "Send Declaration(s)?"
// dialog and compares with the id IMessageBoxService.PromptCustom returns.
namespace CYRETIX.Sequoia.Client.CustomsWarehousing
{
    public enum CustomizableMessageBoxButtons
    {
        First = 1,
        Second = 2
    }
}
