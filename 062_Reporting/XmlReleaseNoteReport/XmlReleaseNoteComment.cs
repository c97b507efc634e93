/*
 * Holds one line of remarks or packages-and-marks text, fixed by the constructor.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.XmlReleaseNoteReport
{
    public class XmlReleaseNoteComment
    {
        public string CommentLine { get; private set; }

        public XmlReleaseNoteComment(string commentLine)
        {
            this.CommentLine = commentLine;
        }
    }
}
