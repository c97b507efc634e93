/*
 * Helpers for case-insensitive tag lookup and for splitting text into lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Reporting.Common.Renderers
{
	internal static class RendererExtensions
	{
		internal static object GetValue(this IDictionary<string, object> dictionary, string key)
		{
			// This is a linear scan; a missing key and a key holding null both return null.
			string columnKey = dictionary.Keys.FirstOrDefault(k => k.Equals(key, StringComparison.InvariantCultureIgnoreCase));
			if (columnKey == null)
				return null;
			return dictionary[columnKey];
		}

		internal static int LineCount(this string text)
		{
			if (text == null)
				return 0;
			return text.ToLines().Count();
		}

		internal static IEnumerable<string> ToLines(this string text)
		{
			if (text == null)
				return null;
			// Splits only on Environment.NewLine, so an empty string yields one line.
			return text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
		}

	}
}
