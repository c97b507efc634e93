// Stand-in for the FensaFen framework (FensaFen.Verification): runs the verifiers that apply to an instance.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace FensaFen.Verification
{
  public class VerifierEngine
  {
    readonly List<Verifier> mVerifiers = new List<Verifier>();

    public void AddVerifier(Verifier pVerifier) { mVerifiers.Add(pVerifier); }

    /// <summary>Runs every verifier that applies to the instance.</summary>
    public VerifierResultCollection Execute(object pInstance)
    {
      VerifierResultCollection results = new VerifierResultCollection();
      foreach (Verifier verifier in mVerifiers) {
        if (verifier.ApplicableType.IsInstanceOfType(pInstance)) {
          results.Add(verifier.Verify(pInstance, null, new VerifierContext(this)));
        }
      }
      NotifyVerified(pInstance, results);
      return results;
    }

    /// <summary>Runs the verifiers triggered by a change of the member.</summary>
    public VerifierResultCollection Execute(object pInstance, string pTriggerMemberName)
    {
      VerifierResultCollection results = new VerifierResultCollection();
      TriggerContext trigger = new TriggerContext(pTriggerMemberName, TriggerTiming.After);
      foreach (Verifier verifier in mVerifiers) {
        foreach (TriggerLink link in verifier.TriggerLinks) {
          if (link.TriggerItem.MemberName == pTriggerMemberName && link.TriggerItem.Type.IsInstanceOfType(pInstance)) {
            results.Add(verifier.Verify(pInstance, trigger, new VerifierContext(this)));
            break;
          }
        }
      }
      NotifyVerified(pInstance, results);
      return results;
    }

    // The verified instance is called back through its public Verified(VerifierResultCollection) method, when it has one.
    static void NotifyVerified(object pInstance, VerifierResultCollection pResults)
    {
      MethodInfo callback = pInstance.GetType().GetMethod("Verified", BindingFlags.Public | BindingFlags.Instance, null,
        new[] { typeof(VerifierResultCollection) }, null);
      if (callback != null) {
        callback.Invoke(pInstance, new object[] { pResults });
      }
    }
  }
}
