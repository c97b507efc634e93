using System;
using System.Data;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

using CYRETIX;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;

using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
/// <summary>
/// Entity class representing a row in the QuanebexCommunityHandlingCode table and it's corresponding <see cref="QuanebexCommunityHandlingCode.QuanebexCommunityHandlingCodeDataTable">QuanebexCommunityHandlingCodeDataTable</see>.
/// PersistenceManager.Create{QuanebexCommunityHandlingCode} should be called 
/// instead of calling the constructor of this class directly, allowing the
/// PersistenceManager to set the factory method used for subsequent constructions.
/// </summary>
[Serializable]
public sealed class QuanebexCommunityHandlingCode : QuanebexCommunityHandlingCodeDataRow {
  #region constructors

  #pragma warning disable 1591
  private QuanebexCommunityHandlingCode() : this(null){}
  #pragma warning restore 1591

  /// <summary>
  /// This constructor is invoked through reflection by the CreateInstance methods on the 
  /// <see cref="IPersistenceManager">PersistenceManager's</see>CreateEntity and CreateEntityAsync methods.
  /// </summary>
  public QuanebexCommunityHandlingCode(DataRowBuilder pRowBuilder) : base( pRowBuilder) {}

  /// <summary>
  /// This method is invoked internally.
  /// </summary>
  internal static QuanebexCommunityHandlingCode Create( ErtsInventory ertsInventory, string handlingCode)
  {
      QuanebexCommunityHandlingCode ehc = Create<QuanebexCommunityHandlingCode>(ertsInventory.PersistenceManager);
  
      ehc.ErtsInventory = ertsInventory;
      ehc.CommunityHandlingCode = handlingCode;     
      return ehc;
  }

  #endregion //constructors
}
}
