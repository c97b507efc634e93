/*
 * Represents one account address row and adds behaviour on top of its base row: grid and filter
 * attributes on the role flags, a search hash built from the owning account's unpunctuated name
 * and the post code, a factory that links a new address to its account, and two independent sets
 * of validation. Setting PostCode triggers SetSearchHash, which cleans the name with a regex and
 * RemoveBusinessExtensions before hashing it together with the post code. ValidateThis checks the
 * mandatory fields, and ValidateAirlineAddress is a separate, stricter check that callers run on
 * their own. Both return a list of failures that is empty when the row passes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class AccountAddress : AccountAddressDataRow
    {
        /// <summary>
        /// The parameterless constructor forwards a null builder to the public constructor. Rows
        /// created by the table arrive through NewRowFromBuilder with a real builder instead.
        /// </summary>
        private AccountAddress() : this(null) { }

        public AccountAddress(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        #region Overrides

        /// <summary>
        /// These flag overrides change no behaviour, because each getter and setter passes straight
        /// through to the base row. They exist so the grid-column and filter attributes can be
        /// attached to the property.
        /// </summary>
        [EntityListGridColumn(false, 30, 120)]
        [EntityColumnFilter]
        public override bool IsAirWaybill
        {
            get
            {
                return base.IsAirWaybill;
            }

            set
            {
                base.IsAirWaybill = value;
            }
        }

        [EntityListGridColumn(false, 40, 120)]
        [EntityColumnFilter]
        public override bool IsCollection
        {
            get
            {
                return base.IsCollection;
            }

            set
            {
                base.IsCollection = value;
            }
        }

        [EntityListGridColumn(false, 50, 120)]
        [EntityColumnFilter]
        public override bool IsConsignee
        {
            get
            {
                return base.IsConsignee;
            }

            set
            {
                base.IsConsignee = value;
            }
        }

        [EntityListGridColumn(false, 60, 120)]
        [EntityColumnFilter]
        public override bool IsCustomer
        {
            get
            {
                return base.IsCustomer;
            }

            set
            {
                base.IsCustomer = value;
            }
        }

        [EntityListGridColumn(false, 70, 120)]
        [EntityColumnFilter]
        public override bool IsDelivery
        {
            get
            {
                return base.IsDelivery;
            }

            set
            {
                base.IsDelivery = value;
            }
        }

        [EntityListGridColumn(false, 80, 120)]
        [EntityColumnFilter]
        public override bool IsInvoice
        {
            get
            {
                return base.IsInvoice;
            }

            set
            {
                base.IsInvoice = value;
            }
        }

        [EntityListGridColumn(false, 90, 120)]
        [EntityColumnFilter]
        public override bool IsShipper
        {
            get
            {
                return base.IsShipper;
            }

            set
            {
                base.IsShipper = value;
            }
        }

        [EntityListGridColumn(false, 100, 120)]
        [EntityColumnFilter]
        public override bool IsWarehouse
        {
            get
            {
                return base.IsWarehouse;
            }

            set
            {
                base.IsWarehouse = value;
            }
        }

        public override string PostCode
        {
            get
            {
                return base.PostCode;
            }

            set
            {
                // The new post code must be stored before the hash is rebuilt, because
                // SetSearchHash reads this.PostCode. Reversing the two steps would hash the
                // previous post code.
                base.PostCode = value;

                // The hash is refreshed only when the owning account has a non-empty unpunctuated
                // name. Otherwise SearchHash keeps whatever value it already held.
                if (!string.IsNullOrEmpty(this.Account.UnpunctuatedName))
                {
                    this.SetSearchHash(this.Account.UnpunctuatedName.Trim());
                }
            }
        }

        #endregion //Overrides

        #region Internal Business Object methods

        /// <summary>
        /// Set the hash for use in address searching
        /// </summary>
        /// <param name="name">base string for the search hash in the form "TRIM(UPPERCASE(name))"</param>
        public void SetSearchHash(string name)
        {

            // Everything except ASCII letters, digits and spaces is stripped first, and then the
            // company-form words are removed. For example, "Acme Widgets Pty. Ltd." becomes "Acme
            // Widgets Pty Ltd" and then "ACME WIDGETS".
            string nameToHash = RemoveBusinessExtensions(Regex.Replace(name.Trim(), "[^A-Za-z0-9 ]+", "").Trim());

            // The cleaned name and the post code are joined, encoded as UTF-16 little-endian bytes
            // and hashed with SHA-1. For example, name "ACME WIDGETS" with post code "2000" hashes
            // the text "ACME WIDGETS2000".
            var hash = new SHA1CryptoServiceProvider().ComputeHash(Encoding.Unicode.GetBytes(nameToHash + this.PostCode ?? string.Empty));
            // BitConverter renders the 20 hash bytes as uppercase hex pairs joined by dashes.
            // Dropping the dashes leaves a 40-character string such as "3F9A…".
            this.SearchHash =  BitConverter.ToString(hash).Replace("-", string.Empty);
        }

        /// <summary>
        /// Uppercases the name and deletes a fixed list of company-form words, so that spelling
        /// variants of one business reduce to the same text before hashing.
        /// </summary>
        private static string RemoveBusinessExtensions(string unpunctuatedName)
        {
            var builder = new StringBuilder(unpunctuatedName.ToUpper());

            // This is a plain suffix test on letters, not on a whole word. Any name ending in INC
            // therefore loses those three letters, whether or not a space comes before them.
            if (unpunctuatedName.ToUpper().EndsWith("INC"))
                builder.Remove(builder.Length - 3, 3);

            // Longer forms are replaced before their shorter parts: PROPRIETARY LIMITED before
            // LIMITED, and PTY LTD before LTD. Reversing that order would leave PROPRIETARY or PTY
            // behind. THE and AND are removed only when there is a space on both sides, so a
            // leading THE stays.
            builder.Replace(" THE ", "");
            builder.Replace(" AND ", "");
            builder.Replace("PROPRIETARY LIMITED", "");
            builder.Replace("INCORPORATED", "");
            builder.Replace("LIMITED", "");
            builder.Replace("PTY LTD", "");
            builder.Replace("LTD", "");
            builder.Replace(" PLC", "");

            // CORP is tested on the already-reduced text. For example, "ACME CORP PLC" loses "
            // PLC" to become "ACME CORP", then drops CORP, and the final trim gives "ACME".
            if (builder.ToString().EndsWith("CORP"))
                builder.Remove(builder.Length - 4, 4);

            // The removals can leave runs of spaces, so this loop keeps collapsing double spaces
            // until none remain. The closing Trim then removes leading and trailing spaces.
            while (builder.ToString().Contains("  "))
                builder.Replace("  ", " ");

            return builder.ToString().Trim();
        }

        /// <summary>
        /// Creates the row through the owner's persistence manager and links it to the owner
        /// account. It then gives the listed role flags and the primary-address marker explicit
        /// false values.
        /// </summary>
        internal static AccountAddress Create(Account ownerAccount)
        {
            var address = Create<AccountAddress>(ownerAccount.PersistenceManager);

            address.Account = ownerAccount;
            address.IsAirWaybill = false;
            address.IsCollection = false;
            address.IsConsignee = false;
            address.IsCustomer = false;
            address.IsDelivery = false;
            address.IsInvoice = false;
            address.IsShipper = false;
            address.IsWarehouse = false;
            address.IsPrimaryAddress = false;

            return address;
        }
        #endregion // Business Object methods
        
        #region ValidateThis methods

        /// <summary>
        /// Failures accumulate instead of stopping at the first one, so a caller sees every missing
        /// mandatory field at once.
        /// </summary>
        public override IEnumerable<IFailedValidationResult> ValidateThis()
        {
            var results = new List<IFailedValidationResult>();

            this.ValidateDescription(results);
            this.ValidateStreet1(results);
            this.ValidateCountry(results);

            return results;
        }

        public IEnumerable<IFailedValidationResult> ValidateAirlineAddress()
        {
            var results = new List<IFailedValidationResult>();

            // Street1, State, City and PostCode may contain only uppercase letters, digits,
            // spaces, hyphens and dots, with lengths of 1–35, 1–9, 1–17 and 1–9 respectively.
            // Street2 and Street3 must be empty. For example, "Main St." fails but "MAIN ST."
            // passes.
            this.ValidateLine(results, CYRETIX.Common.Utilities.GetMemberName<AccountAddress>(x => x.Street1), this.Street1, "^[A-Z0-9 \\-\\.]{1,35}$");
            this.ValidateStreet(results, CYRETIX.Common.Utilities.GetMemberName<AccountAddress>(x => x.Street2), this.Street2);
            this.ValidateStreet(results, CYRETIX.Common.Utilities.GetMemberName<AccountAddress>(x => x.Street3), this.Street3);
            this.ValidateLine(results, CYRETIX.Common.Utilities.GetMemberName<AccountAddress>(x => x.State), this.State, "^[A-Z0-9 \\-\\.]{1,9}$");
            this.ValidateLine(results, CYRETIX.Common.Utilities.GetMemberName<AccountAddress>(x => x.City), this.City, "^[A-Z0-9 \\-\\.]{1,17}$");
            this.ValidateLine(results, CYRETIX.Common.Utilities.GetMemberName<AccountAddress>(x => x.PostCode), this.PostCode, "^[A-Z0-9 \\-\\.]{1,9}$");

            return results;
        }

        /// <summary>
        /// Adds a failure when the value is non-empty. The rule name is the given property name
        /// followed by PopulatedErrorRule, so "Street2" yields Street2PopulatedErrorRule.
        /// </summary>
        void ValidateStreet(List<IFailedValidationResult> results, string propertyName, string valueToTest)
        {
            if (!string.IsNullOrEmpty(valueToTest))
            {
                results.Add(new FailedValidationResult()
                {
                    ErrorMessage = string.Format("{0} should not be populated", propertyName),
                    ErrorType = FailedValidationType.Error,
                    RuleName = string.Format("{0}PopulatedErrorRule", propertyName)
                });
            }
        }

        /// <summary>
        /// Adds a failure when RegexLibrary.TestValid rejects the value for the given pattern. The
        /// rule name is the property name followed by InvalidCharactersRule, so "City" yields
        /// CityInvalidCharactersRule.
        /// </summary>
        void ValidateLine(List<IFailedValidationResult> results, string propertyName, string valueToTest, string regularExpression)
        {
            if (!RegexLibrary.TestValid(regularExpression, valueToTest))
            {
                results.Add(new FailedValidationResult()
                {
                    ErrorMessage = string.Format("{0} has invalid characters", propertyName),
                    ErrorType = FailedValidationType.Error,
                    RuleName = string.Format("{0}InvalidCharactersRule", propertyName)
                });
            }
        }

        void ValidateDescription(List<IFailedValidationResult> results)
        {
            if (string.IsNullOrEmpty(this.Description))
            {
                results.Add(new FailedValidationResult()
                {
                    ErrorMessage = ClientResources.AccountAddressDescriptionMandatoryMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "AccountAddressDescriptionMandatory"
                });
            }
        }

        void ValidateStreet1(List<IFailedValidationResult> results)
        {
            if (string.IsNullOrEmpty(this.Street1))
            {
                results.Add(new FailedValidationResult()
                {
                    ErrorMessage = ClientResources.AccountAddressStreet1Mandatory,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "AccountAddressStreet1Mandatory"
                });
            }
        }

        /// <summary>
        /// Country is a reference to another business object, so it is tested with
        /// IsBusinessObjectNull rather than with a string check.
        /// </summary>
        void ValidateCountry(List<IFailedValidationResult> results)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(this.Country))
            {
                results.Add(new FailedValidationResult()
                {
                    ErrorMessage = ClientResources.AccountAddressCountryMandatoryMessage,
                    ErrorType = FailedValidationType.Error,
                    RuleName = "AccountAddressCountryMandatory"
                });
            }
        }

        #endregion
    }
}
