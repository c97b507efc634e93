/*
 * Sealed concrete row class that ControlResultCodeDataTable creates for each of its rows; every
 * column accessor and relation comes from ControlResultCodeDataRow.
 */
using FensaFen.Persistence;
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel {

    [Serializable]
    public sealed class ControlResultCode : ControlResultCodeDataRow {

      #region Constructors

#pragma warning disable 1591

      // note: required so EntityType generic methods will work
      private ControlResultCode() : this(null) {}

#pragma warning restore 1591

      public ControlResultCode(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
      }

      #endregion
   }
}
