// Stand-in for the FensaFen framework (FensaFen.Verification): verifiers, the triggers that run them, and their context.
using System;
using System.Collections.ObjectModel;

namespace FensaFen.Verification
{
  public enum TriggerTiming
  {
    Before,
    After
  }

  /// <summary>A member of a type whose change runs a verifier.</summary>
  [Serializable]
  public class TriggerItem
  {
    public TriggerItem(Type pType, string pMemberName)
    {
      Type = pType;
      MemberName = pMemberName;
    }

    public Type Type { get; private set; }
    public string MemberName { get; private set; }
  }

  /// <summary>Links a verifier to the trigger item that runs it.</summary>
  [Serializable]
  public class TriggerLink
  {
    public TriggerLink(TriggerItem pTriggerItem) { TriggerItem = pTriggerItem; }

    public TriggerItem TriggerItem { get; private set; }
  }

  /// <summary>The change that ran a verifier.</summary>
  [Serializable]
  public class TriggerContext
  {
    public TriggerContext(string pMemberName, TriggerTiming pTiming)
    {
      MemberName = pMemberName;
      Timing = pTiming;
    }

    public string MemberName { get; private set; }
    public TriggerTiming Timing { get; private set; }
  }

  /// <summary>The engine run a verifier belongs to.</summary>
  [Serializable]
  public class VerifierContext
  {
    public VerifierContext(VerifierEngine pEngine) { VerifierEngine = pEngine; }

    [field: NonSerialized]
    public VerifierEngine VerifierEngine { get; private set; }
    public object BatchContext { get; set; }
    public object CustomContext { get; set; }
  }

  /// <summary>A rule checked on instances of a type; its trigger links name the members whose change runs it.</summary>
  [Serializable]
  public abstract class Verifier
  {
    readonly Collection<TriggerLink> mTriggerLinks = new Collection<TriggerLink>();

    protected Verifier(Type pApplicableType, string pDescription)
    {
      ApplicableType = pApplicableType;
      Description = pDescription;
    }

    public Type ApplicableType { get; private set; }
    public string Description { get; private set; }
    public Collection<TriggerLink> TriggerLinks { get { return mTriggerLinks; } }

    /// <summary>Has a change of the member run this verifier.</summary>
    public void AddTrigger(string pMemberName)
    {
      mTriggerLinks.Add(new TriggerLink(new TriggerItem(ApplicableType, pMemberName)));
    }

    /// <summary>Checks the instance.</summary>
    protected abstract VerifierResult VerifyCore(object pInstance, TriggerContext pTriggerContext, VerifierContext pVerifierContext);

    public VerifierResult Verify(object pInstance, TriggerContext pTriggerContext, VerifierContext pVerifierContext)
    {
      VerifierResult result = VerifyCore(pInstance, pTriggerContext, pVerifierContext);
      result.Verifier = this;
      result.TargetInstance = pInstance;
      result.TriggerContext = pTriggerContext;
      result.VerifierContext = pVerifierContext;
      return result;
    }
  }

  public class VerifierException : Exception
  {
    public VerifierException(string pMessage) : base(pMessage) { }
  }
}
