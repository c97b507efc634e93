/*
 * Decides whether a job header may be linked to a declaration by comparing its consignor,
 * consignee and package count with the declaration's, and asks the user in a modal dialog when
 * they differ. The legacy and CDS overloads both return true at once when nothing differs.
 * Otherwise they fill the view, bold the differing sections and return true only when the dialog
 * closes with OK. The CDS overload also looks up an active account by EORI for parties that carry
 * only an identification number, and shows the dialog only if discrepancies remain afterwards. The
 * comparison helpers take both declaration kinds as optional arguments, and a null argument
 * switches that side's checks off.
 */
using System;
using System.Linq;
using System.Reflection;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client.CdsService;
using FensaFen.Common.EntityModel;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation
{
    /// <summary>
    /// The presenter itself is passed to ModalDialogService.ShowDialog. That service reaches the
    /// injected view through View and reads GetDialogOutput, which here is always null.
    /// </summary>
    public class JobDeclarationLinkValidationPresenter : ValidationMapperBase, IJobDeclarationLinkValidationPresenter, IModalDialogPresenter
    {
        #region Fields and Properties

        private readonly IJobDeclarationLinkValidationView m_JobDeclarationLinkValidationView;
        /// <summary>
        /// Used only by FetchCrmAccount to resolve a CDS party's EORI to an account.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        public object View
        {
            get { return m_JobDeclarationLinkValidationView; }
        }

        public IRegionManager RegionManager { get; set; }

        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public IModalDialogService ModalDialogService { get; private set; }

        #endregion

        #region Constructors

        public JobDeclarationLinkValidationPresenter(IModalDialogService modalDialogService, ISequoiaEntityLookupService lookupService, IJobDeclarationLinkValidationView jobDeclarationLinkValidationView)
        {
            ModalDialogService = modalDialogService;
            m_LookupService = lookupService;
            m_JobDeclarationLinkValidationView = jobDeclarationLinkValidationView;
        }

        #endregion

        #region Methods

        public bool ValidateJobDeclarationLink(JobHeader jobHeader, Declaration declaration)
        {
            // Both arguments are checked up front because the difference helpers dereference
            // jobHeader and the declaration's SadHeader chain without further guards.
            Check.ArgumentNotNull(jobHeader, MethodBase.GetCurrentMethod().GetParameters()[0].Name);
            Check.ArgumentNotNull(declaration, MethodBase.GetCurrentMethod().GetParameters()[1].Name);

            if (!HasDifferences(jobHeader, declaration))
            {
                return true;
            }
            // In this overload the mapped result goes to the view before any bolding, and nothing
            // is removed from it, so every mapped discrepancy reaches the dialog.
            var validationResult = MapJobDeclarationDiscrepancies(jobHeader, declaration);
            m_JobDeclarationLinkValidationView.SetValidationEntities(validationResult);

            if (ConsignorHasDifferences(jobHeader, declaration))
            {
                m_JobDeclarationLinkValidationView.SetControlBold(DiscrepancyType.Consignor);
            }
            if (ConsigneeHasDifferences(jobHeader, declaration))
            {
                m_JobDeclarationLinkValidationView.SetControlBold(DiscrepancyType.Consignee);
            }
            if (PiecesHasDifferences(jobHeader, declaration))
            {
                m_JobDeclarationLinkValidationView.SetControlBold(DiscrepancyType.Pieces);
            }
            object dialogResult;
            // The dialog blocks until closed. Any result other than OK, including cancel, rejects
            // the link.
            var result = ModalDialogService.ShowDialog(this, out dialogResult);
            return result == MessageDialogResult.OK;
        }

        public bool ValidateJobDeclarationLink(JobHeader jobHeader, ICdsDeclaration cdsDeclaration)
        {
            // Declarations of the type with this fixed id skip every comparison and are accepted
            // unchecked. The lookup reads InternalDeclarationType.Id, so cdsDeclaration must be
            // non-null here.
            if (cdsDeclaration.InternalDeclarationType.Id == Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20"))
            {
                return true;
            }

            // Passing null for the legacy declaration leaves only the CDS branches of the helpers
            // active.
            if (!HasDifferences(jobHeader, null, cdsDeclaration))
            {
                return true;
            }

            // Unlike the legacy overload, the result is not handed to the view yet, because the
            // EORI lookups below may still change it.
            var validationResult = MapJobDeclarationDiscrepancies(jobHeader, cdsDeclaration);

            if (ConsignorHasDifferences(jobHeader, null, cdsDeclaration))
            {
                m_JobDeclarationLinkValidationView.SetControlBold(DiscrepancyType.Consignor);
            }
            // This runs even if the consignor was already bolded above. A party with only an EORI
            // is resolved through the account lookup instead of being reported as a plain
            // mismatch.
            if (ConsignorEoriDoesNotMatch(jobHeader, cdsDeclaration))
            {
                // Exporter is known to be non-null here, because ConsignorEoriDoesNotMatch returns
                // false when it is missing.
                var crmAccount = FetchCrmAccount(cdsDeclaration.Exporter.IdentificationNumber);
                if (crmAccount != null)
                {
                    MapConsignorFromCrmAccount(crmAccount, validationResult);
                    m_JobDeclarationLinkValidationView.SetControlBold(DiscrepancyType.Consignor);
                }
                else
                {
                    // No active account matched the EORI, so the consignor discrepancies are taken
                    // out of the result rather than shown.
                    ClearJobHeaderConsignorDiscrepancies(validationResult);
                }
            }

            if (ConsigneeHasDifferences(jobHeader, null, cdsDeclaration))
            {
                m_JobDeclarationLinkValidationView.SetControlBold(DiscrepancyType.Consignee);
            }
            if (cdsDeclaration != null && ConsigneeEoriDoesNotMatch(jobHeader, cdsDeclaration))
            {
                // For import declarations the party compared with the job's consignee is the
                // Importer; for all other types it is the Consignee. This mirrors
                // ConsigneeEoriDoesNotMatch, so the EORI looked up is the same one that was
                // tested.
                var isImport = CdsDeclarationTypeFunctions.IsDeclarationImportType(cdsDeclaration.InternalDeclarationType.Id);
                var crmAccount = FetchCrmAccount(isImport ? cdsDeclaration.Importer.IdentificationNumber : cdsDeclaration.Consignee.IdentificationNumber);
                if (crmAccount != null)
                {
                    MapConsigneeFromCrmAccount(crmAccount, validationResult);
                    m_JobDeclarationLinkValidationView.SetControlBold(DiscrepancyType.Consignee);
                }
                else
                {
                    ClearJobHeaderConsigneeDiscrepancies(validationResult);
                }
            }
            if (PiecesHasDifferences(jobHeader, null, cdsDeclaration))
            {
                m_JobDeclarationLinkValidationView.SetControlBold(DiscrepancyType.Pieces);
            }

            // Because the consignor or consignee discrepancies may have been cleared, this call
            // can still return true here without showing anything, even though HasDifferences
            // found a difference earlier.
            if (HasDiscrepancies(validationResult))//if any discrepancies remain after removing ones that would be updated
            {
                m_JobDeclarationLinkValidationView.SetValidationEntities(validationResult);
                object dialogResult;
                var result = ModalDialogService.ShowDialog(this, out dialogResult);
                return result == MessageDialogResult.OK;
            }
            return true;
        }

        public bool ValidateJobDeclarationLink(JobHeader jobHeader, SafetyAndSecurityDeclarationLocalDetail safetyAndSecurityDeclarationLocalDetail)
        {
            // Safety and security declarations are always accepted, and the view is never touched.
            return true;
        }

        /// <summary>
        /// Returns true only for an exporter that has an identification number but no name or
        /// address. In that case the number is all there is to compare. An empty job consignor
        /// counts as a mismatch, so the lookup can supply one.
        /// </summary>
        private bool ConsignorEoriDoesNotMatch(JobHeader jobHeader, ICdsDeclaration cdsDeclaration)
        {
            if (cdsDeclaration.Exporter == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(cdsDeclaration.Exporter.IdentificationNumber))
            {
                return false;
            }
            if (!CdsPartyHasNoNameAndAddress(cdsDeclaration.Exporter))
            {
                return false;
            }
            if (jobHeader.Consignor.IsEmpty())
            {
                return true;
            }
            return CdsPartyDoesNotMatchJobAccount(jobHeader.Consignor.Eori, cdsDeclaration.Exporter.IdentificationNumber);
        }

        private bool ConsigneeEoriDoesNotMatch(JobHeader jobHeader, ICdsDeclaration cdsDeclaration)
        {
            // The import branch checks Importer with the same four rules that the non-import
            // branch below applies to Consignee. Each branch returns on its own, so a party is
            // never checked twice.
            if (cdsDeclaration != null && CdsDeclarationTypeFunctions.IsDeclarationImportType(cdsDeclaration.InternalDeclarationType.Id))
            {
                if (cdsDeclaration.Importer == null)
                {
                    return false;
                }
                if (string.IsNullOrEmpty(cdsDeclaration.Importer.IdentificationNumber))
                {
                    return false;
                }
                if (!CdsPartyHasNoNameAndAddress(cdsDeclaration.Importer))
                {
                    return false;
                }
                if (jobHeader.Consignee.IsEmpty())
                {
                    return true;
                }
                return CdsPartyDoesNotMatchJobAccount(jobHeader.Consignee.Eori, cdsDeclaration.Importer.IdentificationNumber);
            }
            if (cdsDeclaration?.Consignee == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(cdsDeclaration.Consignee.IdentificationNumber))
            {
                return false;
            }
            if (!CdsPartyHasNoNameAndAddress(cdsDeclaration.Consignee))
            {
                return false;
            }
            if (jobHeader.Consignee.IsEmpty())
            {
                return true;
            }
            return CdsPartyDoesNotMatchJobAccount(jobHeader.Consignee.Eori, cdsDeclaration.Consignee.IdentificationNumber);
        }

        /// <summary>
        /// Examples: job "GB1" and party "GB1" give false; job null and party "GB1" give true;
        /// party "" always gives false. The comparison is ordinal and case-sensitive.
        /// </summary>
        private bool CdsPartyDoesNotMatchJobAccount(string jobHeaderEori, string cdsPartyEori)
        {
            if (string.IsNullOrEmpty(cdsPartyEori))
            {
                return false;
            }
            if (string.IsNullOrEmpty(jobHeaderEori))
            {
                return true;
            }
            if (jobHeaderEori.Equals(cdsPartyEori))
            {
                return false;
            }
            return true;
        }

        private IAccountLookup FetchCrmAccount(string identificationNumber)
        {
            // Each single quote is doubled so the value stays inside the quoted literal of the
            // filter string. For example, AB'C becomes AB''C. A null number is sent as an empty
            // literal.
            var escapedIdentificationNumber = (identificationNumber ?? string.Empty).Replace("'", "''");
            // Only active accounts match. The method returns whatever GetSingleLookup yields, and
            // the callers treat null as "no account found".
            return m_LookupService.GetSingleLookup<IAccountLookup>($"Eori = '{escapedIdentificationNumber}' and IsActive = true");
        }

        /// <summary>
        /// Compare total packages in job header against whatever is being passed in
        /// </summary>
        private bool PiecesHasDifferences(JobHeader jobHeader, Declaration declaration = null, ICdsDeclaration cdsDeclaration = null)
        {
            // On the CDS path, a job whose AgentInventory is not a null business object never
            // reports a pieces difference, whatever the counts are.
            if (cdsDeclaration != null)
            {
                if (!BusinessObjectFunctions.IsBusinessObjectNull((ICommonEntity)jobHeader.AgentInventory))
                {
                    return false;
                }
            }
            // A missing or zero package count on the job means there is nothing to compare. For
            // example, Packages 0 against TotalPackages 7 gives false, while 5 against 7 gives
            // true.
            if (jobHeader.Packages != null && jobHeader.Packages != 0)
            {
                if (declaration != null && jobHeader.Packages.Equals(declaration.TotalPackages))
                {
                    return false;
                }
                if (cdsDeclaration != null && jobHeader.Packages.Equals(cdsDeclaration.TotalPackages))
                {
                    return false;
                }

                // Reached when Packages is non-zero and no supplied declaration has an equal
                // total. It is also reached when both declarations are null.
                return true;
            }
            return false;
        }

        private bool ConsignorHasDifferences(JobHeader jobHeader, Declaration declaration = null, ICdsDeclaration cdsDeclaration = null)
        {
            if (jobHeader.Consignor.IsEmpty())
            {
                return false;//if there is no _Consignor_ to compare to, then return false
            }

            if (declaration != null)
            {
                // A missing SadHeader or ConsignorParty passes null to IsEqual, so the job's
                // non-empty consignor is then compared against nothing.
                if (!jobHeader.Consignor.IsEqual(declaration.SadHeader?.ConsignorParty?.Account))
                {
                    return true;
                }
            }
            if (cdsDeclaration != null && AccountAndCdsPartyDomainDataHasDifferences(jobHeader.Consignor, cdsDeclaration.Exporter))
            {
                return true;
            }
            return false;
        }

        private bool ConsigneeHasDifferences(JobHeader jobHeader, Declaration declaration = null, ICdsDeclaration cdsDeclaration = null)
        {
            if (jobHeader.Consignee.IsEmpty())
            {
                return false;//if there is no _consignee_ to compare to, then return false
            }

            if (declaration != null)
            {
                if (!jobHeader.Consignee.IsEqual(declaration.SadHeader?.ConsigneeParty?.Account))
                {
                    return true;
                }
            }

            // On the legacy path cdsDeclaration is null, so the party resolves to null and the CDS
            // comparison below returns false.
            var isCdsImport = cdsDeclaration != null && CdsDeclarationTypeFunctions.IsDeclarationImportType(cdsDeclaration.InternalDeclarationType.Id);
            if (AccountAndCdsPartyDomainDataHasDifferences(jobHeader.Consignee, isCdsImport ? cdsDeclaration.Importer : cdsDeclaration?.Consignee))
            {
                return true;
            }
            return false;
        }

        private bool AccountAndCdsPartyDomainDataHasDifferences(Account jobAccount, ICdsDeclarationParty cdsDeclarationParty)
        {
            if (cdsDeclarationParty == null)
            {
                return false;
            }
            // A matching AssociatedAccountId settles the match before any field is compared. A
            // different id falls through to the EORI and field checks instead of counting as a
            // mismatch.
            if (cdsDeclarationParty.AssociatedAccountId.HasValue)
            {
                if (jobAccount.AccountID.Equals(cdsDeclarationParty.AssociatedAccountId))
                {
                    return false;
                }
            }
            //If the eori's are the same and the name/address on the cds data is blank then we can assume they are the same
            if (!string.IsNullOrEmpty(jobAccount.Eori) && !string.IsNullOrEmpty(cdsDeclarationParty.IdentificationNumber) && jobAccount.Eori.Equals(cdsDeclarationParty.IdentificationNumber)
                && CdsPartyHasNoNameAndAddress(cdsDeclarationParty))
            {
                return false;
            }
            // First throws if no address is flagged primary. It runs only after the id and EORI
            // shortcuts, so the job account must have a primary address whenever those shortcuts
            // do not apply.
            var primaryAddress = jobAccount.Addresses.First(x => x.IsPrimaryAddress);
            if (AreEqual(jobAccount.Name, cdsDeclarationParty?.Name))
            {
                if (AreEqual(jobAccount.Eori, cdsDeclarationParty?.IdentificationNumber))
                {
                    if (AreEqual(primaryAddress.Street1, cdsDeclarationParty?.Street))
                    {
                        if (AreEqual(primaryAddress.City, cdsDeclarationParty?.City))
                        {
                            //no address 2 info
                            //no country info
                            if (AreEqual(primaryAddress.PostCode, cdsDeclarationParty?.PostCode))
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        private bool CdsPartyHasNoNameAndAddress(ICdsDeclarationParty cdsDeclarationParty)
        {
            // True only when all five fields are null or empty. Unlike the field comparison,
            // Country is checked here too.
            if (string.IsNullOrEmpty(cdsDeclarationParty.Name)
                && string.IsNullOrEmpty(cdsDeclarationParty.Street)
                && string.IsNullOrEmpty(cdsDeclarationParty.City)
                && string.IsNullOrEmpty(cdsDeclarationParty.Country)
                && string.IsNullOrEmpty(cdsDeclarationParty.PostCode))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null and empty count as the same value, and other strings are compared ordinally. For
        /// example, ("", null) gives true, ("A", null) gives false, and (null, "B") gives false.
        /// </summary>
        public static bool AreEqual(string a, string b)
        {
            if (!string.IsNullOrEmpty(a))
            {
                return string.Equals(a, b);
            }
            return string.IsNullOrEmpty(b);
        }

        public object GetDialogOutput()
        {
            return null;
        }

        private bool HasDifferences(JobHeader jobHeader, Declaration declaration = null, ICdsDeclaration cdsDeclaration = null)
        {
            // The checks short-circuit in the order consignor, consignee, pieces, so a consignor
            // difference means the later checks do not run here. The callers run them again one by
            // one to set the bolding.
            return ConsignorHasDifferences(jobHeader, declaration, cdsDeclaration) || ConsigneeHasDifferences(jobHeader, declaration, cdsDeclaration) || PiecesHasDifferences(jobHeader, declaration, cdsDeclaration);
        }

        #endregion
    }
}
