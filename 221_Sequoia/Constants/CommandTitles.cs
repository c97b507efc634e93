/*
 * Holds fixed command title text, here for the external reference type.
 */
namespace CYRETIX.Sequoia.Client.Job.Constants
{
    internal static class CommandTitles
    {
      internal static string ExternalJobReferenceType = "Data - External Reference Type";
    }
}
