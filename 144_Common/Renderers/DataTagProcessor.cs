/*
 * Fills a text template from a tag dictionary. Row blocks are expanded first, then each
 * <name|settings> tag is replaced by its value fitted to the tag's width. A missing value is
 * filled with a marker so that a line holding nothing but missing values can be dropped
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace CYRETIX.Sequoia.Reporting.Common.Renderers
{
	internal class DataTagProcessor
	{
		private const char EmptyRowMarker = '\u001F';

		private IDictionary<string, object> m_Tags { get; set; }

		internal DataTagProcessor(IDictionary<string, object> tags)
		{
			m_Tags = tags;
		}

		internal string Process(string text)
		{
			if (text == null) return null;

			// Rows must be expanded first because the data tag pattern also matches an opening
			// <row|name> tag, and each row's fields must resolve against that row's own values.
			text = new RowTagProcessor(m_Tags).Process(text);

			text = Regex.Replace(text, @"\<\w+ *(\|.+?)?\>", DataMatchReplaceCallback, RegexOptions.Singleline);

			return RemoveEmptyLines(text);
		}

		private string DataMatchReplaceCallback(Match match)
		{
			if (match.Value.Equals("<section>", StringComparison.InvariantCultureIgnoreCase))
				return match.Value;

			var args = DataTagArgs.Parse(match.Value);
			object fieldValue = m_Tags.GetValue(args.TagName);
			if (fieldValue == null)
			{
				// These tags are kept as written when no value exists.
				if (args.TagName.Equals("pageref", StringComparison.InvariantCultureIgnoreCase) ||
					args.TagName.Equals("pagetot", StringComparison.InvariantCultureIgnoreCase) ||
					args.TagName.Equals("endofreport", StringComparison.InvariantCultureIgnoreCase))
					return match.Value;

				return EmptyRowMarker.ToString().PadLeft(args.Width, EmptyRowMarker);
			}

			//calculate the new max data size. this is the width of the full tag, less the caption.
			var maxDataSize = args.Width - args.Caption.Length;
			// A caption at least as wide as the tag is cut to that width and no value is shown.
			if (maxDataSize < 1)
			{
				return args.Caption.Substring(0, args.Width);
			}

			fieldValue = JustifyData(args, fieldValue.ToString(), maxDataSize);

			return args.Caption + fieldValue;
		}

		private string RemoveEmptyLines(string sectionContent)
		{
			var sb = new StringBuilder();
			var lines = sectionContent.ToLines().ToArray();
			for (int i = 0; i < lines.Length; i++)
			{
				var line = lines[i];

				if (line.Contains(EmptyRowMarker.ToString()))
				{
					// The lookahead matches before every character that is neither a space nor a
					// marker, and once more at the end of the line. A count of 1 therefore means
					// the line holds only spaces and markers, and it is dropped. Otherwise the
					// markers become spaces so the columns stay aligned.
					if (Regex.Matches(line, @"(?![ " + EmptyRowMarker + "])").Count <= 1)
						continue;
					sb.Append(line.Replace(EmptyRowMarker, ' '));
				}
				else
				{
					sb.Append(line);
				}

				//don't append a new line at the end of the text ; avoids an extra trailing line when printing
				if (i < lines.Length - 1)
					sb.AppendLine();
			}

			return sb.ToString();
		}

		/// <summary>
		/// Centred values are cut before centring. Right- and left-justified values are padded,
		/// then only their leftmost maxDataSize characters are kept.
		/// </summary>
		private string JustifyData(DataTagArgs dataTagArgs, string value, int maxDataSize)
		{
			if (dataTagArgs.Justification == 'C')
				return CenterText(value.Substring(0, Math.Min(value.Length, maxDataSize)), maxDataSize);
			if (dataTagArgs.Justification == 'R')
				return value.PadLeft(maxDataSize).Substring(0, maxDataSize);
			else
				return value.PadRight(maxDataSize).Substring(0, maxDataSize);
		}

		private string CenterText(string text, int outputLength)
		{
			// Both halves round up: for width 10 and "abc", the result is 5 + 2 = 7, giving four
			// spaces, then "abc", then three spaces.
			var centeringSize = outputLength / 2 + (outputLength % 2) + (text.Length / 2) + (text.Length % 2);
			return text.PadLeft(centeringSize).PadRight(outputLength);
		}

		private class DataTagArgs
		{
			public string TagName { get; private set; }
			public char Justification { get; private set; }
			public string Caption { get; private set; }
			public int Width { get; private set; }

			private DataTagArgs()
			{
				this.Justification = 'L';//Default justification
				this.Caption = string.Empty;
			}

			public static DataTagArgs Parse(string tag)
			{
				var args = new DataTagArgs();

				//above regex guarantees format ; < name|optional settings ... >
				var parts = tag.Substring(1, tag.Length - 2).Trim().Split(new[] { '|' });

				args.TagName = parts[0];
				// Without a numeric setting, the width is the tag's own length, so <name> fills
				// six columns and the template layout stays aligned.
				args.Width = tag.Length;

				bool foundJustification = false;
				// A number sets the width, and a later number wins. Only the first L, C or R sets
				// justification; any other setting, including a repeated letter, becomes the
				// caption.
				for (int i = 1; i < parts.Length; i++)
				{
					string setting = parts[i];

					if (string.IsNullOrEmpty(setting))
						continue;

					int tagWidth = 0;
					if (int.TryParse(setting, out tagWidth))
					{
						args.Width = tagWidth;
					}
					else if (setting.Length == 1 && "LCR".Contains(setting.ToUpper(CultureInfo.InvariantCulture)[0]) && !foundJustification)
					{
						args.Justification = setting.ToUpper(CultureInfo.InvariantCulture)[0];
						foundJustification = true;
					}
					else
					{
						args.Caption = setting;
					}
				}

				return args;
			}
		}
	}
}
