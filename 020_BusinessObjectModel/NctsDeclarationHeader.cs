/*
 * Business object for the header of an NCTS declaration, layered on a generated data row, that
 * owns the declaration's items, seals, transit customs offices, guarantees, itineraries, parties
 * and linked records. Each Add method first enumerates its CanAdd rule and throws
 * InvalidOperationException with the built message if any rule failed; otherwise it creates the
 * child against the same PersistenceManager and, for most children, hooks its PropertyChanged to
 * the header. Each Remove method first checks that the record belongs to this header, then runs
 * its CanRemove rule. That rule permits removal only while the declaration status is created,
 * rejected or transmission failed. SetupForValidation and UnbindEvents attach and detach the relay
 * that forwards child property changes through the BusinessObjectModified event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaFen.Persistence;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Sealed and serializable. The party wrappers and the cached ordered item list below are
    /// per-instance fields kept beside the row data inherited from NctsDeclarationHeaderDataRow.
    /// </summary>
    [Serializable]
    public sealed class NctsDeclarationHeader : NctsDeclarationHeaderDataRow
    {
        /// <summary>
        /// Chains to the public constructor with a null DataRowBuilder, so the base row receives no
        /// builder.
        /// </summary>
        private NctsDeclarationHeader() : this((System.Data.DataRowBuilder)null) { }

        /// <summary>
        /// Initializes a new instance of the NctsDeclarationHeader class.
        /// </summary>
        /// <param name="pRowBuilder">Associated RowBuilder</param>
        public NctsDeclarationHeader(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        
        #region Business Object Model changed event.
        /// <summary>
        /// Event that will be raised when something in the NCTS Declaration is changed
        /// </summary>
        public event Action<object, System.ComponentModel.PropertyChangedEventArgs> BusinessObjectModified;
        #endregion

        #region Parties Stuff
        /// <summary>
        /// Backing field for the lazily built consignor wrapper. It stays null until ConsignorParty
        /// is first read, and after that holds the same object for the life of this header
        /// instance.
        /// </summary>
        INctsParty m_ConsignorParty;
        public INctsParty ConsignorParty
        {
            get
            {
                // The ?? assignment builds the NctsPartyWrapper on the first read only, pairing
                // this header with the consignor party type looked up through the header's
                // PersistenceManager. Every later read returns that same wrapper, so BeforeSave
                // calls UpdateParent on the object callers edited.
                return m_ConsignorParty  ?? (m_ConsignorParty = new NctsPartyWrapper(this, NctsPartyTypeDataRow.Consignor(this.PersistenceManager)));
            }
        }
        /// <summary>
        /// Same lazy, cache-once pattern as the consignor, keyed by the consignee party type.
        /// </summary>
        INctsParty m_ConsigneeParty;
        public INctsParty ConsigneeParty
        {
            get 
            {
                return m_ConsigneeParty ?? (m_ConsigneeParty = new NctsPartyWrapper(this, NctsPartyTypeDataRow.Consignee(this.PersistenceManager)));
            }
        }
        /// <summary>
        /// Same lazy pattern for the principal party. Like the consignor and consignee, it is also
        /// bound to the change relay in SetupForValidation.
        /// </summary>
        INctsParty m_PrincipalParty;
        public INctsParty PrincipalParty
        {
            get
            {
                return m_PrincipalParty ?? (m_PrincipalParty= new NctsPartyWrapper(this, NctsPartyTypeDataRow.Principal(PersistenceManager)));
            }
        }
        /// <summary>
        /// Same lazy pattern for the return customs office party. It is not bound in
        /// SetupForValidation, but BeforeSave still calls UpdateParent on it.
        /// </summary>
        INctsParty m_ReturnCustomsOfficeParty;
        public INctsParty ReturnCustomsOfficeParty
        {
            get
            {
                return m_ReturnCustomsOfficeParty ?? (m_ReturnCustomsOfficeParty = new NctsPartyWrapper(this, NctsPartyTypeDataRow.ReturnCustomsOffice(PersistenceManager)));
            }
        }
        /// <summary>
        /// Same lazy pattern for the destination party.
        /// </summary>
        INctsParty m_DestinationParty;
        public INctsParty DestinationParty
        {
            get
            {
                return m_DestinationParty ?? (m_DestinationParty = new NctsPartyWrapper(this, NctsPartyTypeDataRow.Destination(PersistenceManager)));
            }
        }
        /// <summary>
        /// The three security party wrappers below follow the same lazy pattern, each with its own
        /// party type.
        /// </summary>
        INctsParty m_SecurityConsigneeParty;
        public INctsParty SecurityConsigneeParty
        {
            get
            {
                return m_SecurityConsigneeParty ?? (m_SecurityConsigneeParty = new NctsPartyWrapper(this, NctsPartyTypeDataRow.SecurityConsignee(PersistenceManager)));
            }
        }
        INctsParty m_SecurityConsignorParty;
        public INctsParty SecurityConsignorParty
        {
            get
            {
                return m_SecurityConsignorParty ?? (m_SecurityConsignorParty = new NctsPartyWrapper(this, NctsPartyTypeDataRow.SecurityConsignor(PersistenceManager)));
            }
        }
        INctsParty m_SecurityCarrierParty;
        public INctsParty SecurityCarrierParty
        {
            get
            {
                return m_SecurityCarrierParty ?? (m_SecurityCarrierParty = new NctsPartyWrapper(this, NctsPartyTypeDataRow.SecurityCarrier(PersistenceManager)));
            }
        }
        #endregion

        #region Ordered Lists
        /// <summary>
        /// Gets itineraries ordered by the itinerary number
        /// </summary>
        public ReadOnlyEntityList<NctsItinerary> OrderedItineraries
        {
            // Each read copies NctsItineraries into a new list, sorts it by ItineraryNumber and
            // wraps it read-only, so the result is a snapshot that is never cached; adds or
            // removals need a fresh read to show up. For example, itinerary numbers 3, 1, 2 come
            // back as 1, 2, 3.
            get { return new ReadOnlyEntityList<NctsItinerary>(new EntityList<NctsItinerary>(new List<NctsItinerary>(this.NctsItineraries).OrderBy(x => x.ItineraryNumber))); }
        }
        /// <summary>
        /// Gets the Transit Customers Offices ordered by the order
        /// </summary>
        public ReadOnlyEntityList<NctsDeclarationHeaderTransitCustomsOffice> OrderedTransitCustomsOffices
        {
            get
            {
                // Fresh snapshot on every read, sorted by Order. Unlike OrderedDeclarationItems,
                // nothing is cached here, so the result always reflects the current list and
                // current Order values.
                return new ReadOnlyEntityList<NctsDeclarationHeaderTransitCustomsOffice>(new EntityList<NctsDeclarationHeaderTransitCustomsOffice>(new List<NctsDeclarationHeaderTransitCustomsOffice>(this.NctsDeclarationHeaderTransitCustomsOffices).OrderBy(x => x.Order)));
            }
        }

        /// <summary>
        /// Cache behind OrderedDeclarationItems, null until the first read. AddItem appends to it
        /// and RemoveItem removes from it, but only once it exists, so it stays in step with items
        /// added or removed through those two methods.
        /// </summary>
        EntityList<NctsDeclarationItem> m_OrderedNctsDeclarationItems;
        public EntityList<NctsDeclarationItem> OrderedDeclarationItems
        {
            get
            {
                // Sorted by ItemNumber once, on the first read; later changes to ItemNumber values
                // are not re-sorted. Items from AddItem get the highest number and are appended at
                // the end, which keeps the list ascending.
                if (m_OrderedNctsDeclarationItems == null)
                    m_OrderedNctsDeclarationItems = new EntityList<NctsDeclarationItem>(new EntityList<NctsDeclarationItem>(NctsDeclarationItems.OrderBy(x => x.ItemNumber)));
                return m_OrderedNctsDeclarationItems;
            }
        }
        #endregion

        #region "Class Level Functions"
        /// <summary>
        /// Bulk Create a new header
        /// </summary>
        /// <param name="nctsDeclaration">The NCTS declaration</param>
        /// <returns>The new Header</returns>
        internal static NctsDeclarationHeader Create(NctsDeclaration nctsDeclaration)
        {
            //Construct our tree
            NctsDeclarationHeader NctsDeclarationHeader = CYRETIXBusinessObject.Create<NctsDeclarationHeader>(nctsDeclaration.PersistenceManager);
            // Links the new header to its declaration. The header was created against the
            // declaration's own PersistenceManager, so both share one PersistenceManager.
            NctsDeclarationHeader.NctsDeclaration = nctsDeclaration;
            return NctsDeclarationHeader;
        }

        #endregion

        #region "Instance Level Functions"
        #region Items
        /// <summary>
        /// Adds a new record to the NctsDeclarationHeader.Items Entity list.
        /// </summary>
        /// <returns>New NctsDeclarationItems instance.</returns>
        public NctsDeclarationItem AddItem()
        {
            // CanAddItem is an iterator, so the rule only runs when ToArray enumerates it; calling
            // CanAddItem without enumerating checks nothing.
            var validationFailedResults = CanAddItem().ToArray();
            if (validationFailedResults.Length > 0)
            {
                // All failed results are joined into one message by BuildValidationMessage.
                // Nothing has been created yet when this throws, so the header is unchanged.
                throw new InvalidOperationException(this.BuildValidationMessage(validationFailedResults));
            }

            //Create the new entity
            NctsDeclarationItem item = NctsDeclarationItem.Create(this);

            //Create and set the item number
            item.ItemNumber = this.NctsDeclarationItems.Max(x => x.ItemNumber) + 1;
            // NumberOfItems is taken from the new item's number, not from a count. With items
            // numbered 1, 2 and 5, the new item gets 6 (highest plus one) and NumberOfItems
            // becomes 6.
            this.NumberOfItems = item.ItemNumber;

            //If there's events bound to the model, need to alert the item that its about to be added to the list
            if (BusinessObjectModified != null)
                item.SetUpForValidation();
            // Bound to the relay even when no handler is attached, so a handler added to
            // BusinessObjectModified later still hears this item's changes. The per-item
            // validation setup just above runs only when a handler is already attached.
            this.BindToPropertyChangedEntity(item);

            //The validation will not be set up at this point, so we can't use the native add function, use the pointer reference
            if (m_OrderedNctsDeclarationItems != null) m_OrderedNctsDeclarationItems.Add(item);

            // The new item also appears in OrderedDeclarationItems if that cache was already
            // built.
            return item;
        }

        /// <summary>
        /// Determines whether a new item instance can be created for the NCTS header
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IFailedValidationResult> CanAddItem()
        {
            // Fails only when the item count is exactly 999. Because AddItem refuses at that
            // point, adding through AddItem stops at 999 items. Below the limit the iterator
            // yields nothing, and callers see an empty sequence.
            if (this.NctsDeclarationItems.Count == 999) yield return new FailedValidationResult
            {
                ErrorMessage = Resources.NctsDeclarationHeaderCanAddItemMaximumNumberOfItemsReached,
                ErrorType = FailedValidationType.Error,
                RuleName = "MaximumNumberOfItemsCreated"
            };
        }
        #endregion "Items"

        #region Seals
        /// <summary>
        /// Determines whether a new Seal instance can be created for the NCTS header
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IFailedValidationResult> CanAddSeal()
        {
            // Same pattern for seals, with a ceiling of 99: with 98 seals AddSeal still creates
            // the 99th, and with 99 it throws.
            if (this.NctsDeclarationSeals.Count == 99) 
                yield return new FailedValidationResult{ErrorMessage = Resources.NctsSealsCountExceededExceptionMessage, ErrorType = FailedValidationType.Error, RuleName = "MaximumNumberOfSealsCreated"};
        }

        /// <summary>
        /// Creates a new Seal for this Declaration
        /// </summary>
        /// <returns>The newly created Entity</returns>
        public NctsDeclarationSeal AddSeal()
        {
            // Validation runs before any entity is created, so a refused call leaves the seal list
            // unchanged.
            var validationFailedResults = CanAddSeal().ToArray();
            if (validationFailedResults.Length > 0)
            {
                throw new InvalidOperationException(this.BuildValidationMessage(validationFailedResults));
            }

            var nctsDeclarationSeal = NctsDeclarationSeal.Create(this);
            // Binding the new seal makes its edits raise BusinessObjectModified whenever a handler
            // is attached.
            this.BindToPropertyChangedEntity(nctsDeclarationSeal);
            return nctsDeclarationSeal;
        }
        #endregion

        #region Transit Customs Office
        /// <summary>
        /// Determines whether a new Transit office can be created for this declaration
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IFailedValidationResult> CanAddTransitOffice()
        {
            // Transit customs offices are capped at 9; with 9 already present, AddTransitOffice
            // throws.
            if (this.NctsDeclarationHeaderTransitCustomsOffices.Count == 9)
                yield return new FailedValidationResult { ErrorMessage = Resources.NctsDeclarationHeaderMaximumNumberOfTransitCustomsOfficesReached, ErrorType = FailedValidationType.Error, RuleName = "MaximumNumberOfTransitCustomsOfficesCreated" };
        }

        /// <summary>
        /// Creates a new Transit Customs office for this declaration
        /// </summary>
        /// <returns>The newly created Entity</returns>
        public NctsDeclarationHeaderTransitCustomsOffice AddTransitOffice()
        {
            var validationFailedResults = CanAddTransitOffice().ToArray();
            if (validationFailedResults.Length > 0)
            {
                throw new InvalidOperationException(this.BuildValidationMessage(validationFailedResults));
            }

            // Unlike items, seals, guarantees and itineraries, the transit office is created
            // directly here and then linked by setting its NctsDeclarationHeader.
            var nctsDeclarationTransitCustomsOffice = CYRETIXBusinessObject.Create<NctsDeclarationHeaderTransitCustomsOffice>(this.PersistenceManager);
            nctsDeclarationTransitCustomsOffice.NctsDeclarationHeader = this;
            // Order is one past the highest existing Order. Offices with Order 1, 2 and 4 give the
            // new one Order 5, so gaps left by removals are not refilled.
            // OrderedTransitCustomsOffices sorts by this value.
            nctsDeclarationTransitCustomsOffice.Order = NctsDeclarationHeaderTransitCustomsOffices.DefaultIfEmpty().Max(x => x.Order + 1);
            this.BindToPropertyChangedEntity(nctsDeclarationTransitCustomsOffice);

            // The returned office is already linked, numbered and bound to the relay.
            return nctsDeclarationTransitCustomsOffice;
        }
        #endregion

        #region Guarantees
        /// <summary>
        /// Determines whether a new guarantee can be created for this declaration
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IFailedValidationResult> CanAddGuarantee()
        {
            // Guarantees are capped at 9, the same ceiling as transit offices.
            if (this.Guarantees.Count == 9)
                yield return new FailedValidationResult { ErrorMessage = Resources.NumberOfGuaranteesExceededErrorMessage, ErrorType = FailedValidationType.Error, RuleName = "MaximumNumberOfGuaranteesCreated" };
        }

        /// <summary>
        /// Adds a new Guarantee instance to the declaration
        /// </summary>
        /// <returns>New Entity instance.</returns>
        public Guarantee AddGuarantee()
        {
            var validationFailedResults = CanAddGuarantee().ToArray();
            if (validationFailedResults.Length > 0)
            {
                throw new InvalidOperationException(this.BuildValidationMessage(validationFailedResults));
            }

            // Only the guarantee itself is bound here. Its references and their validity
            // limitations are bound by SetupForValidation.
            var nctsDeclarationGuarantee = Guarantee.Create(this);
            this.BindToPropertyChangedEntity(nctsDeclarationGuarantee);
            return nctsDeclarationGuarantee;
        }
        #endregion

        #region Itineraries
        /// <summary>
        /// Adds a new NctsResultsOfControl instance linked to this header.
        /// </summary>
        /// <returns>New NctsResultsOfControl instance.</returns>
        public NctsResultsOfControl AddResultsOfControl()
        {
            // Creates the link record first and points it at this header, then creates the results
            // record and attaches it to the link. The caller gets the results record, not the
            // link. No count rule or relay binding is applied to either record.
            var nctsDeclarationHeaderResultsOfControl = CYRETIXBusinessObject.Create<NctsDeclarationHeaderResultsOfControl>(PersistenceManager);
            nctsDeclarationHeaderResultsOfControl.NctsDeclarationHeader = this;
            var nctsResultsOfControl = CYRETIXBusinessObject.Create<NctsResultsOfControl>(PersistenceManager);
            nctsDeclarationHeaderResultsOfControl.NctsResultsOfControl = nctsResultsOfControl;
            return nctsResultsOfControl;
        }

        /// <summary>
        /// Determines whether a new itinerary instance can be created for this declaration
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IFailedValidationResult> CanAddItinerary()
        {
            // Itineraries are capped at 99: the 99th can still be added, and the 100th is refused.
            if (this.NctsItineraries.Count == 99) 
                yield return new FailedValidationResult { ErrorMessage = Resources.NctsItineraryEntriesExceededErrorMessage, ErrorType = FailedValidationType.Error, RuleName = "MaximumNumberOfItineraryEntriesCreated" };
        }

        /// <summary>
        /// Adds a new NctsItinerary instance to the NctsItineraries Entity list.
        /// </summary>
        /// <returns>New NctsItinerary instance.</returns>
        public NctsItinerary AddItinerary()
        {
            var validationFailedResults = CanAddItinerary().ToArray();
            if (validationFailedResults.Length > 0)
            {
                throw new InvalidOperationException(this.BuildValidationMessage(validationFailedResults));
            }

            // OrderedItineraries sorts the created itineraries by ItineraryNumber.
            var nctsDeclarationItinerary = NctsItinerary.Create(this);
            this.BindToPropertyChangedEntity(nctsDeclarationItinerary);
            return nctsDeclarationItinerary;
        }
        #endregion

        #region External References
        /// <summary>
        /// Creates a new externnal reference instance for the declaration
        /// </summary>
        /// <returns>The new store instance of the external reference</returns>
        public NctsDeclarationExternalReference AddExternalReference()
        {
            // External references have no count rule and are not bound to the relay. The new
            // record is tied to this header only by setting its NctsDeclarationHeader.
            var nctsDeclarationExternalReference = CYRETIXBusinessObject.Create<NctsDeclarationExternalReference>(PersistenceManager);
            nctsDeclarationExternalReference.NctsDeclarationHeader = this;

            return nctsDeclarationExternalReference;
        }
        #endregion
        #endregion "Instance Level Functions"

        #region Remove items from lists

        #region NctsDeclarationItem
        /// <summary>
        /// Determines whether a NctsDeclarationItem entity can be removed from the NctsDeclarationHeader.NctsDeclarationItems Entity list.
        /// </summary>
        /// <param name="recordToRemove">NctsDeclarationItem to delete.</param>
        /// <returns>Enumerable of validation errors</returns>
        public IEnumerable<IFailedValidationResult> CanRemoveItem(NctsDeclarationItem recordToRemove)
        {
            // Removal is allowed only while the declaration status is created, rejected or
            // transmission failed. Any other status yields one error, and an empty sequence means
            // removal may go ahead.
            if (!((this.NctsDeclaration.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationCreated(PersistenceManager)) || (this.NctsDeclaration.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationRejected(PersistenceManager)) || (this.NctsDeclaration.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationTransmissionFailed(PersistenceManager))))
                yield return new FailedValidationResult { ErrorMessage = Resources.NctsDeclarationStatusPreventItemDeletionErrorMessage, ErrorType = FailedValidationType.Error, RuleName = "DeclarationStatusPreventsItemRemoval" };
        }

        /// <summary>
        /// Remove an Item from the NctsDeclarationHeader.
        /// </summary>
        /// <param name="recordToRemove">NctsDeclarationItem to delete.</param>
        public void RemoveItem(NctsDeclarationItem recordToRemove)
        {
            //Check that this is a item that belongs to this declaration
            if (!this.NctsDeclarationItems.Contains(recordToRemove))
                throw new ArgumentException(Resources.NctsDeclarationItemNotAssociatedWithThisHeaderErrorMessage);

            //Perform the validation check
            var validationFailedResults = this.CanRemoveItem(recordToRemove).ToArray();
            // The ownership check above runs first, so an item from another header raises
            // ArgumentException before the status is read. Only after both checks pass does the
            // item delete itself through its own RemoveItem and leave the cached ordered list, if
            // that list was built.
            if (validationFailedResults.Length > 0)
            {
                throw new InvalidOperationException(this.BuildValidationMessage(validationFailedResults));
            }

            //Delete the item
            recordToRemove.RemoveItem();
            
            //Remove it from the reference collection too
            if (m_OrderedNctsDeclarationItems != null) m_OrderedNctsDeclarationItems.Remove(recordToRemove);
        }
        #endregion

        #region NCTS Transit Customs Office
        /// <summary>
        /// Checks whether a given transit office can be removed
        /// </summary>
        /// <param name="recordToRemove">The transit office to test for removal</param>
        /// <returns>Enumerable of validation errors</returns>
        public IEnumerable<IFailedValidationResult> CanRemoveTransitOffice(NctsDeclarationHeaderTransitCustomsOffice recordToRemove)
        {
            // Same status rule as CanRemoveItem, with its own message and rule name.
            if (!((this.NctsDeclaration.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationCreated(PersistenceManager)) || (this.NctsDeclaration.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationRejected(PersistenceManager)) || (this.NctsDeclaration.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationTransmissionFailed(PersistenceManager))))
                yield return new FailedValidationResult { ErrorMessage = Resources.NctsDeclarationStatusPreventsTransitOfficeDeletionErrorMessage, ErrorType = FailedValidationType.Error, RuleName = "DeclarationStatusPreventsTransitOfficeRemoval" };
        }

        /// <summary>
        /// Removes a given transit office
        /// </summary>
        /// <param name="recordToRemove">The record to be removed</param>
        public void RemoveTransitOffice(NctsDeclarationHeaderTransitCustomsOffice recordToRemove)
        {
            //Make sure this is mine here
            if (!this.NctsDeclarationHeaderTransitCustomsOffices.Contains(recordToRemove))
                throw new ArgumentException(Resources.NctsDeclarationHeaderTransitCustomsOfficeNotAssociatedWithThisHeaderErrorMessage);

            //Do the pre-check
            var validationFailedResults = CanRemoveTransitOffice(recordToRemove).ToArray();
            // When both checks pass, the office is removed with Delete. Nothing here renumbers the
            // Order values of the remaining offices.
            if (validationFailedResults.Length > 0)
            {
                throw new InvalidOperationException(this.BuildValidationMessage(validationFailedResults));
            }

            recordToRemove.Delete();
        } 
        #endregion

        #region NctsDeclarationSeal
        /// <summary>
        /// Determines whether a NctsDeclarationSeal entity can be removed from the NctsDeclarationHeader.NctsDeclarationSeals Entity list.
        /// </summary>
        /// <param name="recordToRemove">NctsDeclarationSeal to delete.</param>
        /// <returns>Enumerable of validation errors</returns>
        public IEnumerable<IFailedValidationResult> CanRemoveSeal(NctsDeclarationSeal recordToRemove)
        {
            // Same three-status rule, applied to seals.
            if (!((this.NctsDeclaration.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationCreated(PersistenceManager)) || (this.NctsDeclaration.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationRejected(PersistenceManager)) || (this.NctsDeclaration.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationTransmissionFailed(PersistenceManager))))
                yield return new FailedValidationResult { ErrorMessage = Resources.NctsDeclarationStatusPreventSealDeletionErrorMessage, ErrorType = FailedValidationType.Error, RuleName = "DeclarationStatusPreventsSealRemoval" };
        }

        /// <summary>
        /// Remove a Seal from the NctsDeclarationHeader.
        /// </summary>
        /// <param name="recordToRemove">NctsDeclarationSeal to delete.</param>
        public void RemoveSeal(NctsDeclarationSeal recordToRemove)
        {
            //Check that this is a seal that belongs to this declaration
            if (!this.NctsDeclarationSeals.Contains(recordToRemove))
                throw new ArgumentException(Resources.NctsDeclarationSealNotAssociatedWithThisHeaderErrorMessage);

            //Do the check
            var validationFailedResults = CanRemoveSeal(recordToRemove).ToArray();
            // Ownership was checked first, so a seal from another header raises ArgumentException
            // rather than this error. A seal that passes both checks is removed with Delete.
            if (validationFailedResults.Length > 0)
            {
                throw new InvalidOperationException(this.BuildValidationMessage(validationFailedResults));
            }

            recordToRemove.Delete();
        }
        #endregion

        #region NctsDeclarationGuarantee
        /// <summary>
        /// Checks whether the guarantee can be removed
        /// </summary>
        /// <param name="recordToRemove">The guarantee to check for deletion</param>
        /// <returns>Enumerable of validation results</returns>
        public IEnumerable<IFailedValidationResult> CanRemoveGuarantee(Guarantee recordToRemove)
        {
            // Same three-status rule; the message here is a literal string rather than a resource.
            if (!((this.NctsDeclaration.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationCreated(PersistenceManager)) || (this.NctsDeclaration.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationRejected(PersistenceManager)) || (this.NctsDeclaration.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationTransmissionFailed(PersistenceManager))))
                yield return new FailedValidationResult { ErrorMessage = "Declaration Status prevents removal of this Guarantee", ErrorType = FailedValidationType.Error, RuleName = "DeclarationStatusPreventsGuaranteeRemoval" };
        }
        /// <summary>
        /// Removes a given guaranntee
        /// </summary>
        /// <param name="recordToRemove">The guarantee to remove</param>
        public void RemoveGuarantee(Guarantee recordToRemove)
        {
            //Check it belongs to this owner
            if (!this.Guarantees.Contains(recordToRemove))
                throw new ArgumentException("This Guarantee does not belong to this NCTS declaration");

            //Do the check
            var validationFailedResults = CanRemoveGuarantee(recordToRemove).ToArray();
            // The guarantee is deleted only after the ownership and status checks both pass.
            if (validationFailedResults.Length > 0)
            {
                throw new InvalidOperationException(this.BuildValidationMessage(validationFailedResults));
            }

            recordToRemove.Delete();
        }
        #endregion

        #region NctsDeclarationItinerary
        /// <summary>
        /// Determines whether a NctsDeclarationItinerary entity can be removed from the NctsDeclarationHeader.NctsItineraries Entity list.
        /// </summary>
        /// <param name="recordToRemove">NctsDeclarationItinerary to delete.</param>
        /// <returns>Enumerable of validation errors</returns>
        public IEnumerable<IFailedValidationResult> CanRemoveItinerary(NctsItinerary recordToRemove)
        {
            // Same three-status rule, applied to itineraries.
            if (!((this.NctsDeclaration.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationCreated(PersistenceManager)) || (this.NctsDeclaration.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationRejected(PersistenceManager)) || (this.NctsDeclaration.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationTransmissionFailed(PersistenceManager))))
                yield return new FailedValidationResult { ErrorMessage = Resources.NctsDeclarationStatusPreventItineraryDeletionErrorMessage, ErrorType = FailedValidationType.Error, RuleName = "DeclarationStatusPreventsItineraryRemoval" };
        }

        /// <summary>
        /// Remove an NctsItinerary from the NctsDeclarationHeader.
        /// </summary>
        /// <param name="recordToRemove">NctsDeclarationItinerary to delete.</param>
        public void RemoveItinerary(NctsItinerary recordToRemove)
        {
            //Make sure this is mine
            if (!this.NctsItineraries.Contains(recordToRemove))
                throw new ArgumentException(Resources.NctsDeclarationItineraryNotAssociatedWithThisHeaderErrorMessage);

            //Check
            var validationFailedResults = CanRemoveItinerary(recordToRemove).ToArray();
            // The itinerary is deleted with Delete only after the ownership and status checks both
            // pass; other itineraries' numbers are not touched here.
            if (validationFailedResults.Length > 0)
            {
                throw new InvalidOperationException(this.BuildValidationMessage(validationFailedResults));
            }

            recordToRemove.Delete();
        }

        #endregion
        #endregion "Remove items from lists"

        /// <summary>
        /// Calls UpdateParent on each of the eight party wrappers, then the base save logic.
        /// Reading the properties creates any wrapper not yet built, so all eight are touched on
        /// every save, and always before base.BeforeSave.
        /// </summary>
        public override void BeforeSave()
        {
            this.ConsigneeParty.UpdateParent();
            this.ConsignorParty.UpdateParent();
            this.PrincipalParty.UpdateParent();
            this.ReturnCustomsOfficeParty.UpdateParent();
            this.DestinationParty.UpdateParent();
            this.SecurityConsigneeParty.UpdateParent();
            this.SecurityConsignorParty.UpdateParent();
            this.SecurityCarrierParty.UpdateParent();
            base.BeforeSave();
        }

        #region Validation Set Up

        /// <summary>
        /// Hooks the header, every item (through each item's own SetUpForValidation), seals,
        /// transit offices, guarantees, itineraries, each guarantee's references and each
        /// reference's validity limitations, plus the consignor, consignee and principal wrappers,
        /// to RaiseBusinessObjectModifiedEvent. Each binding removes before it adds, so calling
        /// this more than once leaves one subscription per object. UnbindEvents detaches the same
        /// set.
        /// </summary>
        internal void SetupForValidation()
        {
            BindToPropertyChangedEntity(this);
            foreach (var nctsDeclarationItem in NctsDeclarationItems)
            {
                nctsDeclarationItem.SetUpForValidation();

            }
            // Binds only the children present now; children created later are bound by the Add
            // methods as they are made.
            BindToPropertyChangedEntityList<ReadOnlyEntityList<NctsDeclarationSeal>, NctsDeclarationSeal>(NctsDeclarationSeals);
            BindToPropertyChangedEntityList<ReadOnlyEntityList<NctsDeclarationHeaderTransitCustomsOffice>, NctsDeclarationHeaderTransitCustomsOffice>(NctsDeclarationHeaderTransitCustomsOffices);
            BindToPropertyChangedEntityList<ReadOnlyEntityList<Guarantee>, Guarantee>(Guarantees);
            BindToPropertyChangedEntityList<ReadOnlyEntityList<NctsItinerary>, NctsItinerary>(NctsItineraries);
            
            // Guarantee references and validity limitations sit two levels down, so they are
            // reached by walking each guarantee and then each of its references.
            foreach (var guarantee in Guarantees)
            {
                BindToPropertyChangedEntityList<ReadOnlyEntityList<GuaranteeReference>, GuaranteeReference>(guarantee.GuaranteeReferences);
                foreach (var reference in guarantee.GuaranteeReferences)
                {
                    BindToPropertyChangedEntityList<ReadOnlyEntityList<GuaranteeValidityLimitation>, GuaranteeValidityLimitation>(reference.GuaranteeValidityLimitations);
                }
            }

            // Only these three party wrappers are bound. Reading them here also creates any that
            // were not yet built.
            BindToPropertyChangedEntity(ConsignorParty);
            BindToPropertyChangedEntity(ConsigneeParty);
            BindToPropertyChangedEntity(PrincipalParty);
        }

        /// <summary>
        /// The type parameters let any ReadOnlyEntityList of an Entity subtype be walked; each
        /// element goes through the Entity overload of BindToPropertyChangedEntity.
        /// </summary>
        internal void BindToPropertyChangedEntityList<TListType, TBusinessObject>(TListType list)
            where TListType : ReadOnlyEntityList<TBusinessObject>
            where TBusinessObject : Entity
        {
            foreach (var entity in list)
            {
                BindToPropertyChangedEntity(entity);
            }
        }
        internal void BindToPropertyChangedEntity(Entity businessObject)
        {
            // Removing before adding makes the binding repeatable. With C# events, removing a
            // handler that is not subscribed does nothing, so after any number of calls the object
            // holds exactly one subscription to this header's relay.
            businessObject.PropertyChanged -= RaiseBusinessObjectModifiedEvent;
            businessObject.PropertyChanged += RaiseBusinessObjectModifiedEvent;
        }
        /// <summary>
        /// Same remove-then-add binding for party wrappers, which are reached through INctsParty
        /// rather than Entity.
        /// </summary>
        internal void BindToPropertyChangedEntity(INctsParty businessObject)
        {
            businessObject.PropertyChanged -= RaiseBusinessObjectModifiedEvent;
            businessObject.PropertyChanged += RaiseBusinessObjectModifiedEvent;
        }
        /// <summary>
        /// Forwards the original sender and arguments unchanged, so subscribers see which child
        /// changed rather than the header. With no handler attached, the change is dropped.
        /// </summary>
        internal void RaiseBusinessObjectModifiedEvent(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (BusinessObjectModified != null)
                BusinessObjectModified(sender, e);
        }
        #endregion
        #region Unbind
        /// <summary>
        /// Mirror of SetupForValidation: it detaches the header, items (through each item's own
        /// UnbindEvents), child lists, guarantee references, validity limitations and the three
        /// bound party wrappers.
        /// </summary>
        internal void UnbindEvents()
        {
            // The cast selects the Entity overload for the header itself.
            UnbindEvents((Entity)this);
            foreach (var nctsDeclarationItem in NctsDeclarationItems)
            {
                nctsDeclarationItem.UnbindEvents();

            }
            UnbindList<ReadOnlyEntityList<NctsDeclarationSeal>, NctsDeclarationSeal>(this.NctsDeclarationSeals);
            UnbindList<ReadOnlyEntityList<NctsDeclarationHeaderTransitCustomsOffice>, NctsDeclarationHeaderTransitCustomsOffice>(this.NctsDeclarationHeaderTransitCustomsOffices);
            UnbindList<ReadOnlyEntityList<Guarantee>, Guarantee>(this.Guarantees);
            UnbindList<ReadOnlyEntityList<NctsItinerary>, NctsItinerary>(this.NctsItineraries);

            // Walks guarantees and their references the same way SetupForValidation did, so the
            // nested lists are detached too.
            foreach (var guarantee in this.Guarantees)
            {
                UnbindList<ReadOnlyEntityList<GuaranteeReference>, GuaranteeReference>(guarantee.GuaranteeReferences);
                foreach (var reference in guarantee.GuaranteeReferences)
                {
                    UnbindList<ReadOnlyEntityList<GuaranteeValidityLimitation>, GuaranteeValidityLimitation>(reference.GuaranteeValidityLimitations);
                }
            }

            // Reading these properties creates any wrapper not yet built; detaching from a new
            // wrapper changes nothing.
            UnbindEvents(ConsignorParty);
            UnbindEvents(ConsigneeParty);
            UnbindEvents(PrincipalParty);
        }
        /// <summary>
        /// Only removes the relay handler; detaching a wrapper that was never bound is a no-op.
        /// </summary>
        internal void UnbindEvents(INctsParty businessObject)
        {
            businessObject.PropertyChanged -= RaiseBusinessObjectModifiedEvent;

        }
        /// <summary>
        /// Only removes the relay handler, so calling it on an entity that was never bound does
        /// nothing.
        /// </summary>
        internal void UnbindEvents(Entity businessObject)
        {
            businessObject.PropertyChanged -= RaiseBusinessObjectModifiedEvent;
        
        }
        /// <summary>
        /// Detaches each element of a list through the Entity overload of UnbindEvents.
        /// </summary>
        internal void UnbindList<TListType, TBusinessObject>(TListType list)
            where TListType : ReadOnlyEntityList<TBusinessObject>
            where TBusinessObject : Entity
        {
            foreach (var entity in list)
            {
                UnbindEvents(entity);
            }
        }
        #endregion
    }
}
