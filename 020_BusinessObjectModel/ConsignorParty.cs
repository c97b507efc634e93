/*
 * Implements the consignor party of a declaration: an entity that holds a trader's identity
 * number, name, address, country and account, and belongs either to a SAD header or to a
 * declaration item, never to both. The tie to the owner goes through a link entity, SadHeaderParty
 * or DeclarationItemParty, and the relate methods keep only one of the two links live. The static
 * Create methods build a new party in the owner's persistence manager and then relate it. The
 * Clone methods copy a party under a new owner in a given manager and also import its Country and
 * PartyType into that manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Sequoia.BusinessObjectModel.Attributes;
using FensaFen.Persistence;
using CYRETIX.Common;
using System.Linq.Expressions;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  [Serializable]
  public sealed class ConsignorParty : ConsignorPartyDataRow, IDeclarationParty, IEditablePartyDetails, INotifyPropertyChanged {
    private ConsignorParty()
      : this(null) {
    }

    /// <summary>
    /// Builds the row from the persistence layer's row builder; the private parameterless
    /// constructor passes null here.
    /// </summary>
    public ConsignorParty(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

    public bool IsPartyEmpty {
      get { return this.IsEmpty(); }
    }

    [CYRETIXIncludeInTemplate]
    public override string TradersIdentityNumber {
      get { return base.TradersIdentityNumber; }
      // Trims surrounding whitespace before storing, so " GB123 " is saved as "GB123"; null is
      // kept as null rather than trimmed.
      set { base.TradersIdentityNumber = value != null ? value.Trim() : value; }
    }

    [CYRETIXIncludeInTemplate]
    public override string Name {
      get { return base.Name; }
      set { base.Name = value; }
    }

    [CYRETIXIncludeInTemplate]
    public override string Street {
      get { return base.Street; }
      set { base.Street = value; }
    }

    [CYRETIXIncludeInTemplate]
    public override string City {
      get { return base.City; }
      set { base.City = value; }
    }

    [CYRETIXIncludeInTemplate]
    public override string PostCode {
      get { return base.PostCode; }
      set { base.PostCode = value; }
    }

    [CYRETIXIncludeInTemplate]
    public override CYRETIX.Sequoia.BusinessObjectModel.Country Country {
      get { return base.Country; }
      set { base.Country = value; }
    }

    [CYRETIXIncludeInTemplate]
    public override Account Account {
      get { return base.Account; }
      set { base.Account = value; }
    }


    /// <summary>
    /// Reads through the header link: with no link it returns the manager's null SadHeader instead
    /// of null. The setter moves the party under the new header and then raises PropertyChanged.
    /// </summary>
    public SadHeader SadHeader {
      get { return this.SadHeaderParty.IsNullEntity ? base.PersistenceManager.GetNullEntity<SadHeader>() : this.SadHeaderParty.SadHeader; }
      set {
        this.RelateToSadHeader(value);
        this.OnPropertyChanged(this.GetMemberName(x => x.SadHeader));
      }
    }

    /// <summary>
    /// Works like SadHeader but through the declaration item link.
    /// </summary>
    public DeclarationItem DeclarationItem {
      get { return this.DeclarationItemParty.IsNullEntity ? base.PersistenceManager.GetNullEntity<DeclarationItem>() : this.DeclarationItemParty.DeclarationItem; }
      set {
        this.RelateToDeclarationItem(value);
        this.OnPropertyChanged(this.GetMemberName(x => x.DeclarationItem));
      }
    }

    bool IEditablePartyDetails.IsEmpty {
      get { return IsEmpty(); }
    }

    /// <summary>
    /// Alias for the interface; it goes through the overridden setter, so values set here are
    /// trimmed too.
    /// </summary>
    public string TraderIdentityNumber {
      get { return this.TradersIdentityNumber; }
      set { this.TradersIdentityNumber = value; }
    }

    /// <summary>
    /// Blanks every editable field, using empty strings for text and the manager's null entities
    /// for Country and Account, rather than null.
    /// </summary>
    public void Clear() {
      this.TradersIdentityNumber = string.Empty;
      this.ShortCode = string.Empty;
      this.Name = string.Empty;
      this.Street = string.Empty;
      this.PostCode = string.Empty;
      this.City = string.Empty;
      this.Country = PersistenceManager.GetNullEntity<Country>();
      this.Account = PersistenceManager.GetNullEntity<Account>();
    }

    /// <summary>
    /// Creates the party in the header's own persistence manager so that the new party and its link
    /// share one manager.
    /// </summary>
    internal static ConsignorParty Create(SadHeader headerToRelateTo) {
      ConsignorParty newParty = Create<ConsignorParty>(headerToRelateTo.PersistenceManager);
      newParty.RelateToSadHeader(headerToRelateTo);
      SetupNewConsignorParty(newParty);

      return newParty;
    }

    internal static ConsignorParty Create(DeclarationItem itemToRelateTo) {
      ConsignorParty newParty = Create<ConsignorParty>(itemToRelateTo.PersistenceManager);
      newParty.RelateToDeclarationItem(itemToRelateTo);
      SetupNewConsignorParty(newParty);

      return newParty;
    }

    /// <summary>
    /// Order matters: the item link is emptied on both ends first, then a header link is created
    /// only if none exists, and the last line sets the header on whichever link is now current.
    /// </summary>
    internal void RelateToSadHeader(SadHeader sadHeader) {
      // Check if this party is currently related to a DeclarationItem - detach it if it is.
      if (!this.DeclarationItemParty.IsNullEntity) {
        this.DeclarationItemParty.DeclarationItem = base.PersistenceManager.GetNullEntity<DeclarationItem>();
        this.DeclarationItemParty.ConsignorParty = base.PersistenceManager.GetNullEntity<ConsignorParty>();
      }

      if (this.SadHeaderParty.IsNullEntity) {
        Create<SadHeaderParty>(base.PersistenceManager).ConsignorParty = this;
      }

      this.SadHeaderParty.SadHeader = sadHeader;
    }

    /// <summary>
    /// Mirror of RelateToSadHeader with the roles of the two links swapped.
    /// </summary>
    internal void RelateToDeclarationItem(DeclarationItem declarationItem) {
      // Check if this party is currently related to a SadHeader - detach it if it is.
      if (!this.SadHeaderParty.IsNullEntity) {
        this.SadHeaderParty.SadHeader = base.PersistenceManager.GetNullEntity<SadHeader>();
        this.SadHeaderParty.ConsignorParty = base.PersistenceManager.GetNullEntity<ConsignorParty>();
      }

      if (this.DeclarationItemParty.IsNullEntity) {
        Create<DeclarationItemParty>(base.PersistenceManager).ConsignorParty = this;
      }

      this.DeclarationItemParty.DeclarationItem = declarationItem;
    }

    private static void SetupNewConsignorParty(ConsignorParty newParty) {
    }

    #region -> Public Methods <-

    /// <summary>
    /// Checks the text fields and Country only; ShortCode and Account are ignored, so a party
    /// holding just an account still counts as empty.
    /// </summary>
    public bool IsEmpty() {
      return
        string.IsNullOrEmpty(this.TradersIdentityNumber) &&
        string.IsNullOrEmpty(this.Street) &&
        string.IsNullOrEmpty(this.City) &&
        string.IsNullOrEmpty(this.Name) &&
        string.IsNullOrEmpty(this.PostCode) &&
        this.Country.IsBusinessObjectNull();
    }

    /// <summary>
    /// If the parent item has no consignor yet, a fresh copy is made in the target manager;
    /// otherwise this party's values are copied into the parent's existing consignor. Either way a
    /// new DeclarationItemParty link is created between parent and clone.
    /// </summary>
    internal ConsignorParty Clone(DeclarationItem parent, FensaFen.Persistence.PersistenceManager persistenceManager) {
      ConsignorParty clone = parent.ConsignorParty.IsBusinessObjectNull() ?
                             this.CloneObject(persistenceManager) :
                             this.CloneEntityValues(parent.ConsignorParty);
      DeclarationItemParty itemParty = Create<DeclarationItemParty>(persistenceManager);
      itemParty.DeclarationItem = parent;
      itemParty.ConsignorParty = clone;

      // Country and PartyType are referenced entities, not copied ones, so they are imported into
      // the target manager for the clone's references.
      List<FensaFen.Persistence.Entity> attachToManager = new List<FensaFen.Persistence.Entity> { this.Country, this.PartyType };
      persistenceManager.ImportEntities(attachToManager);

      return clone;
    }

    /// <summary>
    /// Same as the item overload, but links the clone to a SadHeader through a SadHeaderParty.
    /// </summary>
    internal ConsignorParty Clone(SadHeader parent, FensaFen.Persistence.PersistenceManager persistenceManager) {
      ConsignorParty clone = parent.ConsignorParty.IsBusinessObjectNull() ?
                             this.CloneObject(persistenceManager) :
                             this.CloneEntityValues(parent.ConsignorParty);
      SadHeaderParty headerParty = Create<SadHeaderParty>(persistenceManager);
      headerParty.SadHeader = parent;
      headerParty.ConsignorParty = clone;

      List<FensaFen.Persistence.Entity> attachToManager = new List<FensaFen.Persistence.Entity> { this.Country, this.PartyType };
      persistenceManager.ImportEntities(attachToManager);

      return clone;
    }

    #endregion -> Public Methods <-

    #region -> IDeclarationParty <-

    /// <summary>
    /// Exposes the base entity's null flag through the IDeclarationParty interface.
    /// </summary>
    bool IDeclarationParty.IsNullEntity {
      get { return base.IsNullEntity; }
    }

    #endregion
  }
}
