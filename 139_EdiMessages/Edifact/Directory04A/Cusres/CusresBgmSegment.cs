using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
  /// <summary>
  /// The CUSRES BGM (Beginning of Message) Element Composite from the V4 CUSRES Document
  /// <para>BGM+23+CERTYP+RES+700</para>
  /// </summary>
  [Serializable]
  public class CusresBgmSegment : AbstractSegmentBase
  {
    private string m_MessageCode;

    private string m_ResponseCurrency;

    private string m_MessageFunction;

    /// <summary>
    /// Gets the declaration type code
    /// <para>EC-IR <code>C0002_0000.1</code></para>
    /// </summary>
    public string MessageCode { get { return m_MessageCode; } }

    /// <summary>
    /// Gets the Reponse Currency - GB Pounds when not given
    /// </summary>
    public string ResponseCurrency { get { return m_ResponseCurrency; } }

    /// <summary>
    /// Gets the message function code
    /// <para>EC-IR <code>C0002_0000.1</code></para>
    /// </summary>
    public string MessageFunction { get { return m_MessageFunction; } }

    internal CusresBgmSegment(IEdiCharacterSet characterSet)
      : base(characterSet)
    {
    }

    /// <summary>
    /// Implements parsing the content of this segment
    /// </summary>
    public override void ParseSegment(string segment)
    {
      #region Guard against invalid or missing segment data

      if (string.IsNullOrEmpty(segment))
      {
        throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
      }

      var elements = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 4);
      if (elements[0] == "BGM")
      {
        var components = EdiSplitter.SplitElement(elements[1], CharacterSet);
        m_MessageCode = components[0].Trim();
        if ((components.Length <= 3) | ((components.Length > 3) && (string.IsNullOrEmpty(components[3].Trim()))))
        {
          m_ResponseCurrency = "GBP";
        }
        else
        {
          m_ResponseCurrency = components[3].Trim();
        }
        m_MessageFunction = elements[3].Trim();
      }
      else
      {
        throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
      }

      #endregion
    }

  }
}
