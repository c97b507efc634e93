/*
 * Wraps an NCTS profile guarantee in editable string properties and writes edits back to it.
 * GetGuaranteeViewObjects wraps each guarantee of a profile through the guarantee constructor,
 * which keeps that guarantee in ManagedGuarantee. UpdateManagedGuarantee later copies the
 * properties back into the same guarantee. The EC flag travels as the text Yes or No.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CYRETIX.Sequoia.SecurityObjectModel;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.NctsProfiles
{
    public class NctsProfileGuaranteeViewObject
    {
        /// <summary>
        /// Stays null until NonEcValidityLimitation is assigned, which the three-argument
        /// constructor never does.
        /// </summary>
        private string m_NonEcValidityLimitation;

        #region Properties

        public string GuaranteeType { get; set;}
        public string ReferenceNumber { get; set;}
        public string AccessCode { get; set;}
        public string EcValidatity { get; set; }
        public string NonEcValidityLimitation
        {
            get { return m_NonEcValidityLimitation; }
            set
            {
                // Null is stored as an empty string.
                if (value == null)
                {
                    value = String.Empty;
                }

                string valueAsString = value;
                int valueLength = valueAsString.Length;

                // Each pass drops at most one trailing comma and then at most one trailing space,
                // and there are as many passes as the input has characters. For example, "A, B, "
                // loses the space and then the comma, giving "A, B"; commas and spaces inside the
                // text stay.
                for (int i = 0; i < valueLength; i++)
                {
                    if (valueAsString.Length == 0)
                    {
                        break;
                    }

                    if (valueAsString.LastIndexOf(@",") == (valueAsString.Length - 1))
                    {
                        valueAsString = valueAsString.Substring(0, valueAsString.Length - 1);
                    }

                    if (valueAsString.LastIndexOf(@" ") == (valueAsString.Length - 1))
                    {
                        valueAsString = valueAsString.Substring(0, valueAsString.Length - 1);
                    }
                }

                m_NonEcValidityLimitation = valueAsString;
            }
        }
        public NctsProfileGuarantee ManagedGuarantee { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves ManagedGuarantee unset, so UpdateManagedGuarantee needs a guarantee assigned to
        /// it first.
        /// </summary>
        public NctsProfileGuaranteeViewObject(string type, string referenceNumber, string accessCode)
        {
            GuaranteeType = type;
            ReferenceNumber = referenceNumber;
            AccessCode = accessCode;
        }

        public NctsProfileGuaranteeViewObject(NctsProfileGuarantee profileGuarantee)
        {
            ManagedGuarantee = profileGuarantee;
            GuaranteeType = profileGuarantee.GuaranteeType;
            ReferenceNumber = profileGuarantee.GuaranteeReferenceNumber;
            AccessCode = profileGuarantee.GuaranteeReferenceAccessCode;
            // Only a flag that is set and true shows Yes; an unset flag shows No, so a later
            // write-back stores it as false.
            EcValidatity = profileGuarantee.IsGuaranteeValidityLimitationEc.HasValue && profileGuarantee.IsGuaranteeValidityLimitationEc.Value
                               ? @"Yes"
                               : @"No";
            NonEcValidityLimitation = profileGuarantee.GuaranteeValidityLimitationNonEc;
        }

        #endregion

        #region Internal Methods

        internal void UpdateManagedGuarantee()
        {
            ManagedGuarantee.GuaranteeType = GuaranteeType;
            ManagedGuarantee.GuaranteeReferenceNumber = ReferenceNumber;
            ManagedGuarantee.GuaranteeReferenceAccessCode = AccessCode;
            // The comparison ignores case, so Yes or YES gives true and any other text gives
            // false.
            ManagedGuarantee.IsGuaranteeValidityLimitationEc = EcValidatity.ToLower(CultureInfo.InvariantCulture) == "yes";
            // Covers a wrapper whose limitation was never assigned, since the backing field is
            // then still null.
            ManagedGuarantee.GuaranteeValidityLimitationNonEc = NonEcValidityLimitation ?? String.Empty;
        }

        #endregion

        #region Public Static Methods

        public static IList<NctsProfileGuaranteeViewObject> GetGuaranteeViewObjects(NctsProfile nctsProfile)
        {
            // Select keeps the profile's guarantee order, and each wrapper is bound to its own
            // guarantee.
            return nctsProfile.NctsProfileGuarantees.Select(guarantee => new NctsProfileGuaranteeViewObject(guarantee)).ToList();
        }

        #endregion
    }
}
