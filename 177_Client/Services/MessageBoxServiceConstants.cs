/*
 * Resource URIs of the system icon images, one constant per message box icon kind.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    internal class MessageBoxServiceConstants
    {
        internal const string AstriskIcon = "res://system/Asterisk128x128";
        internal const string ErrorIcon = "res://system/Error128x128";
        internal const string ExclamationIcon = "res://system/Exclamation128x128";
        /// <summary>
        /// Hand and Stop reuse the Error image, and Warning reuses Exclamation, so each pair
        /// displays identically.
        /// </summary>
        internal const string HandIcon = "res://system/Error128x128";
        internal const string InformationIcon = "res://system/Information128x128";
        internal const string QuestionIcon = "res://system/Question128x128";
        internal const string StopIcon = "res://system/Error128x128";
        internal const string WarningIcon = "res://system/Exclamation128x128";
    }
}
