using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using FensaFen.Verification;
using FensaFen.Util;

namespace FensaFen.Common.EntityModel {
    /// <summary>
    /// @exclude
    /// </summary>
    public class VerifierResultsCache : IVerifierResultsCache {
        [NonSerialized]
        private IDictionary<string, VerifierResultCollection> mVerifierResults;

        [NonSerialized]
        private readonly Type mCachedType;

        private const string msNoTriggerName = @"__Self";

        /// <summary>
        /// Initialized a new instance of the <see cref="VerifierResultsCache"/> class.
        /// </summary>
        /// <param name="pCachedType"></param>
        public VerifierResultsCache(Type pCachedType) {
            mCachedType = pCachedType;
        }

        /// <summary>
        /// Processes the results into cache
        /// </summary>
        /// <param name="pVerifierResults">A collection of <see cref="VerifierResult"/> to process</param>
        public void CacheResults(IEnumerable<VerifierResult> pVerifierResults) {
            if (pVerifierResults == null) {
                return;
            }

            bool lIsFirst = true;
            foreach (VerifierResult lVerifierResult in pVerifierResults) {
                if (lIsFirst) {
                    CachingFirstResult(lVerifierResult);
                    lIsFirst = false;
                }
                UpdateVerifierResults(lVerifierResult);
            }
            OnVerifierResultsChanged();
        }

