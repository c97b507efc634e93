/*
 * Pairs one command URI constant with two static display titles used for the ICS2 ENS declaration
 * and template find commands.
 */
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Client.Ics.Constants
{
    public class CommandTitles
    {
        public CommandTitles()
        {
        }

        public const string SafetyAndSecurity = "command://IcsDeclarationTemplateCommand";

        public static string FindIcsDeclarations = "Find ICS2 ENS Declaration";

        public static string FindIcsDeclarationTemplates = "Find ICS2 ENS Templates";
    }
}
