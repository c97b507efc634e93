/*
 * Builds the RFF segment that carries the master UCR under the "UCN" qualifier, using the Ucr
 * value and character set from the base class; validation runs before anything is assembled.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv
{
  using System;
  using System.Text;

  using CYRETIX.Sequoia.Common;

  /// <summary>
  /// RFF UCR segment class
  /// </summary>
  [Serializable]
  public class UkcinvRffMasterUcrSegment : UkcinvRffUcrBaseSegment
  {
    /// <summary>
    ///   Internal Use Only
    /// </summary>
    internal UkcinvRffMasterUcrSegment(IEdiCharacterSet characterSet)
      : base(characterSet)
    {
    }

    /// <summary>
    ///   Retrieve Segment
    /// </summary>
    /// <returns>Segment string</returns>
    public override string BuildSegment()
    {
      PropertyValidator.Validate(this);

      StringBuilder segment = new StringBuilder();

      // A null or empty Ucr yields an empty string instead of a bare RFF segment.
      if (!String.IsNullOrEmpty(Ucr))
      {
        segment.Append(EdiMessage.StandardSegment.Reference);
        segment.Append(CharacterSet.IS3);
        segment.Append("UCN");
        segment.Append(CharacterSet.IS1);
        // Escaping stops separator characters inside Ucr from being read as delimiters.
        segment.Append(CharacterSet.EscapeString(Ucr));
        segment.Append(CharacterSet.IS4);
      }

      return segment.ToString();
    }
  }
}
