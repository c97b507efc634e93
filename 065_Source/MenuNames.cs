/*
 * Holds menu URI strings as constants, such as the tools menu.
 */
namespace CYRETIX.Sequoia.Toolbox.Api
{
    public static class MenuNames
    {
        public const string ToolsMenu = "menu://tools";
    }
}
