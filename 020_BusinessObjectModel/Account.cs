/*
 * Represents a customer, prospect or supplier account as a sealed subclass of the generated
 * AccountDataRow. Setting Name also rebuilds a normalised UnpunctuatedName and the search hash of
 * every address. The class creates and deletes child records (addresses, notes, contacts, CRM
 * statements and documents, declaration and NCTS defaults) and keeps a single primary address and
 * primary contact. It tracks account-type memberships in a lazily built cache. BeforeSave derives
 * IsSingleUse from ShortCode, and ValidateThis reads that stored flag, so its checks depend on
 * whether BeforeSave has run since ShortCode last changed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.BusinessObjectModel.Attributes;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class Account : AccountDataRow, IRoleDiscovery, ICyretixBusinessObject, IEditableEntity, ICreationDetails
    {
        /// <summary>
        /// Holds one entry per AccountType in the system, flagged when this account has a
        /// membership for it. It stays null until first needed, and after that only AddAccountType
        /// and RemoveAccountType keep it current.
        /// </summary>
        private List<AccountTypeAssociation> m_AccountTypeAssociations;

        #region Constructors
        /// <summary>
        /// Passes a null row builder to the public constructor; being private, it leaves Create as
        /// the shown path for building new accounts.
        /// </summary>
        private Account()
            : this(null)
        {
        }

        public Account(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Returns this same instance, so the account can be reached as a property value of itself.
        /// </summary>
        public Account Self
        {
            get { return this; }
        }

        /// <summary>
        /// The ShortCode, MainPhone, Fax, Website and Eori overrides only attach grid and filter
        /// attributes; get and set pass straight through to the base row.
        /// </summary>
        [EntityListGridColumnAttribute(true, 10, 100)]
        [EntityColumnFilterAttribute()]
        public override string ShortCode
        {
            get { return base.ShortCode; }
            set { base.ShortCode = value; }
        }

        [EntityListGridColumnAttribute(true, 20, 300)]
        [EntityColumnFilterAttribute()]
        public override string Name
        {
            get { return base.Name; }
            set
            {
                // The base value is stored first because UpdateAddressHash reads Name and must see
                // the new value. The value must be non-null, since Trim is called on it.
                base.Name = value;
                // Drops every character other than ASCII letters, digits and spaces, e.g. "Smith &
                // Sons, Ltd." becomes "Smith  Sons Ltd", which RemoveBusinessExtensions then turns
                // into "SMITH SONS".
                string nameWithoutPunctuation = Regex.Replace(value.Trim(), "[^A-Za-z0-9 ]+", "");
                UnpunctuatedName = RemoveBusinessExtensions(nameWithoutPunctuation.Trim());
                UpdateAddressHash();
            }
        }

        [EntityListGridColumnAttribute(true, 40, 100)]
        [EntityColumnFilterAttribute()]
        public override string MainPhone
        {
            get { return base.MainPhone; }
            set { base.MainPhone = value; }
        }

        [EntityListGridColumnAttribute(false, 50, 100)]
        [EntityColumnFilterAttribute()]
        public override string Fax
        {
            get { return base.Fax; }
            set { base.Fax = value; }
        }

        [EntityListGridColumnAttribute(false, 60, 200)]
        [EntityColumnFilterAttribute()]
        public override string Website
        {
            get { return base.Website; }
            set { base.Website = value; }
        }

        [EntityListGridColumnAttribute(false, 70, 50)]
        [EntityColumnFilterAttribute()]
        public string IsCustomerString
        {
            // Only true maps to Yes; both false and an unset null show as No.
            get { return NullableBooleanToString(IsCustomer); }
        }

        [EntityListGridColumnAttribute(false, 80, 50)]
        [EntityColumnFilterAttribute()]
        public string IsProspectString
        {
            get { return NullableBooleanToString(IsProspect); }
        }

        [EntityListGridColumnAttribute(false, 90, 50)]
        [EntityColumnFilterAttribute()]
        public string IsSupplierString
        {
            get { return NullableBooleanToString(IsSupplier); }
        }

        public ReadOnlyCollection<AccountTypeAssociation> AccountTypeAssociations
        {
            get
            {
                // The cache is built from the database on first read and reused afterwards.
                if (m_AccountTypeAssociations == null)
                {
                    PopulateAccountTypeAssociations();
                }

                // Each read gives a new read-only wrapper around the same cached list, so later
                // AddAccountType or RemoveAccountType calls show through wrappers already handed
                // out.
                return new ReadOnlyCollection<AccountTypeAssociation>(m_AccountTypeAssociations);
            }
        }

        [EntityListGridColumnAttribute(false, 110, 135)]
        [EntityColumnFilterAttribute()]
        public string CreatedByUsername
        {
            get
            {
              // Each read runs a user lookup through PersistenceManager, keyed by CreatedBy
              // converted to a string.
              var query = RdbQueryLibrary.GetUserById(CreatedBy.ToString());
              var user = PersistenceManager.GetEntity<User>(query);
              return user.FullName;
            }
        }

        [EntityListGridColumnAttribute(false, 120, 100)]
        [EntityColumnFilterAttribute()]
        public override string Eori
        {
            get { return base.Eori; }
            set { base.Eori = value; }
        }

        public IEnumerable<AccountRelationship> Relationships
        {
            get
            {
                // Nothing is cached; every read runs the relationships query again.
                return PersistenceManager.GetEntities<AccountRelationship>(RdbLibrary.AccountQueries.GetAccountRelationshipsQuery(this));
            }
        }

        public AccountAddress PrimaryAddress
        {
            get
            {
                // A primary address is returned only when exactly one address is flagged. With
                // none flagged, or with two or more, the null entity is returned instead of a null
                // reference.
                if (Addresses.Count(address => address.IsPrimaryAddress) == 1)
                {
                    return Addresses.Where(address => address.IsPrimaryAddress).FirstOrDefault();
                }

                return PersistenceManager.GetNullEntity<AccountAddress>();
            }
        }
        #endregion

        #region Private Static Methods
        private static string NullableBooleanToString(bool? booleanValue)
        {
            // A nullable comparison: only true gives Yes, and null falls through to No.
            if (booleanValue == true)
            {
                return ClientResources.Yes;
            }

            return ClientResources.No;
        }
        #endregion

        #region Public Static Methods
        public static Account Create(PersistenceManager manager)
        {
            Account account = Create<Account>(manager);

            // The site comes from the logged-in user, so creation fails with
            // InvalidOperationException when there is no user or only a null entity.
            if (account.LoggedInUser == null || account.LoggedInUser.IsNullEntity)
            {
                throw new InvalidOperationException(ClientResources.CreateAccountFailedAsUnableToDetermineTheSite);
            }

            // New accounts inherit the creating user's site and start active.
            account.SiteID = account.LoggedInUser.SiteID;
            account.IsActive = true;

            return account;
        }
        #endregion

        #region Public Methods

        [ReadOnlyAddMethod("Addresses")]
        public AccountAddress AddAddress()
        {
            AccountAddress address = AccountAddress.Create(this);

            // The new address becomes primary only when no existing address is flagged, so the
            // first address an account gets satisfies PrimaryAddress and ValidatePrimaryAddress.
            if (Addresses.Count(a => a.IsPrimaryAddress) == 0)
            {
                address.IsPrimaryAddress = true;
            }
            return address;
        }

        [ReadOnlyRemoveMethod("Addresses")]
        public void RemoveAddress(AccountAddress accountAddressToRemove)
        {
            // Only addresses belonging to this account can be removed. Removing the primary
            // address does not promote another one, so primary-address validation fails until
            // SetPrimaryAccountAddress is called.
            if (Addresses.Contains(accountAddressToRemove))
            {
                accountAddressToRemove.Delete();
            }
            else
            {
                throw new InvalidOperationException(ClientResources.AddressNotAssociatedToThisAccount);
            }
        }

        [ReadOnlyAddMethod("AccountNotes")]
        public AccountNote AddAccountNote()
        {
            return AccountNote.Create(this);
        }

        [ReadOnlyRemoveMethod("AccountNotes")]
        public void RemoveAccountNote(AccountNote noteToRemove)
        {
            // Follows the same rule as RemoveAddress: a note from another account throws instead
            // of being deleted.
            if (AccountNotes.Contains(noteToRemove))
            {
                noteToRemove.Delete();
            }
            else
            {
                throw new InvalidOperationException(Resources.AccountNoteNotAssociatedErrorMessage);
            }
        }

        [ReadOnlyAddMethod("Contacts")]
        public Contact AddContact()
        {
            Contact contactAssociation = Contact.Create(this);

            // Follows the same rule as AddAddress: the new contact is primary only if no existing
            // contact is.
            if (Contacts.Count(contact => contact.IsPrimaryContact) == 0)
            {
                contactAssociation.IsPrimaryContact = true;
            }

            return contactAssociation;
        }

        [ReadOnlyRemoveMethod("Contacts")]
        public void RemoveContact(Contact contactToRemove)
        {
            // Membership is checked before deleting, so a contact from another account throws and
            // is left untouched.
            if (!Contacts.Contains(contactToRemove))
            {
                throw new InvalidOperationException(ClientResources.ContactNotAssociatedToThisAccount);
            }

            contactToRemove.Delete();
        }

        private void RemoveContacts(IEnumerable<Contact> contactsToRemove)
        {
            // Contacts are deleted one at a time, so if one does not belong to this account, those
            // before it are already deleted when the exception is thrown.
            foreach (var contactToRemove in contactsToRemove)
            {
                RemoveContact(contactToRemove);
            }
        }

        public void SetPrimaryAccountAddress(AccountAddress accountAddress)
        {
            // The check comes before any flag is changed, so a foreign address leaves the current
            // primary in place.
            if (!Addresses.Contains(accountAddress))
            {
                throw new InvalidOperationException(ClientResources.AddressNotAssociatedToThisAccount);
            }

            // Every other flagged address is cleared before the target is set, leaving exactly one
            // primary even if several were flagged before.
            foreach (var address in Addresses)
            {
                if ((address != accountAddress) && (address.IsPrimaryAddress))
                {
                    address.IsPrimaryAddress = false;
                }
            }

            accountAddress.IsPrimaryAddress = true;
        }

        public void SetPrimaryContact(Contact contact)
        {
            if (!Contacts.Contains(contact))
            {
                throw new InvalidOperationException(ClientResources.ContactNotAssociatedToThisAccount);
            }

            // Uses the same clear-then-set steps as SetPrimaryAccountAddress, so exactly one
            // contact ends up primary.
            foreach (var contactAssociationItem in Contacts)
            {
                if ((contactAssociationItem != contact) && (contactAssociationItem.IsPrimaryContact))
                {
                    contactAssociationItem.IsPrimaryContact = false;
                }
            }

            contact.IsPrimaryContact = true;
        }

        public string GetListOfRelationships()
        {
            StringBuilder relationshipListBuilder = new StringBuilder();

            // Each true flag appends its label and a comma, in the fixed order customer, supplier,
            // prospect; a null or false flag adds nothing.
            if (IsCustomer == true)
            {
                relationshipListBuilder.Append(ClientResources.AccountIsCustomer + ",");
            }
            if (IsSupplier == true)
            {
                relationshipListBuilder.Append(ClientResources.AccountIsSupplier + ",");
            }
            if (IsProspect == true)
            {
                relationshipListBuilder.Append(ClientResources.AccountIsProspect + ",");
            }

            // The builder is either empty or ends in a comma, so only that trailing comma is
            // removed. For example, customer and prospect give "Customer,Prospect," and then
            // "Customer,Prospect".
            if (relationshipListBuilder.Length > 0)
            {
                //remove last comma
                if (relationshipListBuilder[relationshipListBuilder.Length - 1] == ',')
                {
                    relationshipListBuilder.Remove(relationshipListBuilder.Length - 1, 1);
                }
            }
            //now format for user
            relationshipListBuilder.Replace(",", ", ");
            return relationshipListBuilder.ToString();
        }

        public string GetListOfAccountTypes()
        {
            StringBuilder listOfAccountTypes = new StringBuilder();

            // Joins the AccountType of each membership with a comma; the final comma is cut off
            // below and the separators are then widened, so types A and B give "A, B", and no
            // memberships give an empty string.
            foreach (var accountRelationshipType in AccountTypes)
            {
                listOfAccountTypes.Append(accountRelationshipType.AccountType + ",");
            }

            if (listOfAccountTypes.Length > 0)
            {
                listOfAccountTypes.Remove(listOfAccountTypes.Length - 1, 1);
            }

            listOfAccountTypes.Replace(",", ", ");

            return listOfAccountTypes.ToString();
        }

        public void AddAccountType(AccountType accountType)
        {
            // Adding is idempotent: an existing membership with the same AccountTypeID means
            // nothing is created and the cache is not touched.
            if (RetrieveAccountTypeLink(accountType) != null)
            {
                // AccountType is already linked;
                return;
            }

            AccountTypeMembership.Create(this, accountType);
            // The new membership row is created first, then the cached flag is set so
            // AccountTypeAssociations agrees without a reload.
            UpdateAccountTypeAssociationsList(accountType, true);
        }

        private void UpdateAccountTypeAssociationsList(AccountType accountType, bool isAssociated)
        {
            // If the cache was never built, it is built here from the current memberships before
            // the flag is set.
            if (m_AccountTypeAssociations == null)
            {
                PopulateAccountTypeAssociations();
            }
            // The type must match an entry loaded by PopulateAccountTypeAssociations; if Find
            // matches nothing it returns null and the assignment throws.
            m_AccountTypeAssociations.Find(c => c.AccountType == accountType).IsAssociated = isAssociated;
        }

        public void RemoveAccountType(AccountType accountType)
        {
            var accountTypeLink = RetrieveAccountTypeLink(accountType);
            // Removing a type that is not linked is a silent no-op, unlike the child-record Remove
            // methods, which throw.
            if (accountTypeLink == null)
            {
                // AccountType is not linked;
                return;
            }

            accountTypeLink.Delete();
            UpdateAccountTypeAssociationsList(accountType, false);
        }

        private AccountTypeMembership RetrieveAccountTypeLink(AccountType accountTypeToFind)
        {
            // Memberships are matched by AccountTypeID rather than by object reference; the result
            // is null when no membership matches.
            var list = new List<AccountTypeMembership>(AccountTypes);
            return list.Find(membership => membership.AccountTypeID == accountTypeToFind.AccountTypeID);
        }

        private void PopulateAccountTypeAssociations()
        {
            m_AccountTypeAssociations = new List<AccountTypeAssociation>();

            // Loads every AccountType entity, so the cache covers all types and not just those
            // linked to this account. Each entry's flag comes from a fresh scan of AccountTypes.
            IEnumerable<AccountType> accountTypes = PersistenceManager.GetEntities<AccountType>();

            foreach (var accountType in accountTypes)
            {
                bool isAccountTypeAssociated = IsAccountTypeAssociated(accountType);

                m_AccountTypeAssociations.Add(new AccountTypeAssociation { AccountType = accountType, IsAssociated = isAccountTypeAssociated });
            }
        }

        public override IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType)
        {
            // Runs the full validation and keeps only results of the requested ErrorType; ToList
            // returns them as a materialised list.
            return ValidateThis().Where(failedValidationResult => failedValidationResult.ErrorType == validationType).ToList();
        }

        public override void BeforeSave()
        {
            // Field values of a DataRow in the Deleted state cannot be read, so the derived fields
            // are only refreshed for rows being kept.
            if (RowState != System.Data.DataRowState.Deleted)
            {
                // An account with no short code is treated as single-use, which makes ValidateThis
                // skip the short-code and primary-address rules.
                IsSingleUse = string.IsNullOrEmpty(ShortCode);
                SetAccountCountry();
            }
            base.BeforeSave();
        }

        private void SetAccountCountry()
        {
            // The account country is filled in only while it is unset, and only when exactly one
            // address is primary, since PrimaryAddress returns the null entity otherwise.
            if (this.Country.IsBusinessObjectNull() && !PrimaryAddress.IsBusinessObjectNull())
            {
                this.Country = PrimaryAddress.Country;
            }
        }

        public override IEnumerable<IFailedValidationResult> ValidateThis()
        {
            var results = new List<IFailedValidationResult>();

            // Reads the stored IsSingleUse flag, which BeforeSave derives from ShortCode, rather
            // than checking ShortCode directly.
            if (!IsSingleUse)
            {
                ValidateShortCode(results);
                ValidatePrimaryAddress(results);
            }

            // The name rule applies to every account, single-use or not.
            ValidateName(results);

            return results;
        }

        public IEnumerable<IFailedValidationResult> ValidateCRMAccount()
        {
            // Unlike ValidateThis, this applies the short-code and primary-address rules whatever
            // IsSingleUse holds.
            var results = new List<IFailedValidationResult>();
            ValidateShortCode(results);
            ValidatePrimaryAddress(results);
            ValidateName(results);
            return results;
        }

        private void ValidatePrimaryAddress(List<IFailedValidationResult> results)
        {
            //Primary account validation
            if (Addresses.Count(address => address.IsPrimaryAddress) != 1)
            {
                // Raised both when no address is primary and when two or more are.
                results.Add(new FailedValidationResult
                {
                    ErrorMessage = ClientResources.AccountPrimaryAddressMandatory,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "AccountPrimaryAddressIsMandatory"
                });
            }

            // Picks the first flagged address, so with several flagged only the first also gets
            // its own validation results added.
            AccountAddress primaryAddress = null;

            foreach (var address in Addresses)
            {
                if (address.IsPrimaryAddress)
                {
                    primaryAddress = address;
                    break;
                }
            }

            if (!primaryAddress.IsBusinessObjectNull())
            {
                results.AddRange(primaryAddress.ValidateThis());
            }
        }

        private void ValidateName(List<IFailedValidationResult> results)
        {
            // Only null or empty fails; a name made only of spaces passes.
            if (string.IsNullOrEmpty(Name))
            {
                results.Add(new FailedValidationResult
                {
                    ErrorMessage = ClientResources.AccountNameMandatory,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "AccountNameMandatory"
                });
            }
        }

        private void ValidateShortCode(List<IFailedValidationResult> results)
        {
            // Both checks always run, so the duplicate lookup also runs when ShortCode is empty.
            ValidateForMandatoryShortCode(results);
            ValidateForExistingShortCode(results);
        }

        private void ValidateForMandatoryShortCode(List<IFailedValidationResult> results)
        {
            if (string.IsNullOrEmpty(ShortCode))
            {
                results.Add(new FailedValidationResult
                {
                    ErrorMessage = ClientResources.AccountShortCodeMandatory,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "AccountShortCodeMandatory"
                });
            }
        }

        private void ValidateForExistingShortCode(List<IFailedValidationResult> results)
        {
            var rdbQuery = RdbQueryLibrary.GetAccountByShortCode(ShortCode);
            // The lookup goes through a new PersistenceManager built from this account's manager,
            // using QueryStrategy.DataSourceOnly.
            var existingAccount = new PersistenceManager(PersistenceManager).GetEntity<Account>(rdbQuery, QueryStrategy.DataSourceOnly);

            if (!existingAccount.IsNullEntity)
            {
                // An account that finds its own saved row is not a duplicate. For example, if
                // account 7 already holds code "ABC", editing account 7 passes, but giving "ABC"
                // to account 9 adds the error.
                if (existingAccount.AccountID != AccountID)
                {
                    results.Add(new FailedValidationResult
                    {
                        ErrorMessage = ClientResources.ShortCodeAlreadyExists,
                        ErrorType = FailedValidationType.Error,
                        RuleName = "AccountShortCodeAlreadyExists"
                    });
                }
            }
        }
        #endregion

        #region Private Methods
        private bool IsAccountTypeAssociated(AccountType accountType)
        {
            return (RetrieveAccountTypeLink(accountType) != null);
        }

        #region IRoleDiscovery Members

        public List<IRole> GetListOfRoles()
        {
            throw new NotImplementedException();
        }

        #endregion

        #region Implementing the ICyretixBusinessObject functionality

        public void SetActive(bool active)
        {
            this.IsActive = active;
        }

        #endregion

        [ReadOnlyAddMethod("CrmAiStatements")]
        public CrmAiStatement AddCrmAiStatement()
        {
            return CrmAiStatement.Create(this);
        }

        [ReadOnlyRemoveMethod("CrmAiStatements")]
        public void RemoveCrmAiStatement(CrmAiStatement crmAiStatementToRemove)
        {
            if (CrmAiStatements.Contains(crmAiStatementToRemove))
            {
                crmAiStatementToRemove.Delete();
            }
            else
            {
                throw new InvalidOperationException(ClientResources.CrmAistatementNotAssociatedToThisAccount);
            }
        }

        [ReadOnlyAddMethod("CrmDocuments")]
        public CrmDocument AddCrmDocument()
        {
            return CrmDocument.Create(this);
        }

        [ReadOnlyRemoveMethod("CrmDocuments")]
        public void RemoveCrmDocument(CrmDocument crmDocumentToRemove)
        {
            if (CrmDocuments.Contains(crmDocumentToRemove))
            {
                crmDocumentToRemove.Delete();
            }
            else
            {
                throw new InvalidOperationException(ClientResources.CrmDocumentNotAssociatedToThisAccount);
            }
        }

        private void UpdateAddressHash()
        {
            // Recomputes each address's search hash from the current Name, so address searches
            // follow a rename.
            foreach (var address in Addresses)
            {
                address.SetSearchHash(Name);
            }
        }

        private string RemoveBusinessExtensions(string unpunctuatedName)
        {

            // Works on an upper-cased copy, so every later match is against upper case. For
            // example, "The Acme Trading Co Pty Ltd" loses "THE " and then "PTY LTD", and ends as
            // "ACME TRADING CO".
            StringBuilder sbJustTheName = new StringBuilder(unpunctuatedName.ToUpper());

            // The INC and THE tests look at the upper-cased input, but the cuts are made on the
            // builder, whose length still matches that input at this point.
            if (unpunctuatedName.ToUpper().EndsWith("INC"))
            {
                sbJustTheName.Remove(sbJustTheName.Length - 3, 3);
            }
            if (unpunctuatedName.ToUpper().StartsWith("THE "))
            {
                sbJustTheName.Remove(0, 4);
            }
            // An inner " THE " is removed without a space, joining its neighbours: "A THE B"
            // becomes "AB".
            sbJustTheName.Replace(" THE ", "");

            sbJustTheName.Replace(" AND ", " ");

            // Longer phrases are replaced before their shorter parts, so "PROPRIETARY LIMITED" and
            // "PTY LTD" go whole rather than leaving "PROPRIETARY" or "PTY". All of these are
            // plain substring replacements, so they also apply inside words, e.g. "ALTDORF"
            // becomes "AORF".
            sbJustTheName.Replace("PROPRIETARY LIMITED", "");
            sbJustTheName.Replace("INCORPORATED", "");
            sbJustTheName.Replace("LIMITED", "");
            sbJustTheName.Replace("PTY LTD", "");
            sbJustTheName.Replace("LTD", "");
            sbJustTheName.Replace(" PLC", "");

            if (sbJustTheName.ToString().EndsWith("CORP"))
            {
                sbJustTheName.Remove(sbJustTheName.Length - 4, 4);
            }

            // Each pass merges pairs of spaces, so the loop repeats until no double space is left;
            // the final Trim drops the spaces left by removed suffixes.
            while (sbJustTheName.ToString().Contains("  "))
            {
                sbJustTheName.Replace("  ", " ");
            }

            return sbJustTheName.ToString().Trim();
        }

        public CrmDeclarationDefault AddDeclarationDefault()
        {
            // An account has at most one declaration default; an existing one is returned instead
            // of creating a second.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(this.DeclarationDefaults))
            {
                return this.DeclarationDefaults;
            }
            else
            {
                return CrmDeclarationDefault.Create(this);
            }
        }

        public void RemoveDeclarationDefault()
        {
            // Does nothing when no default exists, unlike the child-record Remove methods, which
            // throw.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(this.DeclarationDefaults))
            {
                this.DeclarationDefaults.Delete();
            }
        }

        /// <summary>
        /// Adds a new NCTS default record for this account, if there isn't an existing default.
        /// </summary>
        public CrmNctsDefault AddNctsDefault()
        {
            // Works like AddDeclarationDefault, returning the existing record before creating one.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(this.CrmNctsDefault))
            {
                return this.CrmNctsDefault;
            }
            else
            {
                return CrmNctsDefault.Create(this);
            }
        }

        /// <summary>
        /// Removes the NCTS default record for this account.
        /// </summary>
        public void RemoveNctsDefault()
        {
            // Does nothing when no NCTS default exists.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(this.CrmNctsDefault))
            {
                this.CrmNctsDefault.Delete();
            }
        }

        public bool IsEqual(Account accountToCompare)
        {
            // A null or null-entity argument is never equal.
            if (accountToCompare.IsBusinessObjectNull())
            {
                return false;
            }

            // Equality uses only ShortCode, Name and the primary address's PostCode, compared with
            // case-sensitive ordinal string equality; AccountID is never compared, so two distinct
            // rows can be equal.
            if (ShortCode != accountToCompare.ShortCode)
            {
                return false;
            }
            if (Name != accountToCompare.Name)
            {
                return false;
            }
            if (PrimaryAddress.PostCode != accountToCompare.PrimaryAddress.PostCode)
            {
                return false;
            }

            return true;
        }

        public bool IsEmpty()
        {
            // True only when short code, name and primary postcode are all null or empty.
            return string.IsNullOrEmpty(ShortCode) && string.IsNullOrEmpty(Name) && string.IsNullOrEmpty(PrimaryAddress.PostCode);
        }
        #endregion
    }
}
