using System;
using System.Data;
using System.Data.SqlTypes;
using System.Security.Permissions;
using System.Data.Common;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  #region Entity Class

    /// <summary>
    /// Represents a row of data in the <see cref="SadHeaderPartyDataTable" />. This is a strongly-typed version of <see cref="FensaFen.Persistence.Entity" /> class.
    /// </summary>
    [Serializable]
    public sealed class SadHeaderParty : SadHeaderPartyDataRow {
      /// <summary>
      /// Represents the constructor that is used by the runtime to create an instance of <see cref="SadHeaderParty" />.
      /// </summary>
      private SadHeaderParty() : this(null) {
      }

      /// <summary>
      /// Represents the constructor that is used by the runtime to create the prototype for <see cref="SadHeaderParty" />.
      /// </summary>
      /// <param name="pRowBuilder">The <see cref="DataRowBuilder" /> which takes responsibility for building the row.</param>
      public SadHeaderParty(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
      }

      #region Factories

      internal static void Create(ConsigneeParty consigneeParty, SadHeader sadHeader)
      {
        var oParty = Create<SadHeaderParty>(sadHeader.PersistenceManager);                
        oParty.ConsigneeParty = consigneeParty;                
        oParty.SadHeader = sadHeader;
      }
    
      internal static void Create(ConsignorParty consignorParty, SadHeader sadHeader)
      {
        var oParty = Create<SadHeaderParty>(sadHeader.PersistenceManager);
        oParty.ConsignorParty = consignorParty;
        oParty.SadHeader = sadHeader;
      }

      internal static void Create(DeclarantParty declarantParty, SadHeader sadHeader)
      {
        var oParty = Create<SadHeaderParty>(sadHeader.PersistenceManager);
        oParty.DeclarantParty = declarantParty;
        oParty.SadHeader = sadHeader;
      }

      internal static void Create(PremisesParty premisesParty, SadHeader sadHeader)
      {
        var oParty = Create<SadHeaderParty>(sadHeader.PersistenceManager);
        oParty.PremisesParty = premisesParty;
        oParty.SadHeader = sadHeader;
      }

      internal static void Create(QuasalixSupervisingOfficeParty party, SadHeader sadHeader)
      {
        var oParty = Create<SadHeaderParty>(sadHeader.PersistenceManager);
        oParty.QuasalixSupervisingOfficeParty = party;
        oParty.SadHeader = sadHeader;
      }

      #endregion

    }
    #endregion
}
