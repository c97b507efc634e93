/*
 * Dollar-prefixed names for the special temporary, application, user and install locations.
 */
namespace CYRETIX.Sequoia.Client.Interface.Constants
{
    public static class SpecialFileStreamPathNames
    {
        public const string Temporary = "$Temp";

        public const string Application = "$Application";

        public const string User = "$User";

        public const string Install = "$Install";
    }
}
