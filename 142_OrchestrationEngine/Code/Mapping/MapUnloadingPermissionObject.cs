/*
 * Turns one NCTS declaration into the flat, mostly string-valued data object behind an unloading
 * permission report. GetReportData copies matching properties first, then overwrites and derives
 * header fields. It hands parties, guarantee, items, transit offices and seals to private helpers,
 * each writing straight into the same report object. Item rows come from a separate item mapper
 * and are collected in an instance list that the report then references. The form count reads that
 * list, so it must run after the items are mapped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Reports;
using CYRETIX.Sequoia.Common.AopPatterns;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Mapping
{
    /// <summary>
    /// Holds per-instance state in m_Items, so one instance is meant to serve the report it builds.
    /// </summary>
    internal class MapUnloadingPermissionObject
    {
        /// <summary>
        /// Item rows added by GetItems; the report's Items property points at this same list, so
        /// every call on one instance appends to it.
        /// </summary>
        private readonly List<UnloadingPermissionReportItemData> m_Items = new List<UnloadingPermissionReportItemData>();

        /// <summary>
        /// Returns an empty report for a null declaration; otherwise the declaration's header,
        /// type, item list and referenced countries and offices are read without null checks.
        /// </summary>
        [EnforceMethodAspect(AspectPriority.Medium)]
        public UnloadingPermissionReportData GetReportData(
            NctsDeclaration nctsDeclaration,
            string pageIndicator
            )
        {
            UnloadingPermissionReportData reportData = new UnloadingPermissionReportData();
            
            if (nctsDeclaration == null)
            {
                return reportData;
            }
            else
            {
                // Copies same-named properties by convention first, so the explicit assignments
                // below win over any automatically copied value.
                reportData.InjectFrom(nctsDeclaration);
                reportData.NctsMovementId = nctsDeclaration.NctsMovementID;
                reportData.PageIndicator = pageIndicator;
                reportData.MovementReferenceNumber = nctsDeclaration.MovementReference;
                reportData.LocalReferenceNumber = nctsDeclaration.LocalReference;
                reportData.DeclarationType = nctsDeclaration.NctsDeclarationType.Code;

                // Items without a gross mass are skipped; for masses 10.5, none and 2 the sum is
                // 12.5.
                double? totalGrossMass = nctsDeclaration.NctsDeclarationHeader.NctsDeclarationItems
                    .Where(item => item.GrossMass.HasValue)
                    .Select(item => item.GrossMass).Sum();
                // The Any check tells "no mass at all" apart from a real total, giving "---"
                // instead of "0.00"; the example above prints "12.50".
                reportData.TotalGrossMass = nctsDeclaration.NctsDeclarationHeader.NctsDeclarationItems.Any(item => item.GrossMass.HasValue) ? totalGrossMass.Value.ToString("F2", CultureInfo.InvariantCulture) : "---";
    
                PopulateParties(nctsDeclaration, reportData);

                reportData.NumberOfItems = nctsDeclaration.NctsDeclarationHeader.NctsDeclarationItems.Count.ToString(CultureInfo.InvariantCulture);
                reportData.NumberOfPackages = GetNumberOfPackages(nctsDeclaration);                
                reportData.CountryOfDispatch = nctsDeclaration.NctsDeclarationHeader.DispatchCountry.IsoCode;
                reportData.CountryOfDestination = nctsDeclaration.NctsDeclarationHeader.DestinationCountry.IsoCode;
                reportData.IdentityAtDeparture = nctsDeclaration.NctsDeclarationHeader.DepartureTransportIdentity;
                reportData.NationalityAtDeparture = nctsDeclaration.NctsDeclarationHeader.DepartureTransportCountry.IsoCode;

                SetGuarantee(nctsDeclaration, reportData);

                GetItems(nctsDeclaration, reportData);
                GetTransitOffices(nctsDeclaration, reportData);             

                // Only the first form is numbered here, and only when there is more than one item.
                reportData.FormNumber = nctsDeclaration.NctsDeclarationHeader.NctsDeclarationItems.Count > 1 ? "1" : "---";
                // Must follow GetItems, because the form count is taken from reportData.Items.
                reportData.NumberOfForms = GetNumberOfForms(reportData);
                
                string customsOfficeName = nctsDeclaration.NctsDeclarationHeader.DestinationEuCustomsOffice.Name;
                // Keeps at most the first 30 characters of the office name before it is joined as
                // "reference - name".
                customsOfficeName = customsOfficeName.Length > 30 ? customsOfficeName.Substring(0, 30) : customsOfficeName;
                reportData.OfficeOfDestination = string.Format(CultureInfo.InvariantCulture, "{0} - {1}", 
                    nctsDeclaration.NctsDeclarationHeader.DestinationEuCustomsOffice.CustomsOfficeReference, customsOfficeName);
                
                GetListOfSeals(nctsDeclaration, reportData);
                
                // The result text is "code-description" and stays unset when the control result
                // code is a null business object.
                if (!BusinessObjectFunctions.IsBusinessObjectNull(nctsDeclaration.NctsDeclarationHeader.ControlResultCode))
                    reportData.Result = nctsDeclaration.NctsDeclarationHeader.ControlResultCode.Code + "-" + nctsDeclaration.NctsDeclarationHeader.ControlResultCode.Description;
                if (nctsDeclaration.NctsDeclarationHeader.ControlDateLimit.HasValue)
                    reportData.ResultLimit = nctsDeclaration.NctsDeclarationHeader.ControlDateLimit.Value.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);

                return reportData;
            }
        }

        /// <summary>
        /// Consignee, consignor and principal get their TIN in a separate field and an address
        /// without it, while the return office gets one combined text that includes the TIN.
        /// </summary>
        [EnforceMethodAspect(AspectPriority.Medium)]
        private static void PopulateParties(
            NctsDeclaration declaration, 
            UnloadingPermissionReportData reportData
            )
        {
            NctsReportPartyAddress helper = new NctsReportPartyAddress();

            reportData.ConsigneeTin = declaration.NctsDeclarationHeader.ConsigneeParty.TraderIdentityNumber;
            reportData.Consignee = helper.BuildWithoutTin(declaration.NctsDeclarationHeader.ConsigneeParty);

            reportData.ConsignorTin = declaration.NctsDeclarationHeader.ConsignorParty.TraderIdentityNumber;
            reportData.Consignor = helper.BuildWithoutTin(declaration.NctsDeclarationHeader.ConsignorParty);

            reportData.PrincipalTin = declaration.NctsDeclarationHeader.PrincipalParty.TraderIdentityNumber;
            reportData.Principal = helper.BuildWithoutTin(declaration.NctsDeclarationHeader.PrincipalParty);

            reportData.OfficeToReturnCopy = helper.BuildWithTin(declaration.NctsDeclarationHeader.ReturnCustomsOfficeParty);
        }

        /// <summary>
        /// Flattens the packages of all items and sums their counts; null counts are skipped and an
        /// empty sequence sums to 0, so a declaration without packages yields "0".
        /// </summary>
        [EnforceMethodAspect(AspectPriority.Medium)]
        private string GetNumberOfPackages(NctsDeclaration nctsDeclaration)
        {
            var sum = nctsDeclaration.NctsDeclarationHeader.NctsDeclarationItems.SelectMany(item => item.NctsPackages, (item, package) => package.NumberOfPackages).Sum();

            int numberOfPackages = sum.Value;

            string numberOfPackagesStr = numberOfPackages.ToString(CultureInfo.InvariantCulture);
            return numberOfPackagesStr;
        }

        /// <summary>
        /// Leaves the guarantee fields untouched when there is no guarantee; otherwise reads only
        /// the first guarantee and its first reference.
        /// </summary>
        [EnforceMethodAspect(AspectPriority.Medium)]
        private void SetGuarantee(
            NctsDeclaration nctsDeclaration, 
            UnloadingPermissionReportData reportData
            )
        {
             if (nctsDeclaration.NctsDeclarationHeader.Guarantees.Count == 0)
                    return;
                reportData.GuaranteeType = nctsDeclaration.NctsDeclarationHeader.Guarantees[0].NctsGuaranteeType.NctsGuaranteeTypeCode;
                reportData.GuaranteeNumber = nctsDeclaration.NctsDeclarationHeader.Guarantees[0].GuaranteeReferences[0].ReferenceNumber;
                reportData.GuaranteeOtherReference = nctsDeclaration.NctsDeclarationHeader.Guarantees[0].GuaranteeReferences[0].OtherReference;

                // Joins the limitation countries with ", " and cuts the trailing separator, so two
                // limits give "DE, FR".
                if (nctsDeclaration.NctsDeclarationHeader.Guarantees[0].GuaranteeReferences[0].GuaranteeValidityLimitations.Count > 0)
                {
                    StringBuilder notValidForEuCountries = new StringBuilder();
                foreach (var limitation in nctsDeclaration.NctsDeclarationHeader.Guarantees[0].GuaranteeReferences[0].GuaranteeValidityLimitations)
                {
                   notValidForEuCountries.Append(limitation.Country.IsoCode);
                   notValidForEuCountries.Append(", ");
                }
                reportData.NotValidForEc = notValidForEuCountries.ToString(0, notValidForEuCountries.Length - 2);
                }
        }

        /// <summary>
        /// Each item row also carries the movement reference, page indicator, departure office and
        /// acceptance date, which is an empty string when not set.
        /// </summary>
        [EnforceMethodAspect(AspectPriority.Medium)]
        private void GetItems(
            NctsDeclaration declaration, 
            UnloadingPermissionReportData reportData
            )
        {
            List<NctsDeclarationItem> items = declaration.NctsDeclarationHeader.NctsDeclarationItems.Select(declarationItem => declarationItem).ToList();
            // Goods descriptions are marked expandable only when the declaration has two or more
            // items.
            bool isGoodsDescriptionExpandable = items.Count > 1;

            MapUnloadingPermissionItemObject mapper = new MapUnloadingPermissionItemObject();

            foreach (NctsDeclarationItem item in items)
            {
                m_Items.Add(mapper.GetReportItemData(   
                                                        item,
                                                        reportData.MovementReferenceNumber,
                                                        reportData.PageIndicator,
                                                        declaration.NctsDeclarationHeader.DepartureEuCustomsOffice.CustomsOfficeReference,
                                                        declaration.NctsDeclarationHeader.AcceptanceDate.HasValue ? declaration.NctsDeclarationHeader.AcceptanceDate.Value.ToString("dd/MM/yyyy") : string.Empty,
                                                        isGoodsDescriptionExpandable
                                                        ));
            }

            reportData.Items = m_Items;
        }

        /// <summary>
        /// Fills six fixed slots from the first six transit offices in list order; missing slots
        /// get an empty string and any office past the sixth is not shown.
        /// </summary>
        [EnforceMethodAspect(AspectPriority.Medium)]
        private void GetTransitOffices(NctsDeclaration nctsDeclaration, UnloadingPermissionReportData reportData)
        {

            if (nctsDeclaration.NctsDeclarationHeader.NctsDeclarationHeaderTransitCustomsOffices.Count == 0)
                reportData.OfficesOfTransit1 = string.Empty;
            else
                reportData.OfficesOfTransit1 = nctsDeclaration.NctsDeclarationHeader.NctsDeclarationHeaderTransitCustomsOffices[0].EuCustomsOffice.CustomsOfficeReference;

            if (nctsDeclaration.NctsDeclarationHeader.NctsDeclarationHeaderTransitCustomsOffices.Count < 2)
                reportData.OfficesOfTransit2 = String.Empty;
            else
                reportData.OfficesOfTransit2 = nctsDeclaration.NctsDeclarationHeader.NctsDeclarationHeaderTransitCustomsOffices[1].EuCustomsOffice.CustomsOfficeReference;

            if (nctsDeclaration.NctsDeclarationHeader.NctsDeclarationHeaderTransitCustomsOffices.Count < 3)
                reportData.OfficesOfTransit3 = String.Empty;
            else
                reportData.OfficesOfTransit3 = nctsDeclaration.NctsDeclarationHeader.NctsDeclarationHeaderTransitCustomsOffices[2].EuCustomsOffice.CustomsOfficeReference;

            if (nctsDeclaration.NctsDeclarationHeader.NctsDeclarationHeaderTransitCustomsOffices.Count < 4)
                reportData.OfficesOfTransit4 = String.Empty;
            else
                reportData.OfficesOfTransit4 = nctsDeclaration.NctsDeclarationHeader.NctsDeclarationHeaderTransitCustomsOffices[3].EuCustomsOffice.CustomsOfficeReference;

            if (nctsDeclaration.NctsDeclarationHeader.NctsDeclarationHeaderTransitCustomsOffices.Count < 5)
                reportData.OfficesOfTransit5 = String.Empty;
            else
                reportData.OfficesOfTransit5 = nctsDeclaration.NctsDeclarationHeader.NctsDeclarationHeaderTransitCustomsOffices[4].EuCustomsOffice.CustomsOfficeReference;

            if (nctsDeclaration.NctsDeclarationHeader.NctsDeclarationHeaderTransitCustomsOffices.Count < 6)
                reportData.OfficesOfTransit6 = String.Empty;
            else
                reportData.OfficesOfTransit6 = nctsDeclaration.NctsDeclarationHeader.NctsDeclarationHeaderTransitCustomsOffices[5].EuCustomsOffice.CustomsOfficeReference;
        }

        /// <summary>
        /// One item gives "---"; otherwise the count is items / 10 + 1 in integer division, so 25
        /// items give 3, 10 items give 2 and zero items give 1.
        /// </summary>
        [EnforceMethodAspect(AspectPriority.Medium)]
        private static string GetNumberOfForms(UnloadingPermissionReportData reportData)
        {
            int itemsCount = reportData.Items.Count;


            return itemsCount == 1 ? "---" : (itemsCount / 10 + 1).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// NumberOfSeals counts every seal, while Seals shows only the compressed list and stays
        /// unset when there are none.
        /// </summary>
        [EnforceMethodAspect(AspectPriority.Medium)]
        private void GetListOfSeals(NctsDeclaration nctsDeclaration, UnloadingPermissionReportData reportData)
        {
            int numberOfSeals = nctsDeclaration.NctsDeclarationHeader.NctsDeclarationSeals.Count;
            reportData.NumberOfSeals = numberOfSeals.ToString(CultureInfo.InvariantCulture);

            var listOfSeals = new List<string>();
            DetermineSealsToPrint(nctsDeclaration, listOfSeals);
            if (listOfSeals.Count == 0)
                return;

            var sb = new StringBuilder();
            foreach (var seal in listOfSeals)
            {
                sb.Append(seal);
                sb.Append(", ");
            }
            reportData.Seals = sb.ToString(0, sb.Length - 2);
        }

        /// <summary>
        /// Fills listOfSeals with the first and last seal of each consecutive run in sorted order,
        /// so A01, A02, A03, A05 becomes A01, A03, A05.
        /// </summary>
        [EnforceMethodAspect(AspectPriority.Low)]
        private void DetermineSealsToPrint(
            NctsDeclaration nctsDeclaration, 
            List<string> listOfSeals)
        {            
            // Numbers of up to two characters are left-padded with spaces to three, so "7" becomes
            // "  7"; this keeps them sorted together and gives GetIndex at least two characters to
            // read.
            var orderedSeals = nctsDeclaration.NctsDeclarationHeader.NctsDeclarationSeals
            .Select(declaredSeal => new { SealNumber = declaredSeal.SealNumber.Length <= 2 ? declaredSeal.SealNumber.PadLeft(3) : declaredSeal.SealNumber}).OrderBy(seal => seal.SealNumber).Select(seal => seal.SealNumber).ToArray();

            if (orderedSeals.Length == 0)
                return;

            listOfSeals.Add(orderedSeals[0]);
            int lastId = GetIndex(listOfSeals[0]);

            for (int i = 1; i < orderedSeals.Length; i++)
            {
                string id = orderedSeals[i];
                int currId = GetIndex(id);
                // A seal continues the current run when its index is exactly one more than the
                // previous one; in the example A02 (103) follows A01 (102).
                if (currId - 1 == lastId)
                {
                    lastId = currId;
                }
                else
                {
                    // add start/end of seal group
                    if (!listOfSeals.Contains(orderedSeals[i - 1]))
                        listOfSeals.Add(orderedSeals[i - 1]);
                    // At a break the previous seal closes the old run and the current one opens a
                    // new run; the Contains check stops a one-seal run from being added twice.
                    listOfSeals.Add(id);
                    lastId = currId;
                }
            }
            // Adds the last seal, which closes the final run, unless the loop already added it as
            // the start of a run.
            if (orderedSeals.Length > 1 && !listOfSeals.Contains(orderedSeals[orderedSeals.Length - 1]))
                listOfSeals.Add(orderedSeals[orderedSeals.Length - 1]);
        }

        /// <summary>
        /// Ranks the last two characters by their position in the list below (space 0, digits 1 to
        /// 10, letters from 11) as second-to-last times 100 plus last, so "01" is 1*100+2 = 102; a
        /// character not in the list counts as -1.
        /// </summary>
        [EnforceMethodAspect(AspectPriority.Medium)]
        private static int GetIndex(string seal)
        {
            char[] alphaNum = seal.ToCharArray();
            const string values = " 0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            int firstIndex = values.IndexOf(alphaNum[alphaNum.Length - 2]);
            int secondIndex = values.IndexOf(alphaNum[alphaNum.Length - 1]);
            int index = firstIndex * 100 + secondIndex;
            return index;
        }
    }
}
