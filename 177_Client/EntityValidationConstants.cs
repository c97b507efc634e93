/*
 * Layout and display constants for the entity validation UI: toolbar height, padding, a 0.9
 * semi-opacity and a fallback validation type name.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure
{
    internal static class EntityValidationConstants
    {
        internal const int FailedValidationControllerToolbarheight = 25;
        internal const int HeightPadding = 5;
        internal const int WidthPadding = 30;
        internal const double DefaultSemiOpacity = 0.9;
        internal const string UnknownValidationType = "Unknown";
    }
}
