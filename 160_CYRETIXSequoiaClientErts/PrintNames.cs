/*
 * Holds the name used when printing a release note.
 */
namespace CYRETIX.Sequoia.Client.Erts
{
	internal static class PrintNames
	{
		internal const string ReleaseNotePrintName = "releasenote";
	}
}
