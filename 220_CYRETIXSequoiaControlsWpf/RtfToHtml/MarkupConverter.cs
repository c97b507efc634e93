/*
 * Converts RTF to HTML in one pass over the characters, with a stack of formatting states pushed
 * at '{' and popped at '}'. Text gathers in a run while the formatting stays the same. Each run is
 * escaped and wrapped in tags into the paragraph buffer, and paragraphs are then added to the HTML
 * buffer. Control words are read as letters, an optional signed number and an optional single
 * space. A skip flag set by a listed destination or by \* hides text until its group closes,
 * because the pop restores the outer state.
 */
using System.Collections.Generic;
using System.Text;

namespace CYRETIX.Sequoia.Controls.Wpf.RtfToHtml
{
    /// <summary>
    /// Written for the build from the callers of <see cref="IMarkupConverter"/>: reads the RTF text (paragraphs, line
    /// breaks, tabs, bold, italic, underline, escaped and unicode characters) and writes it as HTML paragraphs; fonts,
    /// colours, tables of the document head and pictures are skipped.
    /// </summary>
    public class MarkupConverter : IMarkupConverter
    {
        /// <summary>
        /// Groups whose contents are not body text. The set uses the default case-sensitive
        /// comparer, so a word must match exactly, for example "mmathPr".
        /// </summary>
        private static readonly HashSet<string> SkippedDestinations = new HashSet<string>
        {
            "fonttbl", "colortbl", "stylesheet", "info", "pict", "object", "header", "footer", "headerl", "headerr",
            "footerl", "footerr", "listtable", "listoverridetable", "rsidtbl", "generator", "themedata",
            "colorschememapping", "latentstyles", "datastore", "xmlnstbl", "mmathPr", "filetbl", "revtbl", "fldinst"
        };

        /// <summary>
        /// Formatting of one group. A copy is pushed at '{' so that changes made inside the group
        /// are undone at '}'.
        /// </summary>
        private class State
        {
            public bool Bold, Italic, Underline, Skip;
            public int UnicodeSkip = 1;
            /// <summary>
            /// A shallow copy is enough because every field is a value type.
            /// </summary>
            public State Copy() => (State)MemberwiseClone();
        }

