/*
 * Keeps a SHA-1 search hash in step with the office's name and post code, stamps audit fields, and
 * reports missing mandatory fields. Setting Name or PostCode first writes the base column and then
 * rebuilds SearchHash from the stripped, upper-cased name followed by the current PostCode. Create
 * stamps the creation fields, and BeforeSave stamps the modification fields on rows already
 * changed. ValidateThis yields one Error result for each empty mandatory field, and its overload
 * filters those results by type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable()]
    public sealed class QuasalixSupervisingOffice : QuasalixSupervisingOfficeDataRow
    {
        #region Constructors

        /// <summary>
        /// Private default Constructor required to support deserialization 
        /// </summary>
        private QuasalixSupervisingOffice()
            : this(null)
        {
        }

        /// <summary>
        /// Standard Constructor 
        /// Intended for programmatic use to create a new BO.
        /// </summary>
        /// <param name="pRowBuilder">Datarow builder object.</param>
        public QuasalixSupervisingOffice(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        #endregion

        #region Properties

        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
                // Keeps only ASCII letters, digits and spaces, so "Smith & Sons, Ltd." becomes
                // "Smith  Sons Ltd" (the double space is collapsed later). A null name still
                // produces a hash, built from the post code alone.
                var unpunctuatedName = value == null ? string.Empty : Regex.Replace(value.Trim(), @"[^A-Za-z0-9 ]+", "");
                SetSearchHash(unpunctuatedName);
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
                // The base value must be stored before the hash is rebuilt, because SetSearchHash
                // reads the PostCode property rather than taking it as a parameter.
                base.PostCode = value;
                var companyname = Name == null ? string.Empty : Regex.Replace(Name.Trim(), @"[^A-Za-z0-9 ]+", "");
                SetSearchHash(companyname);                
            }
        }

        public QuasalixSupervisingOffice Self
        {
            get { return this; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The generic factory builds the row, and the creation stamps use the local clock and the
        /// user ID reported by the office's own PersistenceManager.
        /// </summary>
        public static QuasalixSupervisingOffice Create(FensaFen.Persistence.PersistenceManager persistenceManager)
        {
            var office = CYRETIXBusinessObject.Create<QuasalixSupervisingOffice>(persistenceManager);

            office.CreatedOn = DateTime.Now;
            office.CreatedBy = office.PersistenceManager.GetLoggedInUserId();

            return office;
        }

        #endregion

        #region Private Methods

        private void SetSearchHash(string unpunctuatedName)
        {
            var cleansedName = RemoveBusinessExtensions(unpunctuatedName.Trim());
            var unicodeEncoder = new UnicodeEncoding();
            // Hashes the UTF-16 bytes of the cleansed name joined directly to the post code with
            // no separator. The post code is not upper-cased or trimmed, so "SMITH SONS" with
            // "2000" hashes "SMITH SONS2000".
            var toBeHashed = unicodeEncoder.GetBytes(cleansedName + (string.IsNullOrEmpty(PostCode) ? string.Empty : PostCode));
            var hasher = new SHA1CryptoServiceProvider();
            var hash = hasher.ComputeHash(toBeHashed);
            // BitConverter gives dash-separated byte pairs, so removing the dashes leaves 40
            // upper-case hex characters for the 20-byte SHA-1 digest.
            SearchHash = BitConverter.ToString(hash).Replace("-", string.Empty);
        }

        /// <summary>
        /// Worked example: "Smith  Sons Ltd" becomes "SMITH  SONS LTD", then "SMITH  SONS " once
        /// LTD is removed, then "SMITH SONS" after the spaces are collapsed and trimmed.
        /// </summary>
        private string RemoveBusinessExtensions(string unpunctuatedName)
        {
            var workingString = new StringBuilder(unpunctuatedName.ToUpper());

            //Remove Inc at the end of the name
            if (unpunctuatedName.ToUpper().EndsWith("INC"))
                workingString.Remove(workingString.Length - 3, 3);

            // Remove The at the start of the name
            if (unpunctuatedName.StartsWith("THE "))
                workingString.Remove(0, 4);

            // Remove The at ... The... etc
            workingString.Replace(" THE ", "");
            // Remove and from the name as self addreesses typically just put 'n'
            workingString.Replace(" AND ", " ");
            // The longer phrases must be removed before their shorter parts. If LIMITED or LTD
            // went first, "PROPRIETARY " or "PTY " would be left behind.
            workingString.Replace("PROPRIETARY LIMITED", "");
            workingString.Replace("INCORPORATED", "");
            workingString.Replace("LIMITED", "");
            workingString.Replace("PTY LTD", "");
            workingString.Replace("LTD", "");
            workingString.Replace(" PLC", "");

            // This runs after the other removals, on upper-cased text, so only a trailing CORP is
            // cut and CORP elsewhere in the name stays.
            if (workingString.ToString().EndsWith("CORP"))
                workingString.Remove(workingString.Length - 4, 4);

            // A single Replace pass halves each run of spaces without removing it: four spaces
            // become two. The loop repeats until no double space is left.
            do
            {
                workingString.Replace("  ", " ");
            } while (workingString.ToString().Contains("  ") == true);

            // Removals at either end can leave a leading or trailing space, which this final trim
            // drops before hashing.
            return workingString.ToString().Trim();
        }

        #endregion Private Methods

        #region Business Object Overrides

        /// <summary>
        /// BeforeSave override so that we can set values to DBNull as required.
        /// </summary>
        public override void BeforeSave()
        {
            // Added rows are skipped, so the first save of a new office leaves ModifiedOn and
            // ModifiedBy unset.
            if (RowState == System.Data.DataRowState.Modified)
            {
                ModifiedOn = DateTime.Now;
                ModifiedBy = PersistenceManager.GetLoggedInUserId();
            }
        }

        public override string ToString()
        {
            // Returns an empty string for a null entity or an empty name, even when City has a
            // value. Otherwise the result looks like "Acme, Sydney".
            if (this.IsNullEntity == true)
                return string.Empty;

            if (string.IsNullOrEmpty(Name))
                return string.Empty;

            return string.Format("{0}, {1}", Name, City);
        }

        #endregion
        #region Interface Implementation

        /// <summary>
        /// Each helper returns null when its field is present. Because this is a lazy iterator, the
        /// checks run only as the caller enumerates, in the order name, street, city, post code,
        /// country. A completely blank office yields five results.
        /// </summary>
        public override IEnumerable<IFailedValidationResult> ValidateThis()
        {
            var mandatoryNameCheck = ValidateName();
            if (mandatoryNameCheck != null)
                yield return mandatoryNameCheck;
            var mandatoryStreetCheck = ValidateStreet();
            if (mandatoryStreetCheck != null)
                yield return mandatoryStreetCheck;
            var mandatoryCityCheck = ValidateCity();
            if (mandatoryCityCheck != null)
                yield return mandatoryCityCheck;
            var mandatoryPostCodeCheck = ValidatePostCode();
            if (mandatoryPostCodeCheck != null)
                yield return mandatoryPostCodeCheck;
            var mandatoryCountryCheck = ValidateCountry();
            if (mandatoryCountryCheck != null)
                yield return mandatoryCountryCheck;
        }

        /// <summary>
        /// All five checks report FailedValidationType.Error, so asking for any other type returns
        /// an empty sequence.
        /// </summary>
        public override IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType)
        {
            return ValidateThis().Where(x => x.ErrorType == validationType);
        }

        #endregion Interface Implementation

        private IFailedValidationResult ValidateName()
        {
            if (!string.IsNullOrEmpty(Name))
                return null;
            return new FailedValidationResult
            {
                ErrorType = FailedValidationType.Error,
                ErrorMessage = Resources.QuasalixSupervisingOfficeMandatoryNameRuleErrorMessage,
                RuleName = "MandatoryNameValidationRule"
            };
        }

        private IFailedValidationResult ValidateStreet()
        {
            if (!string.IsNullOrEmpty(this.Street))
                return null;
            return new FailedValidationResult
            {
                ErrorType = FailedValidationType.Error,
                ErrorMessage = Resources.QuasalixSupervisingOfficeMandatoryStreetRuleErrorMessage,
                RuleName = "MandatoryStreetValidationRule"
            };
        }

        private IFailedValidationResult ValidateCity()
        {
            if (!string.IsNullOrEmpty(this.City))
                return null;
            return new FailedValidationResult
            {
                ErrorType = FailedValidationType.Error,
                ErrorMessage = Resources.QuasalixSupervisingOfficeMandatoryCityRuleErrorMessage,
                RuleName = "MandatoryCityValidationRule"
            };
        }

        private IFailedValidationResult ValidatePostCode()
        {
            if (!string.IsNullOrEmpty(this.PostCode))
                return null;
            return new FailedValidationResult
            {
                ErrorType = FailedValidationType.Error,
                ErrorMessage = Resources.QuasalixSupervisingOfficeMandatoryPostCodeRuleErrorMessage,
                RuleName = "MandatoryPostCodeValidationRule"
            };
        }

        private IFailedValidationResult ValidateCountry()
        {
            // Country is a related business object, so it is treated as missing when
            // BusinessObjectFunctions.IsBusinessObjectNull reports it null, instead of being
            // compared as a string.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(this.Country))
                return null;
            return new FailedValidationResult
            {
                ErrorType = FailedValidationType.Error,
                ErrorMessage = Resources.QuasalixSupervisingOfficeMandatoryCountryRuleErrorMessage,
                RuleName = "MandatoryCountryValidationRule"
            };
        }
    }
}
