/*
 * Builds an outgoing FTX text: the tag, the subject qualifier (AAA unless changed), two empty
 * elements, and then the free text with each line as one component separated by IS1, ended by IS4.
 */
using System;
using System.Text;
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912
{
    [Serializable]
    public class FtxSegment : AbstractSegmentBase
    {
        public string FreeText { get; set; }
        public string SubjectQualifier { get; set; }
        public FtxSegment(IEdiCharacterSet characterSet):base(characterSet)
        {
            SubjectQualifier = "AAA";
        }
         public override string BuildSegment()
        {
             StringBuilder segment = new StringBuilder();
             segment.Append("FTX");
             segment.Append(CharacterSet.IS3);
             segment.Append(SubjectQualifier);
             segment.Append(CharacterSet.IS3);
             segment.Append(string.Empty);
             segment.Append(CharacterSet.IS3);
             segment.Append(string.Empty);
             segment.Append(CharacterSet.IS3);
             // Lines are split on Environment.NewLine or a lone carriage return, and empty lines
             // are dropped. For example, "A", a newline, then "B" gives the components A and B.
             string[] splitms = { Environment.NewLine, '\r'.ToString() };
             foreach (string text in FreeText.Split(splitms, StringSplitOptions.RemoveEmptyEntries))
             {
                 segment.Append(text);
                 segment.Append(CharacterSet.IS1);               
                }
             // Drops the separator after the last line before the terminator is appended.
             segment.Remove(segment.Length - 1,1);
             segment.Append(CharacterSet.IS4);
             return segment.ToString();
        }
    }
}