        /// <summary>
        /// Indicates whether or not this Entity is valid.
        /// </summary>
        public virtual bool IsValid {
            get {
                if (mVerifierResults == null) {
                    return true;
                }
                // need to loop thru all verifierResults, because some verifiers 
                // can be applied to multiple fields
                foreach (VerifierResultCollection lVerifierResultCol in mVerifierResults.Values) {
                    if (!lVerifierResultCol.AreOk) {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Removes all cached Verifier results and raises the <see cref="VerifierResultsChanged"/> event.
        /// </summary>
        public void Clear() {
            if (mVerifierResults != null) {
                mVerifierResults.Clear();
            }
            OnVerifierResultsChanged();
        }

        /// <summary>
        /// Returns a string that represents the current <see cref="Entity"/>.
        /// </summary>
        /// <returns>A <see cref="String"/> containing information about the Entity, if errors exist.</returns>
        /// <remarks>This function will cycle through <see cref="Entity"/>'s error list and will
        /// build a list of invalid columns, with diagnostic information 
        /// (such as <see cref="VerifierError.InvalidValue"/>).</remarks>
        public override string ToString() {
            ICollection<VerifierResult> lResults = GetVerifierResults();
            if (lResults.Count == 0) {
                return String.Empty;
            }
            StringBuilder lSb = new StringBuilder();
            bool lIsFirst = true;
            foreach (VerifierResult lResult in lResults) {
                if (lIsFirst) {
                    lIsFirst = false;
                }
                else {
                    lSb.Append(System.Environment.NewLine);
                }

                lSb.Append(lResult.Description);
            }

            return lSb.ToString();
        }

        /// <summary>
        /// Occurs when the cached verifier results have changed
        /// </summary>
        public event EventHandler VerifierResultsChanged;

        /// <summary>
        /// Returns all the cached <see cref="VerifierResult"/> in this cache.
        /// </summary>
        public ICollection<VerifierResult> GetVerifierResults() {
            return GetUniqueVerifierResults();
        }

        /// <summary>
        /// Returns all cached <see cref="VerifierResult"/> for a property or field name.
        /// The VerifierResults are formatted using the <see cref="VerifierResult.Description"/> property.
        /// </summary>
        /// <param name="pMemberName">Property or field name</param>
        public ICollection<VerifierResult> GetVerifierResults(string pMemberName) {
            VerifierResultCollection lResults;
            if (mVerifierResults != null && mVerifierResults.TryGetValue(pMemberName, out lResults)) {
                return lResults;
            }
            return new VerifierResultCollection();
        }

        /// <summary>
        /// Returns the cached <see cref="VerifierResult"/> that were created with a Verifier that did not have a TriggerLink.
        /// </summary>
        public ICollection<VerifierResult> GetVerifierResultsWithoutTriggers() {
            return GetVerifierResults(msNoTriggerName);
        }

        /// <summary>
        /// Returns the cached <see cref="VerifierResult"/> for a property or field name.
        /// The VerifierResults are formatted using the <see cref="VerifierResult.Description"/> property.
        /// </summary>
        /// <param name="pMemberName">Property or field name</param>
        public string ToString(string pMemberName) {
            foreach (VerifierResult lResult in GetVerifierResults(pMemberName)) {
                return lResult.Description;
            }
            return string.Empty;
        }

        private void CachingFirstResult(VerifierResult result) {
            if (mVerifierResults == null) {
                mVerifierResults = new Dictionary<string, VerifierResultCollection>();
                return;
            }

            if (result.TriggerContext == null) {
                mVerifierResults = new Dictionary<string, VerifierResultCollection>();
            }
        }

        private void UpdateVerifierResults(VerifierResult pResult) {
            ICollection lLinks = pResult.Verifier.TriggerLinks;
            if (lLinks == null || lLinks.Count == 0) {
                // Run time case - this entity did not launch the trigger, doesn't have a trigger link
                UpdateVerifierResultsEntry(msNoTriggerName, pResult);
                return;
            }
            if (!UpdateVerifierResultsWithTriggerLinkedResult(pResult, lLinks)) {
                UpdateVerifierResultsEntry(msNoTriggerName, pResult);
            }
        }

        private bool UpdateVerifierResultsWithTriggerLinkedResult(VerifierResult pResult, ICollection links)
        {
            bool lUpdated = false;
            foreach (TriggerLink lLink in links)
            {
                TriggerItem lTriggerItem = lLink.TriggerItem;
                if (lTriggerItem.Type == mCachedType)
                {
                    UpdateVerifierResultsEntry(lTriggerItem.MemberName, pResult);
                    lUpdated = true;
                }
            }
            return lUpdated;
        }

        private void UpdateVerifierResultsEntry(String pKey, VerifierResult pResult) {
            VerifierResultCollection lResults;
            if (!mVerifierResults.TryGetValue(pKey, out lResults)) {
                if (!pResult.IsError) {
                    return;
                }
                lResults = new VerifierResultCollection();
                mVerifierResults.Add(pKey, lResults);
            }
            UpdateVerifierResultEntryCollection(lResults, pResult);
        }

        private void UpdateVerifierResultEntryCollection(VerifierResultCollection pResults, VerifierResult pResult) {
            // run time case - this entity did not launch the trigger, no history to worry about
            bool lIsNotTrigger = (pResult.TriggerContext == null);

            if (!lIsNotTrigger)
            {
                RemovePreviousVerifierResult(pResults, pResult);
            }
            if (pResult.IsError) {
                if (lIsNotTrigger || pResult.TriggerContext.Timing == TriggerTiming.After) {
                    pResult.VerifierContext.BatchContext = null;
                    pResult.VerifierContext.CustomContext = null;
                    pResults.Add(pResult);
                }
            }
        }

        private void RemovePreviousVerifierResult(VerifierResultCollection pResults, VerifierResult pResult) {
            if (pResults.Count == 0) {
                // Nothing to remove
                return;
            }
            Verifier lVerifier = pResult.Verifier;
            Object lTargetInstance = pResult.TargetInstance;

            VerifierResult lPrevResult = null;

            foreach (VerifierResult lResult in pResults) {
                if (lResult.Verifier == lVerifier && lResult.TargetInstance == lTargetInstance)
                {
                    lPrevResult = lResult;
                    break;
                }
            }
            if (lPrevResult != null) {
                pResults.Remove(lPrevResult);
            }
        }

        /// <summary>
        /// This property allows subclasses access to the VerifierResult list for persisting to serialization.
        /// </summary>
        protected IDictionary<string, VerifierResultCollection> InnerVerifierResults
        {
            get
            {
                if (mVerifierResults == null)
                {
                    mVerifierResults = new Dictionary<string, VerifierResultCollection>();
                }
                return mVerifierResults;
            }
        }

        private ICollection<VerifierResult> GetUniqueVerifierResults() {
            Set<VerifierResult> lResults = new Set<VerifierResult>();
            if (mVerifierResults != null) {
                foreach (VerifierResultCollection lResultCollection in mVerifierResults.Values) {
                    lResults.AddRange(lResultCollection);
                }
            }
            return lResults;
        }

        /// <summary>
        /// Returns the type that was validated.
        /// </summary>
        public Type CachedType {
            get {
                return mCachedType;
            }
        }

        private void OnVerifierResultsChanged() {
            if (VerifierResultsChanged != null) {
                VerifierResultsChanged(this, EventArgs.Empty);
            }
        }
    }
}
