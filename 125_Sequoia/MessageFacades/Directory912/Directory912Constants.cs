/*
 * Holds the indicator value GisSegmentTranslator compares against for the status-2 flag.
 */
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory912
{
    internal class Directory912Constants
    {
        internal static string Status2Set = "S2Y";
    }
}
