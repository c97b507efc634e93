// Stand-in for the FensaFen framework (FensaFen.Verification): results of verification.
using System;
using System.Collections.ObjectModel;
using System.Text;

namespace FensaFen.Verification
{
  /// <summary>
  /// One verifier outcome, whose context fields Verifier.Verify sets, and a collection whose AreOk
  /// and ToString consider only errors, so an empty collection is ok and prints empty.
  /// </summary>
  [Serializable]
  public class VerifierResult
  {
    public VerifierResult(bool pIsOk) : this(pIsOk, string.Empty) { }

    public VerifierResult(bool pIsOk, string pDescription)
    {
      IsOk = pIsOk;
      Description = pDescription;
    }

    public bool IsOk { get; private set; }
    public bool IsError { get { return !IsOk; } }
    public string Description { get; private set; }
    public Verifier Verifier { get; internal set; }
    public object TargetInstance { get; internal set; }
    public TriggerContext TriggerContext { get; internal set; }
    public VerifierContext VerifierContext { get; internal set; }

    public override string ToString() { return Description; }
  }

  [Serializable]
  public class VerifierResultCollection : Collection<VerifierResult>
  {
    /// <summary>True when no result is an error.</summary>
    public bool AreOk
    {
      get
      {
        foreach (VerifierResult result in this) {
          if (result.IsError) {
            return false;
          }
        }
        return true;
      }
    }

    /// <summary>The descriptions of the errors, one a line.</summary>
    public override string ToString()
    {
      StringBuilder text = new StringBuilder();
      foreach (VerifierResult result in this) {
        if (result.IsError) {
          text.Append(text.Length == 0 ? string.Empty : Environment.NewLine).Append(result.Description);
        }
      }
      return text.ToString();
    }
  }
}
