/*
 * Maps EDIFACT directory 96B RFF segments onto an NCTS declaration and its items.
 * TranslateReferences dispatches each segment by qualifier: AMJ sets the specific circumstance
 * indicator, ABL builds a guarantee with its references and country limitations, LAN sets the
 * authorisation identity, ABK records a guarantee rejection error, ABE is skipped, and anything
 * else throws. Every database lookup goes through the declaration's PersistenceManager and
 * requires exactly one matching entity, otherwise it throws. TranslateContainers works separately,
 * adding one container to a declaration item per segment.
 */
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// Translates RFF segments into various references for an NCTS declaration.
    /// </summary>
    internal class RffSegmentTranslator
    {
        /// <summary>
        /// Translates reference segments.
        /// </summary>
        /// <param name="declaration">The declaration.</param>
        /// <param name="referenceSegments">The reference segments.</param>
        public static void TranslateReferences(
            NctsDeclaration declaration,
            IEnumerable<Directory96BRffSegment> referenceSegments)
        {
            // Segments are handled in enumeration order, so a later AMJ or LAN segment overwrites
            // the header value set by an earlier one, while each ABL or ABK segment appends a new
            // guarantee or error response.
            foreach (var rff in referenceSegments)
            {
                switch (rff.ReferenceQualifier)
                {
                    case "AMJ":
                        declaration.NctsDeclarationHeader.SpecificCircumstanceIndicator = 
                            GetSpecificIndicator(declaration.PersistenceManager, rff.ReferenceNumber);
                        break;
                    case "ABL":
                        AddGuarantees(declaration, rff);
                        break;
                    case "LAN":
                        declaration.NctsDeclarationHeader.AuthorisationIdentity = rff.ReferenceNumber;
                        break;
                    case "ABK":
                        AddGuaranteeRejectionMessages(declaration, rff); 
                        break;
                    // ABE carries no data used here, but it must be listed so that it does not
                    // fall into the default branch and throw.
                    case "ABE":
                        break;
                    default:
                        // Earlier segments in the loop have already modified the declaration by
                        // the time this exception is raised.
                        throw new InvalidOperationException(
                            string.Format("Unexpected {0} RFF Segment found", rff.ReferenceQualifier));
                }
            }
        }

        /// <summary>
        /// Adds the guarantee rejection messages.
        /// </summary>
        /// <param name="declaration">The declaration.</param>
        /// <param name="referenceSegment">The reference segment.</param>
        private static void AddGuaranteeRejectionMessages(NctsDeclaration declaration, Directory96BRffSegment referenceSegment)
        {
            // Each ABK segment creates its own error response, stamped with the local current time
            // and the declaration's movement reference.
            NctsErrorResponse errorResponse = declaration.AddErrorResponse();
            errorResponse.RejectionDate = DateTime.Now;
            errorResponse.Mrn = declaration.MovementReference;

            NctsErrorDetail errorDetail = errorResponse.AddErrorDetail();
            // Only the first supplementary reference, its first PCI segment and that segment's
            // first free text are read; the indexing throws if any of them is empty.
            errorDetail.Pointer = referenceSegment.SupplementaryReferences[0].IdentificationTypeOfPackages1;
            errorDetail.Reason = referenceSegment.SupplementaryReferences[0].PciSegment[0].FreeText[0].TextIdentification;
            // The error code is always looked up as "99", whatever the segment contains.
            errorDetail.NctsErrorCode = SetErrorCode(declaration, "99");

            var strBuilder = new StringBuilder();

            // Free text lines are joined with single spaces and the trailing space is removed by
            // Trim below; for example, pointer "G1" with lines "Guarantee" and "not valid" gives
            // "G1: Guarantee not valid".
            foreach (string l in referenceSegment.SupplementaryReferences[0].PciSegment[0].FreeText[0].FreeTextLines)
            {
                strBuilder.Append(l);
                strBuilder.Append(" ");
            }

            errorDetail.FormattedError = errorDetail.Pointer + ": " + strBuilder.ToString().Trim();
        }

        /// <summary>
        /// Sets the error code.
        /// </summary>
        /// <param name="declaration">The relevant declaration.</param>
        /// <param name="codeToLookup">The code to lookup.</param>
        /// <returns>the relevant NctsErrorCode</returns>
        private static NctsErrorCode SetErrorCode(NctsDeclaration declaration, string codeToLookup)
        {
            var p = NctsErrorCodeQueries.GetNctsErrorCodeByCode(codeToLookup);
            var errors = declaration.PersistenceManager.GetEntities<NctsErrorCode>(p);
            // Zero matches and several matches both count as failure, and unlike the other lookups
            // here this raises EdiMessageException.
            if (errors.Count != 1)
            {
                throw new EdiMessageException("Unrecognised error code");
            }

            return errors[0];
        }

        /// <summary>
        /// Gets the specific indicator.
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="indicator">The indicator.</param>
        /// <returns>the SpecificCircumstanceIndicator entity</returns>
        private static SpecificCircumstanceIndicator GetSpecificIndicator(PersistenceManager manager, string indicator)
        {
            // The match is case-sensitive, so "a" or a null indicator reaches the default branch
            // and throws.
            switch (indicator)
            {
                case "A":
                    return SpecificCircumstanceIndicatorDataRow.A(manager);
                case "B":
                    return SpecificCircumstanceIndicatorDataRow.B(manager);
                case "C":
                    return SpecificCircumstanceIndicatorDataRow.C(manager);
                case "D":
                    return SpecificCircumstanceIndicatorDataRow.D(manager);
                case "E":
                    return SpecificCircumstanceIndicatorDataRow.E(manager);
                default:
                    throw new InvalidOperationException(
                        string.Format("Unrecognised {0} SpecificCircumstanceIndicator found", indicator));
            }
        }

        /// <summary>
        /// Adds the guarantees.
        /// </summary>
        /// <param name="declaration">The relevant declaration.</param>
        /// <param name="guaranteeSegment">The guarantee segment.</param>
        private static void AddGuarantees(NctsDeclaration declaration, Directory96BRffSegment guaranteeSegment)
        {
            // For ABL segments the reference number holds the guarantee type code rather than a
            // reference value.
            var guaranteeType = guaranteeSegment.ReferenceNumber;

            // The guarantee is attached to the header before its type is looked up, so a failed
            // lookup leaves the new guarantee on the declaration when the exception propagates.
            Guarantee guarantee = declaration.NctsDeclarationHeader.AddGuarantee();
            guarantee.NctsGuaranteeType = GetGuaranteeType(declaration.PersistenceManager, guaranteeType);

            // Each supplementary PAC segment becomes one guarantee reference on this guarantee.
            foreach (Directory96BPacSegment reference in guaranteeSegment.SupplementaryReferences)
            {
                GetReferences(declaration, guarantee, reference);
            }
        }

        /// <summary>
        /// Gets the references.
        /// </summary>
        /// <param name="declaration">The declaration.</param>
        /// <param name="guarantee">The guarantee.</param>
        /// <param name="supplementaryReference">The supplementary reference.</param>
        private static void GetReferences(
            NctsDeclaration declaration,
            Guarantee guarantee,
            Directory96BPacSegment supplementaryReference)
        {
            // The PAC fields are reused: item description is the reference type, the first
            // identification is the access code and the second is the reference value.
            var referenceType = supplementaryReference.ItemDescription;
            var accessCode = supplementaryReference.IdentificationTypeOfPackages1;
            var referenceValue = supplementaryReference.IdentificationTypeOfPackages2;
            var noReference = false;

            // Only the first PCI segment with qualifier "19" decides the flag; ShippingMarksLine1
            // equal to "1" sets it, and a missing segment or any other value leaves it false.
            var firstPciSegment = supplementaryReference.PciSegment
                                      .Where(pciSegment => pciSegment.Qualifier == "19")
                                      .FirstOrDefault();
            if (firstPciSegment != null)
            {
                noReference = firstPciSegment.ShippingMarksLine1 == "1";
            }

            var guaranteeReference = guarantee.AddGuaranteeReference(
                accessCode, referenceValue, referenceType, noReference);

            // Every PCI segment with qualifier "28" adds one validity limitation, so a repeated
            // country code produces repeated limitations.
            List<Directory96BPciSegment> limitations = supplementaryReference.PciSegment.Where(
                 pciSgment => pciSgment.Qualifier == "28").ToList();

            foreach (var limitation in limitations)
            {
                var validityLimitation = guaranteeReference.AddNewLimitation();
                validityLimitation.Country = GetCountry(declaration.PersistenceManager, limitation.ShippingMarksLine1);
            }
        }

        /// <summary>
        /// Gets the country.
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="countryCode">The country code.</param>
        /// <returns>the relevant country</returns>
        private static Country GetCountry(PersistenceManager manager, string countryCode)
        {
            // The EU code is tried first; the ISO lookup runs only if the EU lookup does not
            // return exactly one country, so a code with two EU matches but one ISO match resolves
            // to that ISO country.
            var query = CountryQueries.GetCountryByEuCode(countryCode);

            var countries = manager.GetEntities<Country>(query);
            if (countries.Count != 1)
            {
                query = CountryQueries.GetCountryByIsoCode(countryCode);
                countries = manager.GetEntities<Country>(query);
                if (countries.Count != 1)
                {
                    // Reached only when both the EU and the ISO lookups return zero or several
                    // countries.
                    throw new InvalidOperationException(string.Format("Invalid country code {0}", countryCode));
                }
            }

            return countries[0];
        }

        /// <summary>
        /// Gets the type of the guarantee.
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="guaranteeType">Type of the guarantee.</param>
        /// <returns>the NctsGuaranteeType entity</returns>
        private static NctsGuaranteeType GetGuaranteeType(PersistenceManager manager, string guaranteeType)
        {
            // The type code from the ABL reference number must match exactly one NctsGuaranteeType
            // row, otherwise translation stops.
            var p = NctsGuaranteeTypeQueries.NctsGuaranteeTypeLookupQueryByType(guaranteeType);
            var list = manager.GetEntities<NctsGuaranteeType>(p);
            if (list.Count != 1)
            {
                throw new InvalidOperationException("Invalid NctsGuaranteeType used");
            }

            return list[0];
        }

        /// <summary>
        /// Translates containers.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="rffSegments">The RFF segments.</param>
        public static void TranslateContainers(NctsDeclarationItem item, IEnumerable<Directory96BRffSegment> rffSegments)
        {
            // The qualifier of each segment is not checked here; every segment passed in becomes
            // one container whose number is its reference number.
            foreach (var r in rffSegments)
            {
                NctsDeclarationItemContainer container = item.AddContainer();
                container.ContainerNumber = r.ReferenceNumber;
            }
        }
    }
}
