/*
 * Keeps a consignment security declaration's status in step with edits to its fields. Each setter
 * extension compares the incoming value with the current one, stores it, and on a real change
 * calls UpdateCsdStatus, which moves the declaration to one fixed status lookup. Lookups are
 * compared by Id rather than by instance, and strings and bools by value, so setting an equal
 * value again leaves the status alone. Assigning the properties directly skips the status change.
 */
using System;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.TransportationService.ConsignmentSecurityDeclaration
{
    internal static class ConsignmentSecurityDeclarationExtensions
    {
        internal static void SetUniqueConsignmentIdentifier(this IConsignmentSecurityDeclaration csd, string value, ISequoiaEntityLookupService lookupService)
        {
            // String == compares values, so null and "" count as different: setting "" over a null
            // identifier stores it and moves the status.
            if (csd.UniqueConsignmentIdentifier == value)
            {
                return;
            }

            csd.UniqueConsignmentIdentifier = value;

            UpdateCsdStatus(csd, lookupService);
        }

        internal static void SetOrigin(this IConsignmentSecurityDeclaration csd, IUnLocationLookup unLocationLookup, ISequoiaEntityLookupService lookupService)
        {
            // A null lookup clears the field. The status only moves when a value was actually
            // cleared, so clearing an already empty origin changes nothing. Destination, both
            // transfer points and SecurityStatus follow the same null, Id and update pattern.
            if (unLocationLookup == null)
            {
                if (csd.Origin != null)
                {
                    // UpdateCsdStatus reads and writes only Status, so calling it before the field
                    // is nulled gives the same result as calling it after.
                    UpdateCsdStatus(csd, lookupService);
                }

                csd.Origin = null;
                return;
            }

            // The same Id is treated as the same location even when the lookup instance differs,
            // so the status is left alone.
            if (csd.Origin != null && csd.Origin.Id == unLocationLookup.Id)
            {
                return;
            }

            csd.Origin = unLocationLookup;

            UpdateCsdStatus(csd, lookupService);
        }

        internal static void SetDestination(this IConsignmentSecurityDeclaration csd, IUnLocationLookup unLocationLookup, ISequoiaEntityLookupService lookupService)
        {
            if (unLocationLookup == null)
            {
                if (csd.Destination != null)
                {
                    UpdateCsdStatus(csd, lookupService);
                }

                csd.Destination = null;
                return;
            }

            if (csd.Destination != null && csd.Destination.Id == unLocationLookup.Id)
            {
                return;
            }

            csd.Destination = unLocationLookup;

            UpdateCsdStatus(csd, lookupService);
        }

        internal static void SetFirstTransferPoint(this IConsignmentSecurityDeclaration csd, IUnLocationLookup unLocationLookup, ISequoiaEntityLookupService lookupService)
        {
            if (unLocationLookup == null)
            {
                if (csd.FirstTransferPoint != null)
                {
                    UpdateCsdStatus(csd, lookupService);
                }

                csd.FirstTransferPoint = null;
                return;
            }

            if (csd.FirstTransferPoint != null && csd.FirstTransferPoint.Id == unLocationLookup.Id)
            {
                return;
            }

            csd.FirstTransferPoint = unLocationLookup;

            UpdateCsdStatus(csd, lookupService);
        }

        internal static void SetSecondTransferPoint(this IConsignmentSecurityDeclaration csd, IUnLocationLookup unLocationLookup, ISequoiaEntityLookupService lookupService)
        {
            if (unLocationLookup == null)
            {
                if (csd.SecondTransferPoint != null)
                {
                    UpdateCsdStatus(csd, lookupService);
                }

                csd.SecondTransferPoint = null;
                return;
            }

            if (csd.SecondTransferPoint != null && csd.SecondTransferPoint.Id == unLocationLookup.Id)
            {
                return;
            }

            csd.SecondTransferPoint = unLocationLookup;

            UpdateCsdStatus(csd, lookupService);
        }

        internal static void SetContentsOfConsignment(this IConsignmentSecurityDeclaration csd, string value, ISequoiaEntityLookupService lookupService)
        {
            if (csd.ContentsOfConsignment == value)
            {
                return;
            }

            csd.ContentsOfConsignment = value;

            UpdateCsdStatus(csd, lookupService);
        }

        /// <summary>
        /// A bool has no empty state, so only an actual flip triggers the status update.
        /// </summary>
        internal static void SetIsConsolidation(this IConsignmentSecurityDeclaration csd, bool value, ISequoiaEntityLookupService lookupService)
        {
            if (csd.IsConsolidation == value)
            {
                return;
            }

            csd.IsConsolidation = value;

            UpdateCsdStatus(csd, lookupService);
        }

        internal static void SetSecurityStatus(this IConsignmentSecurityDeclaration csd, IIataSpecialHandlingCodeLookup specialHandlingCodeLookup, ISequoiaEntityLookupService lookupService)
        {
            if (specialHandlingCodeLookup == null)
            {
                if (csd.SecurityStatus != null)
                {
                    UpdateCsdStatus(csd, lookupService);
                }

                csd.SecurityStatus = null;
                return;
            }

            if (csd.SecurityStatus != null && csd.SecurityStatus.Id == specialHandlingCodeLookup.Id)
            {
                return;
            }

            csd.SecurityStatus = specialHandlingCodeLookup;

            UpdateCsdStatus(csd, lookupService);
        }

        /// <summary>
        /// Moves the declaration to the status whose Id is the fixed GUID and fetches that lookup
        /// from the service. It returns early when the current status already has that Id, so a run
        /// of edits costs at most one lookup until something else changes the status.
        /// </summary>
        private static void UpdateCsdStatus(IConsignmentSecurityDeclaration csd, ISequoiaEntityLookupService lookupService)
        {
            if (csd.Status != null && csd.Status.Id == new Guid("C83EDF11-CE73-45D4-8E30-A5A300DA5DFA"))
            {
                return;
            }

            // The {0} in the query template is filled with the same GUID that the early-return
            // check compares against. Both literals must stay identical, or the check never
            // matches and every edit fetches the lookup again.
            csd.Status =
                lookupService.GetSingleLookup<IConsignmentSecurityDeclarationStatusLookup>("Id = '{0}'",
                                                                                           "C83EDF11-CE73-45D4-8E30-A5A300DA5DFA");
        }
    }
}
