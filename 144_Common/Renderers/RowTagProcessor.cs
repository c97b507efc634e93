/*
 * Expands <row|name>…</row|name> blocks. The named tag must hold a sequence of dictionaries, and
 * the block's inner template is filled once per dictionary by DataTagProcessor, with the results
 * joined in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace CYRETIX.Sequoia.Reporting.Common.Renderers
{
	internal class RowTagProcessor
	{
		private IDictionary<string, object> m_Tags { get; set; }

		internal RowTagProcessor(IDictionary<string, object> tags)
		{
			m_Tags = tags;
		}

		internal string Process(string text)
		{
			if (text == null)
				return null;

			// The backreference \1 requires the closing tag to repeat the opening text. A line
			// break after the closing tag is consumed so that a removed block leaves no blank
			// line.
			return Regex.Replace(text, @"\<(row(\|\w*)+)\>(.*?)\<\/\1\>(\r\n)?", RowMatchReplaceCallback, RegexOptions.Singleline);
		}

		private string RowMatchReplaceCallback(Match match)
		{
			var args = RowTagArgs.Parse(match.Value);

			object fieldValue = m_Tags.GetValue(args.TagName);
			// Returning null removes the whole block, just as an empty sequence does.
			if (fieldValue == null)
				return null;

			var rowSource = fieldValue as IEnumerable<IDictionary<string, object>>;
			if (rowSource == null)
				throw new InvalidOperationException(string.Format(
					"Cannot use non-enumerable object '{1}' as the source of row tag '{0}'", args.TagName, fieldValue.GetType()));

			if (rowSource.Count() == 0)
				return null;

			return BuildRows(args, rowSource);
		}

		private string BuildRows(RowTagArgs args, IEnumerable<IDictionary<string, object>> rowSource)
		{
			var sb = new StringBuilder();

			foreach (var row in rowSource)
			{
				// Each row serves as its own tag set, so its fields resolve only against that row.
				sb.Append(new DataTagProcessor(row).Process(args.RowTemplate));
			}

			return sb.ToString();
		}

		private class RowTagArgs
		{
			public string TagName { get; private set; }
			public string RowTemplate { get; private set; }

			public static RowTagArgs Parse(string rowContent)
			{
				return new RowTagArgs
				{
					RowTemplate = ExtractRowTemplate(rowContent),
					TagName = ExtractRowTagName(rowContent)
				};
			}

			private static string ExtractRowTagName(string rowContent)
			{
				// Takes the text between the first '|' and the first '>', for example "items" from
				// <row|items>.
				var tagStart = rowContent.IndexOf('|') + 1;
				var tagEnd = rowContent.IndexOf('>');
				return rowContent.Substring(tagStart, tagEnd - tagStart);
			}

			private static string ExtractRowTemplate(string rowContent)
			{
				// Skips '>' and the two characters after it, which are expected to be the line
				// break. It stops before the closing tag, so the template keeps its last line
				// break.
				var rowStart = rowContent.IndexOf('>') + 3;
				var rowEnd = rowContent.LastIndexOf('<');
				return rowContent.Substring(rowStart, rowEnd - rowStart);
			}
		}
	}
}
