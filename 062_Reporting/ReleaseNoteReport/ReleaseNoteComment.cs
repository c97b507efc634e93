/*
 * Holds one line of release note text, set once in the constructor, for remarks and for
 * packages-and-marks lines.
 */
#region


#endregion

namespace CYRETIX.Sequoia.Reporting.Reports.ReleaseNoteReport
{
    public class ReleaseNoteComment
    {
        public string CommentLine { get; private set; }

        public ReleaseNoteComment(string commentLine)
        {
            CommentLine = commentLine;
        }
    }
}
