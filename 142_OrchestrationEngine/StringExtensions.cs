// Written for the build: the string helper that GetInterrogationResponseActivity calls to cut a CCS-UK interrogation
// response into the fixed-length lines of its GENRAL reply (message.SplitIntoGroups(20)) and that no file held.
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities
{
    using System;
    using System.Collections.Generic;

    internal static class StringExtensions
    {
        /// <summary>Cuts the text into consecutive pieces of <paramref name="groupLength"/> characters (the last may be shorter).</summary>
        public static string[] SplitIntoGroups(this string text, int groupLength)
        {
            var groups = new List<string>();
            for (var start = 0; start < text.Length; start += groupLength)
                groups.Add(text.Substring(start, Math.Min(groupLength, text.Length - start)));
            return groups.ToArray();
        }
    }
}
