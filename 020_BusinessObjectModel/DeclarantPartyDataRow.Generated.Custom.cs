/*
 * Declarant party entity that sits under either a SadHeader or a DeclarationItem through a
 * separate link row, SadHeaderParty or DeclarationItemParty. RelateToSadHeader and
 * RelateToDeclarationItem each unlink the other parent first, so a party set through the parent
 * properties or the Create factories is linked to one parent at a time. The overridden fields are
 * marked for templates, and setting the trader identity number also asks a linked header to
 * regenerate its DUCR. Clone copies the party onto another header in a given persistence manager.
 */
using System;
using System.Collections.Generic;
using FensaFen.Persistence;
using System.ComponentModel;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Attributes;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Represents the entity class for the <see cref="DeclarantPartyDataTable" /> DataTable
    /// </summary>
    [Serializable]
    public sealed class DeclarantParty : DeclarantPartyDataRow, IDeclarationParty, IEditablePartyDetails, INotifyPropertyChanged
    {
		#region Ctor

		private DeclarantParty() : this(null) {
		}
		public DeclarantParty(System.Data.DataRowBuilder rowBuilder) : base(rowBuilder) { }
		#endregion

		#region Interface Properties

		/// <summary>
		/// Forwards the interface member to the inherited IsNullEntity flag.
		/// </summary>
		bool IDeclarationParty.IsNullEntity {
			get {
				return IsNullEntity;
			}
		}

		/// <summary>Returns a value indicating whether all address details in this instance are not populated</summary>
		public bool IsPartyEmpty {
			get { return this.IsEmpty(); }
		}

		/// <summary>Returns a value indicating whether any address detail in this instance is populated</summary>
		public bool IsAnyPartOfAddressPopulated {
			// Unlike IsPartyEmpty, this ignores TradersIdentityNumber, so a party holding only an
			// identity number is neither empty nor address-populated.
			get { return this.DetermineIfAnyPartOfAddressPopulated(); }
		} 
		#endregion

		#region New Properties with Attributes
		[CYRETIXIncludeInTemplate]
		public override string TradersIdentityNumber  {
			get { return base.TradersIdentityNumber; }
			set {
				// trim before setting, then let the SadHeader regenerate its DUCR
				base.TradersIdentityNumber = value != null ? value.Trim() : value;

				// Null stays null and " ABC " is stored as "ABC". Regeneration runs only while the
				// party is linked to a header; a party linked to a DeclarationItem triggers
				// nothing.
				if (!this.SadHeaderParty.IsNullEntity)
					this.SadHeaderParty.SadHeader.GenerateDucr.CheckAndGenerateDucr();
			}
		}

		[CYRETIXIncludeInTemplate]
		public override string Name  {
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
		public override Country Country {
			get { return base.Country; }
			set { base.Country = value; }
		}

		[CYRETIXIncludeInTemplate]
		public override Account Account {
			get { return base.Account; }
			set { base.Account = value; }
		}
		#endregion

		#region Parent Properties

		public SadHeader SadHeader {
			get {
				// Returns the null SadHeader entity rather than null when no header link exists,
				// so callers test IsNullEntity instead of checking for null.
				if (this.SadHeaderParty.IsNullEntity)
					return PersistenceManager.GetNullEntity<SadHeader>();
				else
					return SadHeaderParty.SadHeader;
			}
			set {
				// Relating to a header drops any DeclarationItem link, yet only the SadHeader
				// change is raised.
				RelateToSadHeader(value);
				OnPropertyChanged(this.GetMemberName(x => x.SadHeader));
			}
		}

		public DeclarationItem DeclarationItem {
			get {
				if (this.DeclarationItemParty.IsNullEntity)
					return PersistenceManager.GetNullEntity<DeclarationItem>();
				else
					return DeclarationItemParty.DeclarationItem;
			}
			set {
				RelateToDeclarationItem(value);
				OnPropertyChanged(this.GetMemberName(x => x.DeclarationItem));
			}
		}
		#endregion

		#region Methods

		bool IEditablePartyDetails.IsEmpty {
			get { return this.IsEmpty(); }
		}

		/// <summary>
		/// Alias of TradersIdentityNumber that goes through its override, so values are trimmed and
		/// the DUCR check runs.
		/// </summary>
		public string TraderIdentityNumber { 
			get { 
				return TradersIdentityNumber ;
			} 
			set { 
				TradersIdentityNumber = value ;
			} 
		}

		/// <summary>Clears all of the properties.</summary>
		public void Clear() {
			// Goes through the overriding setters, so clearing the identity number can regenerate
			// a linked header's DUCR; the party's link to a header or item is left as it is.
			this.TradersIdentityNumber = string.Empty;
			this.ShortCode = string.Empty;
			this.Name = string.Empty;
			this.Street = string.Empty;
			this.PostCode = string.Empty;
			this.City = string.Empty;
			this.Country = PersistenceManager.GetNullEntity<Country>();
			this.Account = PersistenceManager.GetNullEntity<Account>();
		}

		internal static DeclarantParty Create(SadHeader headerToRelateTo) {
			// The new party is created in the header's own persistence manager before being
			// linked.
			DeclarantParty newFirstPartOfAddress = Create<DeclarantParty>(headerToRelateTo.PersistenceManager);
			newFirstPartOfAddress.RelateToSadHeader(headerToRelateTo);
			SetupNewDeclarantParty(newFirstPartOfAddress);
			return newFirstPartOfAddress;
		}

		internal static DeclarantParty Create(DeclarationItem itemToRelateTo) {
			DeclarantParty newFirstPartOfAddress = Create<DeclarantParty>(itemToRelateTo.PersistenceManager);
			newFirstPartOfAddress.RelateToDeclarationItem(itemToRelateTo);
			SetupNewDeclarantParty(newFirstPartOfAddress);
			return newFirstPartOfAddress;
		}

		/// <summary>Relates this declarant party to a <see cref="SadHeader"/>.</summary>
		/// <param name="sadHeader">The SadHeader.</param>
		internal void RelateToSadHeader(SadHeader sadHeader) {
			// Detaches an existing item link by nulling both ends of the link row, so the party
			// does not also stay under a DeclarationItem.
			if (!this.DeclarationItemParty.IsNullEntity) {
				this.DeclarationItemParty.DeclarationItem = PersistenceManager.GetNullEntity<DeclarationItem>();
				this.DeclarationItemParty.DeclarantParty = PersistenceManager.GetNullEntity<DeclarantParty>();
			}
			if (this.SadHeaderParty.IsNullEntity) // No sadheaderparty
				Create<SadHeaderParty>(PersistenceManager).DeclarantParty = this;
			this.SadHeaderParty.SadHeader = sadHeader;
		}

		/// <summary> Relates this declarant party to a <see cref="DeclarationItem"/>.</summary>
		/// <param name="declarationItem">The declaration item.</param>
		internal void RelateToDeclarationItem(DeclarationItem declarationItem) {
			// Mirror of RelateToSadHeader: the header link row has both ends nulled before the
			// item link is created or reused.
			if (!this.SadHeaderParty.IsNullEntity) {
				this.SadHeaderParty.SadHeader = PersistenceManager.GetNullEntity<SadHeader>();
				this.SadHeaderParty.DeclarantParty = PersistenceManager.GetNullEntity<DeclarantParty>();
			}
			if (this.DeclarationItemParty.IsNullEntity) // No DeclarationItemParty
				Create<DeclarationItemParty>(PersistenceManager).DeclarantParty = this;
			this.DeclarationItemParty.DeclarationItem = declarationItem;
		}


		private static void SetupNewDeclarantParty(DeclarantParty newParty) { }

        public bool IsEmpty() {
            // Every text field must be null or empty and Country must be the null business object;
            // ShortCode and Account are not checked, so a party holding only a ShortCode still
            // counts as empty.
            return string.IsNullOrEmpty(TradersIdentityNumber) &&
                    string.IsNullOrEmpty(Street) &&
                    string.IsNullOrEmpty(City) &&
                    string.IsNullOrEmpty(Name) &&
                    string.IsNullOrEmpty(PostCode) && 
                    Country.IsBusinessObjectNull();
        }

		/// <summary>Determines if any part of the address populated.</summary>
		/// <returns>
		/// 	<c>true</c> if any part of the address populated; otherwise, <c>false</c>.
		/// </returns>
		private bool DetermineIfAnyPartOfAddressPopulated() {
			return
				(!string.IsNullOrEmpty(Street)) ||
				(!string.IsNullOrEmpty(City)) ||
				(!string.IsNullOrEmpty(Name)) ||
				(!string.IsNullOrEmpty(PostCode)) ||
				(!Country.IsBusinessObjectNull());
		}
		#endregion

		#region Methods

		/// <summary>Create a clone of this instance</summary>
		internal DeclarantParty Clone(SadHeader parent, PersistenceManager persistenceManager) {
		    // When the target header has no declarant party, the whole object is cloned into the
		    // given manager; otherwise this party's values are copied onto the header's existing
		    // party.
		    var newEntity = parent.DeclarantParty.IsBusinessObjectNull() ?
							this.CloneObject(persistenceManager) :
							this.CloneEntityValues(parent.DeclarantParty);

		    // A new SadHeaderParty row in the target manager links the result to the parent
		    // header.
		    var newSadHeaderParty = Create<SadHeaderParty>(persistenceManager);
		    newSadHeaderParty.SadHeader = parent;
		    newSadHeaderParty.DeclarantParty = newEntity;

		    var listOfEntitiesToImport = new List<Entity> {Country, PartyType};
            // Brings the Country and PartyType referenced by this party into the target manager
            // alongside the new row.
            persistenceManager.ImportEntities(listOfEntitiesToImport, MergeStrategy.OverwriteChanges);
			return newEntity;
		}

        #endregion
    }
}
