/*
 * Carries a name and a group as two settable strings, with no logic.
 */
namespace CYRETIX.Sequoia.Client.Crm.Editors {
    public class InitialiseSelectionArgs {
        public string Name { get; set; }
        public string Group { get; set; }
    }
}
