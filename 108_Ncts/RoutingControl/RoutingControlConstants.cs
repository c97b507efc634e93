/*
 * Holds string keys for the routing country editor: its editor type name, its identity and a
 * register key.
 */
namespace CYRETIX.Sequoia.Client.Ncts.RoutingControl
{
    public static class RoutingControlConstants
    {
        public const string EditorTypeName = "RoutingCountryTextboxRepository";
        public const string Identity = "RoutingCountryIdentity";
        public const string Register = "Register";
    }
}
