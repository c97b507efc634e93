/*
 * Declares the contract for a cache of verifier results: storing and clearing them, querying all
 * or per member name, reporting validity, and announcing changes through an event.
 */
using System;
using System.Collections.Generic;
using FensaFen.Verification;

namespace FensaFen.Common.EntityModel
{
  /// <summary>
  /// Interface a verifier results cache must implement.
  /// </summary>
  public interface IVerifierResultsCache
  {
    void CacheResults(IEnumerable<VerifierResult> pVerifierResults);
    void Clear();
    ICollection<VerifierResult> GetVerifierResults();
    ICollection<VerifierResult> GetVerifierResults(string pMemberName);
    ICollection<VerifierResult> GetVerifierResultsWithoutTriggers();
    bool IsValid {get;}
    /// <summary>
    /// Every class already satisfies this through object.ToString, so only the member-name overload
    /// below must be written by an implementer.
    /// </summary>
    string ToString();
    string ToString(string pMemberName);
    event EventHandler VerifierResultsChanged;
  }
}
