/*
 * Copies defaults from an NCTS profile onto a declaration. It sets the declarant identity, header
 * fields, the departure customs office and procedure-specific values, then the guarantees with
 * their references and country limitations, and finally the principal party from an account found
 * by short code. Build is the entry point and calls PopulateHeaderFromProfile, which fills
 * procedure values and then guarantees. Profile guarantees are grouped by type, and each type
 * becomes one declaration guarantee. Lookups use the persistence manager of the object being
 * filled, and a guarantee type, country or account that is not found is skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    /// <summary>
    /// The class is responsible for building declaration from profile.
    /// </summary>
    public class NctsDeclarationBuildFromProfile
    {
        #region Public methods

        /// <summary>
        /// Builds the specified declarationToBuild.
        /// </summary>
        /// <param name="declarationToBuild">The declaration to build.</param>
        /// <param name="profileToBuildFrom">The profile to build from.</param>
        public void Build(NctsDeclaration declarationToBuild, NctsProfile profileToBuildFrom)
        {
            // If either argument is null, the method returns without touching anything.
            if (BusinessObjectFunctions.IsBusinessObjectNull(declarationToBuild) || BusinessObjectFunctions.IsBusinessObjectNull(profileToBuildFrom))
            {
                return;
            }

            var declaration = declarationToBuild.NctsDeclarationHeader;
            // Without a header nothing is written, not even the declarant identity on the next
            // line.
            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration))
            {
                return;
            }

            declarationToBuild.DeclarantTradersIdentity = profileToBuildFrom.SenderTin;
            // The header is filled before the principal check, so header fields and guarantees are
            // set even when the profile names no default principal.
            PopulateHeaderFromProfile(declarationToBuild.NctsDeclarationHeader, profileToBuildFrom);

            // An empty short code leaves the principal party as it was.
            if (string.IsNullOrEmpty(profileToBuildFrom.DefaultPrincipleShortCode))
            {
                return;
            }

            var query = RdbQueryLibrary.GetAccountByShortCode(profileToBuildFrom.DefaultPrincipleShortCode);
            // If no account matches the short code, the principal party stays unchanged rather
            // than being cleared.
            var account = declarationToBuild.PersistenceManager.GetEntity<Account>(query);
            if (!BusinessObjectFunctions.IsBusinessObjectNull(account))
            {
                NctsPartyBuilder.BuildParty(declaration.PrincipalParty, account);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Populates the header from profile.
        /// </summary>
        /// <param name="nctsDeclarationHeader">The NCTS declaration header.</param>
        /// <param name="profileToBuildFrom">The profile to build from.</param>
        private void PopulateHeaderFromProfile(NctsDeclarationHeader nctsDeclarationHeader, NctsProfile profileToBuildFrom)
        {
            if (!string.IsNullOrEmpty(profileToBuildFrom.CustomsOfficeCode))
            {
                // An empty office code keeps the existing departure office; otherwise the lookup
                // result is assigned as returned.
                nctsDeclarationHeader.DepartureEuCustomsOffice = nctsDeclarationHeader.PersistenceManager.GetEntity<EuCustomsOffice>(EuCustomsOfficeQueries.GetEuCustomsOfficeByOfficeReference(profileToBuildFrom.CustomsOfficeCode));
            }

            // These three values are copied whether or not they are empty, so blank profile values
            // replace whatever the header held.
            nctsDeclarationHeader.RepresentativeName = profileToBuildFrom.RepresentativeName;
            nctsDeclarationHeader.RepresentativeCapacity = profileToBuildFrom.RepresentativeCapacity;
            nctsDeclarationHeader.DeclarationPlace = profileToBuildFrom.DeclarationPlace;

            PopulateProcedureSpecificValues(nctsDeclarationHeader, profileToBuildFrom);
            PopulateGuarantees(nctsDeclarationHeader, profileToBuildFrom.NctsProfileGuarantees);
        }

        private void PopulateProcedureSpecificValues(NctsDeclarationHeader nctsDeclarationHeader, NctsProfile profileToBuildFrom)
        {
            // The header's procedure type is compared with the Normal and Simplified rows from the
            // same persistence manager; any other procedure type receives none of these fields.
            if (nctsDeclarationHeader.ProcedureType == ProcedureTypeDataRow.Normal(nctsDeclarationHeader.PersistenceManager))
            {
                nctsDeclarationHeader.AgreedLocationOfGoods = profileToBuildFrom.AgreedLocationOfGoods;
                nctsDeclarationHeader.AgreedLocationOfGoodsCode = profileToBuildFrom.AgreedLocationOfGoodsCode;
                nctsDeclarationHeader.CustomsSubPlace = profileToBuildFrom.CustomsSubPlace;
            }
            else if (nctsDeclarationHeader.ProcedureType == ProcedureTypeDataRow.Simplified(nctsDeclarationHeader.PersistenceManager))
            {
                // The limit is the current local time plus ResultsDays, keeping the time of day: a
                // build at 10:00 on the 3rd with ResultsDays of 8 gives the 11th at 10:00.
                nctsDeclarationHeader.ControlDateLimit = DateTime.Now.AddDays(profileToBuildFrom.ResultsDays);
                nctsDeclarationHeader.AuthorisedLocationOfGoodsCode = profileToBuildFrom.AuthorisedGoodsLocationCode;
            }
        }

        #endregion

        #region Guarantees

        private void PopulateGuarantees(NctsDeclarationHeader nctsDeclarationHeader, IList<NctsProfileGuarantee> nctsProfileGuarantees)
        {
            // An empty guarantee list adds nothing to the header.
            if (nctsProfileGuarantees.Count == 0)
            {
                return;
            }

            // Grouping collapses rows by type: rows of types A, A and B produce two groups, and
            // the A group carries two references.
            var groupedGuarantees = nctsProfileGuarantees.GroupBy(x => x.GuaranteeType).ToArray();

            foreach (var groupedProfileGuarantees in groupedGuarantees)
            {
                var guaranteeType = groupedProfileGuarantees.Key;
                var profileGuarantees = groupedProfileGuarantees.ToList();

                AddGuarantees(nctsDeclarationHeader, guaranteeType, profileGuarantees);
            }
        }

        /// <summary>
        /// Adds the guarantees.
        /// </summary>
        /// <param name="nctsDeclarationHeader">The NCTS declaration header.</param>
        /// <param name="guaranteeType">Type of the guarantee.</param>
        /// <param name="profileGuarantees">The profile guarantees.</param>
        private void AddGuarantees(NctsDeclarationHeader nctsDeclarationHeader, string guaranteeType, IEnumerable<NctsProfileGuarantee> profileGuarantees)
        {
            // If the type code matches no guarantee type, the whole group is dropped and no
            // guarantee is added for it.
            var nctsGuaranteeType = nctsDeclarationHeader.PersistenceManager.GetEntity<NctsGuaranteeType>(NctsGuaranteeTypeQueries.NctsGuaranteeTypeLookupQueryByType(guaranteeType));
            if (BusinessObjectFunctions.IsBusinessObjectNull(nctsGuaranteeType))
            {
                return;
            }

            // Exactly one guarantee is created per type, and each profile row in the group becomes
            // one of its references.
            var guarantee = nctsDeclarationHeader.AddGuarantee();
            guarantee.NctsGuaranteeType = nctsGuaranteeType;

            foreach (var profileGuarantee in profileGuarantees)
            {
                var guaranteeReference = guarantee.AddGuaranteeReference();

                guaranteeReference.ReferenceNumber = profileGuarantee.GuaranteeReferenceNumber;
                guaranteeReference.AccessCode = profileGuarantee.GuaranteeReferenceAccessCode;
                guaranteeReference.IsNotValidForEc = profileGuarantee.IsGuaranteeValidityLimitationEc;

                if (!string.IsNullOrEmpty(profileGuarantee.GuaranteeValidityLimitationNonEc))
                {
                    // The comma list is split with empty entries removed, so "DE,,FR," yields DE
                    // and FR; surrounding spaces are not trimmed and reach the lookup unchanged.
                    var result = profileGuarantee.GuaranteeValidityLimitationNonEc.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    AddGuaranteeValidityLimitations(guaranteeReference, result);
                }
            }
        }

        private void AddGuaranteeValidityLimitations(GuaranteeReference reference, IEnumerable<string> validityLimitationCountries)
        {
            foreach (var limitationCountry in validityLimitationCountries)
            {
                // Each code is looked up as an ISO country code. Unknown codes are skipped, and a
                // code listed twice adds two limitations for the same country.
                var country = reference.PersistenceManager.GetEntity<Country>(CountryQueries.GetCountryByIsoCode(limitationCountry));
                if (!BusinessObjectFunctions.IsBusinessObjectNull(country))
                {
                    var limitation = reference.AddNewLimitation();
                    limitation.Country = country;
                }
            }
        }
        #endregion
    }
}
