/*
 * Display titles for the transit movement commands, held as static fields rather than constants.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Constants
{
    public class CommandTitles
    {
        public static string TransitMovement = "Transit Movement";
        public static string FindTransitMovements = "Find Transit Movements";
    }
}
