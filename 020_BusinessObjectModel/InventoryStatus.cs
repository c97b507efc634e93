/*
 * Defines the concrete row type for inventory statuses, displayed as its Description text.
 */
using System;

using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
   [Serializable]
   public sealed class InventoryStatus : InventoryStatusDataRow
   {
      #region CTORS

      /// <summary>
      /// The private parameterless constructor passes a null builder to the public constructor.
      /// </summary>
      private InventoryStatus() : this(null) { }

      /// <summary>
      /// CTOR
      /// </summary>
      public InventoryStatus(System.Data.DataRowBuilder pRowBuilder)
         : base(pRowBuilder)
      {
      }

      #endregion CTORS

      #region TOSTRING

      public override string ToString()
      {
         // A null Description displays as an empty string.
         return Description ?? String.Empty;
      }

      #endregion TOSTRING
   }
}
