/*
 * Builds a Discrepancies object from a job header and either a SAD-style Declaration or a CDS
 * declaration, then decides whether it holds any differences. Job header parties are copied only
 * when present, so a missing consignor or consignee leaves that side null. For CDS declarations,
 * the declaration type chooses whether the importer or the consignee fills the declaration
 * consignee fields. The exporter always fills the consignor fields. HasDiscrepancies counts any
 * non-empty text field as a difference, so the Clear and CRM-account methods are the ways to
 * change what counts before that check is made.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation
{
    public class ValidationMapperBase
    {
        /// <summary>
        /// Maps a SAD-style declaration by reading SadHeader.ConsignorParty.Account and
        /// ConsigneeParty.Account directly, so a missing header, party or account there throws
        /// NullReferenceException. Only the job header side is null-guarded.
        /// </summary>
        public Discrepancies MapJobDeclarationDiscrepancies(JobHeader jobHeaderToMap, Declaration declarationToMap)
        {
            var discrepancies = new Discrepancies {

                #region Packages info
                JobHeaderPackages = jobHeaderToMap.Packages ?? 0,
                DeclarationTotalPackages = declarationToMap.TotalNumberOfPackages
                #endregion

                #region Job Header Info
            ,JobHeaderConsignorName = jobHeaderToMap.Consignor?.Account.Name,
            JobHeaderConsignorPrimaryAddressStreet1 = jobHeaderToMap.Consignor?.PrimaryAddress.Street1,
            JobCityStateConsignor = jobHeaderToMap.Consignor == null ? null : FormatValues(jobHeaderToMap.Consignor.PrimaryAddress.City, jobHeaderToMap.Consignor.PrimaryAddress.State),
            JobHeaderConsignorPrimaryAddressPostCode = jobHeaderToMap.Consignor?.PrimaryAddress.PostCode,
            JobHeaderConsigneeName = jobHeaderToMap.Consignee?.Account.Name,
            JobHeaderConsigneePrimaryAddressStreet1 = jobHeaderToMap.Consignee?.PrimaryAddress.Street1,
            JobCityStateConsignee = jobHeaderToMap.Consignee == null ? null : FormatValues(jobHeaderToMap.Consignee.PrimaryAddress.City, jobHeaderToMap.Consignee.PrimaryAddress.State),
            JobHeaderConsigneePrimaryAddressPostCode = jobHeaderToMap.Consignee?.PrimaryAddress.PostCode
                #endregion

                #region Declaration Info
            ,DeclarationConsignorPartyName = declarationToMap.SadHeader.ConsignorParty.Account.Name,
            DeclarationConsignorPrimaryAddressStreet1 = declarationToMap.SadHeader.ConsignorParty.Account.PrimaryAddress.Street1,
            DeclarationCityStateConsignor = FormatValues(declarationToMap.SadHeader.ConsignorParty.Account.PrimaryAddress.City, declarationToMap.SadHeader.ConsignorParty.Account.PrimaryAddress.State),
            DeclarationConsignorPrimaryAddressPostCode = declarationToMap.SadHeader.ConsignorParty.Account.PrimaryAddress.PostCode,
            DeclarationConsigneePartyName = declarationToMap.SadHeader.ConsigneeParty.Account.Name,
            DeclarationConsigneePrimaryAddressStreet1 = declarationToMap.SadHeader.ConsigneeParty.Account.PrimaryAddress.Street1,
            DeclarationCityStateConsignee = FormatValues(declarationToMap.SadHeader.ConsigneeParty.Account.PrimaryAddress.City, declarationToMap.SadHeader.ConsigneeParty.Account.PrimaryAddress.State),
            DeclarationConsigneePrimaryAddressPostCode = declarationToMap.SadHeader.ConsigneeParty.Account.PrimaryAddress.PostCode,
                #endregion

            };

            return discrepancies;
        }

        /// <summary>
        /// For CDS declarations each party is mapped only if present, so absent parties leave their
        /// fields null and they do not count as differences later.
        /// </summary>
        public Discrepancies MapJobDeclarationDiscrepancies(JobHeader jobHeaderToMap, ICdsDeclaration cdsDeclaration)
        {
            var discrepancies = new Discrepancies {

                #region Packages info
                JobHeaderPackages = jobHeaderToMap.Packages ?? 0,
                DeclarationTotalPackages = cdsDeclaration.TotalPackages.ToString()
                #endregion
            };

            if (jobHeaderToMap.Consignor != null)
            {
                MapJobHeaderConsignor(jobHeaderToMap, discrepancies);
            }

            if (jobHeaderToMap.Consignee != null)
            {
                MapJobHeaderConsignee(jobHeaderToMap, discrepancies);
            }

            // Import declarations take the consignee side from the importer. All other types take
            // it from the CDS consignee.
            if (CdsDeclarationTypeFunctions.IsDeclarationImportType(cdsDeclaration.InternalDeclarationType.Id))
            {
                MapImportDeclarationParties(cdsDeclaration, discrepancies);
            }
            else
            {
                MapExportDeclarationParties(cdsDeclaration, discrepancies);
            }

            return discrepancies;
        }

        /// <summary>
        /// Called only after the caller has checked that Consignee is not null. The Account and
        /// PrimaryAddress properties are still dereferenced without a check.
        /// </summary>
        private void MapJobHeaderConsignee(JobHeader jobHeaderToMap, Discrepancies discrepancies)
        {
            discrepancies.JobHeaderConsigneeName = jobHeaderToMap.Consignee.Account.Name;
            discrepancies.JobHeaderConsigneePrimaryAddressStreet1 = jobHeaderToMap.Consignee.PrimaryAddress.Street1;
            discrepancies.JobCityStateConsignee =
                FormatValues(jobHeaderToMap.Consignee.PrimaryAddress.City,
                    jobHeaderToMap.Consignee.PrimaryAddress.State);
            discrepancies.JobHeaderConsigneePrimaryAddressPostCode =
                jobHeaderToMap.Consignee.PrimaryAddress.PostCode;
        }

        private void MapJobHeaderConsignor(JobHeader jobHeaderToMap, Discrepancies discrepancies)
        {
           // The null-conditional operators here are redundant with the caller's check. If
           // Consignor were null, FormatValues would still return " " instead of null.
           discrepancies.JobHeaderConsignorName = jobHeaderToMap.Consignor?.Account.Name;
            discrepancies.JobHeaderConsignorPrimaryAddressStreet1 = jobHeaderToMap.Consignor?.PrimaryAddress.Street1;
            discrepancies.JobCityStateConsignor =
                FormatValues(jobHeaderToMap.Consignor?.PrimaryAddress.City,
                    jobHeaderToMap.Consignor?.PrimaryAddress.State);
            discrepancies.JobHeaderConsignorPrimaryAddressPostCode =
                jobHeaderToMap.Consignor?.PrimaryAddress.PostCode;
        }

        /// <summary>
        /// For exports, the declaration's consignee and exporter fill the consignee and consignor
        /// fields. Each party is skipped when null.
        /// </summary>
        private static void MapExportDeclarationParties(ICdsDeclaration cdsDeclaration, Discrepancies discrepancies)
        {
            if (cdsDeclaration.Consignee != null)
            {
                discrepancies.DeclarationConsigneePartyName = cdsDeclaration.Consignee.Name;
                discrepancies.DeclarationConsigneePrimaryAddressStreet1 = cdsDeclaration.Consignee.Street;
                // CDS parties provide only a city, so the declaration city/state field is not
                // passed through FormatValues and has no state part.
                discrepancies.DeclarationCityStateConsignee = cdsDeclaration.Consignee.City;
                discrepancies.DeclarationConsigneePrimaryAddressPostCode = cdsDeclaration.Consignee.PostCode;
            }

            if (cdsDeclaration.Exporter != null)
            {
                discrepancies.DeclarationConsignorPartyName = cdsDeclaration.Exporter.Name;
                discrepancies.DeclarationConsignorPrimaryAddressStreet1 = cdsDeclaration.Exporter.Street;
                discrepancies.DeclarationCityStateConsignor = cdsDeclaration.Exporter.City;
                discrepancies.DeclarationConsignorPrimaryAddressPostCode = cdsDeclaration.Exporter.PostCode;
            }
        }

        /// <summary>
        /// Overwrites the declaration-side consignor fields with a CRM account lookup, replacing
        /// whatever the declaration mapping set. A null account leaves the existing values as they
        /// are.
        /// </summary>
        public void MapConsignorFromCrmAccount(IAccountLookup account,Discrepancies discrepancies)
        {
            if (account != null)
            {
                discrepancies.DeclarationConsignorPartyName = account.Name;
                discrepancies.DeclarationConsignorPrimaryAddressStreet1 = account.Street;
                discrepancies.DeclarationCityStateConsignor = account.City;
                discrepancies.DeclarationConsignorPrimaryAddressPostCode = account.PostCode;
            }
        }

        /// <summary>
        /// Same as the consignor version, but it writes the declaration-side consignee fields.
        /// </summary>
        public void MapConsigneeFromCrmAccount(IAccountLookup account, Discrepancies discrepancies)
        {
            if (account != null)
            {
                discrepancies.DeclarationConsigneePartyName = account.Name;
                discrepancies.DeclarationConsigneePrimaryAddressStreet1 = account.Street;
                discrepancies.DeclarationCityStateConsignee = account.City;
                discrepancies.DeclarationConsigneePrimaryAddressPostCode = account.PostCode;
            }
        }

        /// <summary>
        /// Nulling all four job header consignor fields removes them from
        /// JobHeaderHasDiscrepancies. The declaration side is untouched, so it can still report a
        /// difference.
        /// </summary>
        public void ClearJobHeaderConsignorDiscrepancies(Discrepancies discrepancies)
        {
            #region Job Header Info
            discrepancies.JobHeaderConsignorName = null;
            discrepancies.JobHeaderConsignorPrimaryAddressStreet1 = null;
            discrepancies.JobCityStateConsignor = null;
            discrepancies.JobHeaderConsignorPrimaryAddressPostCode =null;
            #endregion
        }

        public void ClearJobHeaderConsigneeDiscrepancies(Discrepancies discrepancies)
        {
            #region Job Header Info
            discrepancies.JobHeaderConsigneeName = null;
            discrepancies.JobHeaderConsigneePrimaryAddressStreet1 = null;
            discrepancies.JobCityStateConsignee = null;
            discrepancies.JobHeaderConsigneePrimaryAddressPostCode = null;
            #endregion
        }

        /// <summary>
        /// For imports, the importer is treated as the consignee and the exporter as the consignor.
        /// Each party is skipped when null.
        /// </summary>
        private static void MapImportDeclarationParties(ICdsDeclaration cdsDeclaration, Discrepancies discrepancies)
        {
            if (cdsDeclaration.Importer != null)
            {
                discrepancies.DeclarationConsigneePartyName = cdsDeclaration.Importer.Name;
                discrepancies.DeclarationConsigneePrimaryAddressStreet1 = cdsDeclaration.Importer.Street;
                discrepancies.DeclarationCityStateConsignee = cdsDeclaration.Importer.City;
                discrepancies.DeclarationConsigneePrimaryAddressPostCode = cdsDeclaration.Importer.PostCode;
            }

            if (cdsDeclaration.Exporter != null)
            {
                discrepancies.DeclarationConsignorPartyName = cdsDeclaration.Exporter.Name;
                discrepancies.DeclarationConsignorPrimaryAddressStreet1 = cdsDeclaration.Exporter.Street;
                discrepancies.DeclarationCityStateConsignor = cdsDeclaration.Exporter.City;
                discrepancies.DeclarationConsignorPrimaryAddressPostCode = cdsDeclaration.Exporter.PostCode;
            }
        }

        /// <summary>
        /// Joins two parts and adds ", " only when both are non-empty. A space is always written
        /// before value2.
        /// </summary>
        private string FormatValues(string value1, string value2)
        {
            // Trace: ("Leeds", null) gives "Leeds " and (null, null) gives " ", so results can
            // carry stray whitespace that later checks may need to trim.
            return $"{value1}{(value1?.Length > 0 && value2?.Length > 0 ? ", " : string.Empty)} {value2}";
        }

        /// <summary>
        /// True when any job header field is non-empty, any declaration field is non-empty, or the
        /// package counts differ. The three checks run in that order and stop at the first true.
        /// </summary>
        public bool HasDiscrepancies(Discrepancies discrepancies)
        {
            if (JobHeaderHasDiscrepancies(discrepancies) || DeclarationHasDiscrepancies(discrepancies) ||
                PackagesHasDiscrepancies(discrepancies))
            {
                return true;
            }

            return false;
        }

        private bool JobHeaderHasDiscrepancies(Discrepancies discrepancies)
        {
            // True if any of the eight job header strings is non-empty. Only the consignee
            // city/state is trimmed first, so a " " there counts as empty while a " " consignor
            // city/state counts as a difference.
            return !(string.IsNullOrEmpty(discrepancies.JobHeaderConsignorName) &&
                     string.IsNullOrEmpty(discrepancies.JobHeaderConsignorPrimaryAddressStreet1)
                     && string.IsNullOrEmpty(discrepancies.JobCityStateConsignor) &&
                     string.IsNullOrEmpty(discrepancies.JobHeaderConsignorPrimaryAddressPostCode) &&
                     string.IsNullOrEmpty(discrepancies.JobHeaderConsigneeName) &&
                     string.IsNullOrEmpty(discrepancies.JobHeaderConsigneePrimaryAddressStreet1) &&
                     string.IsNullOrEmpty(discrepancies.JobCityStateConsignee?.Trim()) &&
                     string.IsNullOrEmpty(discrepancies.JobHeaderConsigneePrimaryAddressPostCode));
        }

        private bool DeclarationHasDiscrepancies(Discrepancies discrepancies)
        {
            // The same rule as the job header check, applied to the declaration fields. Only the
            // consignee city/state is trimmed.
            return !(string.IsNullOrEmpty(discrepancies.DeclarationConsignorPartyName) &&
                     string.IsNullOrEmpty(discrepancies.DeclarationConsignorPrimaryAddressStreet1) &&
                     string.IsNullOrEmpty(discrepancies.DeclarationCityStateConsignor) &&
                     string.IsNullOrEmpty(discrepancies.DeclarationConsignorPrimaryAddressPostCode) &&
                     string.IsNullOrEmpty(discrepancies.DeclarationConsigneePartyName) &&
                     string.IsNullOrEmpty(discrepancies.DeclarationConsigneePrimaryAddressStreet1) &&
                     string.IsNullOrEmpty(discrepancies.DeclarationCityStateConsignee?.Trim()) &&
                     string.IsNullOrEmpty(discrepancies.DeclarationConsigneePrimaryAddressPostCode));
        }

        /// <summary>
        /// A zero job header count never counts as a difference, whatever the declaration says.
        /// </summary>
        private bool PackagesHasDiscrepancies(Discrepancies discrepancies)
        {
            // The comparison is between strings: 3 against "3" matches, but 3 against "03" or
            // against null reports a difference.
            return (discrepancies.JobHeaderPackages != 0 &&
                    discrepancies.JobHeaderPackages.ToString() != discrepancies.DeclarationTotalPackages);
        }
    }
}