        public string ConvertRtfToHtml(string rtfText)
        {
            // Null or empty input gives an empty string, not an empty HTML document.
            if (string.IsNullOrEmpty(rtfText))
            {
                return string.Empty;
            }

            var html = new StringBuilder();
            var paragraph = new StringBuilder();
            var run = new StringBuilder();
            var stack = new Stack<State>();
            var state = new State();
            // Formatting of the text currently held in run, which can differ from state after a
            // control word.
            State runState = state.Copy();
            // Code page used to decode \'hh escapes until an \ansicpg word replaces it.
            var encoding = Encoding.GetEncoding(1252);
            var pendingSkip = 0;

            void FlushRun()
            {
                if (run.Length == 0) return;
                // '&' is replaced first so the entities added afterwards are not escaped twice.
                // Line breaks from \line become <br />, and tabs stay raw.
                var text = run.ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("\n", "<br />");
                // Bold ends up outermost and underline innermost, for example
                // <b><i><u>x</u></i></b>.
                if (runState.Underline) text = "<u>" + text + "</u>";
                if (runState.Italic) text = "<i>" + text + "</i>";
                if (runState.Bold) text = "<b>" + text + "</b>";
                paragraph.Append(text);
                run.Clear();
            }

            void Append(string text)
            {
                // Text in a skipped group returns here before it can use up a pending fallback
                // count.
                if (state.Skip) return;
                if (pendingSkip > 0) { pendingSkip--; return; }
                // A change of formatting in the middle of a run closes the run, so each run has
                // one set of tags.
                if (run.Length > 0 && (runState.Bold != state.Bold || runState.Italic != state.Italic || runState.Underline != state.Underline))
                {
                    FlushRun();
                }
                // The formatting is captured when a new run starts.
                if (run.Length == 0) runState = state.Copy();
                run.Append(text);
            }

            void EndParagraph()
            {
                FlushRun();
                // A paragraph with no text still writes "<p></p>".
                html.Append("<p>").Append(paragraph).Append("</p>");
                paragraph.Clear();
            }

            var i = 0;
            while (i < rtfText.Length)
            {
                var c = rtfText[i];
                if (c == '{')
                {
                    stack.Push(state.Copy());
                    i++;
                }
                else if (c == '}')
                {
                    // An unmatched '}' is ignored and leaves the state unchanged.
                    if (stack.Count > 0) state = stack.Pop();
                    i++;
                }
                else if (c == '\r' || c == '\n')
                {
                    // Raw line breaks in RTF source are not text.
                    i++;
                }
                else if (c != '\\')
                {
                    Append(c.ToString());
                    i++;
                }
                else if (i + 1 < rtfText.Length && !char.IsLetter(rtfText[i + 1]))
                {
                    var symbol = rtfText[i + 1];
                    i += 2;
                    switch (symbol)
                    {
                        case '\\': case '{': case '}': Append(symbol.ToString()); break;
                        case '~': Append("\u00A0"); break;
                        case '_': Append("\u2011"); break;
                        case '*': state.Skip = true; break;
                        // A backslash followed by a line break ends a paragraph, the same as \par.
                        case '\r': case '\n': if (!state.Skip) EndParagraph(); break;
                        case '\'':
                            // Two hex digits are decoded through the current code page. If they
                            // are not hex, nothing is added and the two characters are then read
                            // as ordinary text.
                            if (i + 2 <= rtfText.Length && int.TryParse(rtfText.Substring(i, 2), System.Globalization.NumberStyles.HexNumber, null, out var code))
                            {
                                Append(encoding.GetString(new[] { (byte)code }));
                                i += 2;
                            }
                            break;
                    }
                }
                else
                {
                    // A backslash at the very end arrives here with an empty word and adds
                    // nothing.
                    var start = ++i;
                    while (i < rtfText.Length && char.IsLetter(rtfText[i])) i++;
                    var word = rtfText.Substring(start, i - start);
                    var numberStart = i;
                    if (i < rtfText.Length && rtfText[i] == '-') i++;
                    while (i < rtfText.Length && char.IsDigit(rtfText[i])) i++;
                    // With no digits, or only a '-', the number is null.
                    int? number = i > numberStart && int.TryParse(rtfText.Substring(numberStart, i - numberStart), out var n) ? n : (int?)null;
                    // One space after a control word is its delimiter and is consumed, not output.
                    if (i < rtfText.Length && rtfText[i] == ' ') i++;

                    if (SkippedDestinations.Contains(word))
                    {
                        state.Skip = true;
                        // The scan has already moved past the word and its parameter.
                        continue;
                    }

                    switch (word)
                    {
                        case "par": if (!state.Skip) EndParagraph(); break;
                        case "line": Append("\n"); break;
                        case "tab": Append("\t"); break;
                        case "emdash": Append("\u2014"); break;
                        case "endash": Append("\u2013"); break;
                        case "bullet": Append("\u2022"); break;
                        case "lquote": Append("\u2018"); break;
                        case "rquote": Append("\u2019"); break;
                        case "ldblquote": Append("\u201C"); break;
                        case "rdblquote": Append("\u201D"); break;
                        // "\b" has a null number, which is not 0, so it turns bold on; "\b0" turns
                        // it off.
                        case "b": state.Bold = number != 0; break;
                        case "i": state.Italic = number != 0; break;
                        case "ul": state.Underline = number != 0; break;
                        case "ulnone": state.Underline = false; break;
                        case "plain": state.Bold = state.Italic = state.Underline = false; break;
                        case "uc": state.UnicodeSkip = number ?? 1; break;
                        // Later \' escapes use the new code page; a page number that
                        // Encoding.GetEncoding does not support makes it throw.
                        case "ansicpg": if (number.HasValue) encoding = Encoding.GetEncoding(number.Value); break;
                        case "u":
                            if (number.HasValue)
                            {
                                Append(((char)(number.Value < 0 ? number.Value + 65536 : number.Value)).ToString());
                                // Inside a skipped group nothing was appended, so no fallback
                                // characters are dropped.
                                pendingSkip = state.Skip ? 0 : state.UnicodeSkip;
                            }
                            break;
                    }
                }
            }

            // Text after the last paragraph break is moved into the paragraph first, so the check
            // below sees it.
            FlushRun();
            if (paragraph.Length > 0)
            {
                EndParagraph();
            }

            return "<html><body>" + html + "</body></html>";
        }
    }
}
