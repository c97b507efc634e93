/*
 * Holds this assembly's fixed English message texts as compile-time constants, one internal static
 * class per area. Several of them are composite format strings, so callers must pass string.Format
 * exactly as many arguments as the numbered placeholders expect.
 */
namespace CYRETIX.Sequoia.Common.Resources
{
    // The string tables that the *StringResources classes of this assembly read; their .resx files are not in the
    // source, so the texts stand here, taken from the callers' comments (and 139's EdiMessages resources for CodeLookup).

    internal static class CodeLookupResources
    {
        internal const string NoMatchingCodeStrategyFound = "No matching code strategy found. Check you have the correct integration configured.";
        internal const string NoMatchingPimaStrategyFound = "No matching pima code strategy found. Check you have the correct integration configured.";
        internal const string UnexpectedCodeType = "Unexpected code type.";
        /// <summary>
        /// Takes three arguments in order: the name of the value checked, the code type expected
        /// and the code type actually found.
        /// </summary>
        internal const string ExpectedXToBeCodeTypeYButGotCodeTypeZ = "Expected {0} to be code type  {1} but got code type {2}.";
        internal const string CodeTypeShouldNotBeNone = "The given code type is invalid. The code type should not be CodeType.None.";
    }

    internal static class CcsukGatewayServiceResources
    {
        /// <summary>
        /// {0} receives the message and {1} the time it arrived, in whatever format the caller's
        /// argument produces.
        /// </summary>
        internal const string MessageReceived = "Message received: {0} at {1}";
    }

    internal static class FileSystemStringResources
    {
        internal const string FileNotSet = "File not set.";
    }

    internal static class PrintEngineStringResources
    {
        internal const string PrinterAddressCannotBeEmpty = "The address of the printer cannot be empty.";
        /// <summary>
        /// Wording matches a rule that a copy count of zero or below is rejected.
        /// </summary>
        internal const string NumberOfCopiesCannotBeLessThanOne = "The number of copies cannot be less than one.";
        internal const string NoReportToRoleMappingsHaveBeenConfigured = "There are no report to role mappings configured in the system. No printing can take place.";
        internal const string ReportNameCannotBeEmpty = "Report Name cannot be empty";
        internal const string RoleCannotBeEmpty = "Role name cannot be empty";
        internal const string QueuePrintJobDefaultText = "Printed via print queue";
    }

    internal static class SequoiaCommonResources
    {
        /// <summary>
        /// {0} receives the URI that was rejected.
        /// </summary>
        internal const string ProcessUriIsNotValid = "Process URI, {0}, is not valid. Only Report URIs are supported at present.";
    }

    internal static class ServiceResources
    {
        internal const string ServiceHostCreated = "The Sequoia Service Host is created.";
        internal const string ServiceHostStarted = "The Sequoia Service Host has started.";
        internal const string ServiceHostStarting = "The Sequoia Service Host is starting.";
        internal const string ServiceHostStopped = "The Sequoia Service Host has stopped.";
        internal const string ServiceHostStopping = "The Sequoia Service Host is stopping";
    }
}
