/*
 * Represents a BIFA trading condition as a row class built from a DataRowBuilder, and orders
 * conditions by description so that only objects equal by Equals compare as zero.
 */
using System;
using System.ComponentModel;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.SecurityObjectModel;

namespace CYRETIX.Sequoia.SecurityObjectModel {
  /// <summary>
  /// Description: BIFA trading condition.
  /// </summary>
  [System.Serializable]
  public sealed class BifaTradingCondition : BifaTradingConditionDataRow {

    private BifaTradingCondition() : this(null) {
    }

    public BifaTradingCondition(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

    /// <summary>
    /// Compares this trading condition with another one by its description.
    /// </summary>
    public override int CompareTo(object pObject) {
      // A null argument or one of another type gives null here, so both end in the
      // ArgumentException.
      BifaTradingCondition other = pObject as BifaTradingCondition;
      if (other == null) {
        throw new ArgumentException(string.Format("Comparison failed because object to compare to is not of type {0}", GetType()));
      }
      if (this.Equals(other)) {
        return 0;
      }
      int result = Description.CompareTo(other.Description);
      // Different conditions with the same description, e.g. both "Net 30", still get 1, never 0.
      if (result == 0) {
        result = 1;
      }
      return result;
    }
  }
}
