/*
 * Sets a declaration header's security indicator from whether any security-related data is present
 * on the header or on any of its items. SetSecurityIndicator is the only entry point. It hands off
 * to a chain of checks that returns true at the first filled field, so the order changes only how
 * much gets inspected, not the result. Header parties, codes, references and itineraries are
 * checked before the items. Although the indicator type is nullable, this path only ever assigns
 * true or false.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor
{
    internal class SecurityIndicatorManager
    {
        internal void SetSecurityIndicator(NctsDeclaration declaration)
        {
            // The value is overwritten on every call, so clearing all security fields and calling
            // again turns the indicator back to false instead of leaving it true.
            declaration.NctsDeclarationHeader.SecurityIndicator = IsAnySecurityRelatedProperySet(declaration);
        }

        /// <summary>
        /// The return type is nullable, but every path here returns true or false, never null.
        /// </summary>
        private bool? IsAnySecurityRelatedProperySet(NctsDeclaration declaration)
        {
            if (IsSecurityPartySet(declaration.NctsDeclarationHeader.SecurityConsignorParty))
            {
                return true;
            }

            if (IsSecurityPartySet(declaration.NctsDeclarationHeader.SecurityConsigneeParty))
            {
                return true;
            }

            if (IsSecurityPartySet(declaration.NctsDeclarationHeader.SecurityCarrierParty))
            {
                return true;
            }

            if (!String.IsNullOrEmpty(declaration.NctsDeclarationHeader.PlaceOfLoadingCode))
            {
                return true;
            }

            if (!String.IsNullOrEmpty(declaration.NctsDeclarationHeader.PlaceOfUnloadingCode))
            {
                return true;
            }

            // MethodOfPayment can be a null business object, so IsBusinessObjectNull is checked
            // before Code is read. A payment object whose code is empty does not count as set.
            if (!declaration.NctsDeclarationHeader.MethodOfPayment.IsBusinessObjectNull() && !String.IsNullOrEmpty(declaration.NctsDeclarationHeader.MethodOfPayment.Code))
            {
                return true;
            }

            if (!String.IsNullOrEmpty(declaration.NctsDeclarationHeader.AuthorisedConsigneeEori))
            {
                return true;
            }

            if (!String.IsNullOrEmpty(declaration.NctsDeclarationHeader.CommercialReferenceNumber))
            {
                return true;
            }

            if (!String.IsNullOrEmpty(declaration.NctsDeclarationHeader.ConveyanceReference))
            {
                return true;
            }

            // Any itinerary counts, whatever it contains.
            if (declaration.NctsDeclarationHeader.NctsItineraries.Any())
            {
                return true;
            }

            if (IsAnyItemSecurityRelatedPropertySet(declaration))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Loops over every item, and one item with one listed field set is enough. Items are
        /// checked only for consignee, consignor, payment, commercial reference and dangerous goods
        /// code. An empty item list yields false.
        /// </summary>
        private bool IsAnyItemSecurityRelatedPropertySet(NctsDeclaration declaration)
        {
            foreach (NctsDeclarationItem declarationItem in declaration.NctsDeclarationHeader.NctsDeclarationItems)
            {
                if (IsSecurityPartySet(declarationItem.SecurityConsigneeParty))
                {
                    return true;
                }
                
                if (IsSecurityPartySet(declarationItem.SecurityConsignorParty))
                {
                    return true;
                }

                if (!declarationItem.MethodOfPayment.IsBusinessObjectNull() &&
                    !String.IsNullOrEmpty(declarationItem.MethodOfPayment.Code))
                {
                    return true;
                }

                if (!String.IsNullOrEmpty(declarationItem.CommercialReferenceNumber))
                {
                    return true;
                }

                if (!String.IsNullOrEmpty(declarationItem.UnDangerousGoodsCode))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A null party counts as not set; otherwise the party's own IsEmpty decides.
        /// </summary>
        private bool IsSecurityPartySet(INctsParty party)
        {
            if (party == null)
            {
                return false;
            }

            return !party.IsEmpty;
        }
    }
}
