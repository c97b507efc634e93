/*
 * The five actions a static data command can name, numbered from zero.
 */
namespace CYRETIX.Sequoia.Client.Interface.Enums
{
    public enum StaticDataCommandActionNames
    {
        New,

        Save,

        Open,

        Delete,

        ShowList
    }
}
