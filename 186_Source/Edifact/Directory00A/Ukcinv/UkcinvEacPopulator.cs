/*
 * Fills the master UCR and declaration UCR references of a UkcinvEacMessage from a JobHeader, a
 * DepHeader or a Declaration. PopulateMessage picks the route by runtime type. Job headers and
 * declarations both end in PopulateMessageFromDeclaration, which reads the UCR from the offline
 * entry for OLE-type declarations and from the SAD header otherwise. A DepHeader carries its own
 * UCR fields. The master UCR comes from the job header's shipment and is left unset while that job
 * header is pending disassociation.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory00A.Ukcinv
{
    using System;
    using System.Linq;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv;

    /// <summary>
    /// Provides a class to populate the type '<see cref="UkcinvEacMessage" />' data during EDI messaging.
    /// </summary>
    public class UkcinvEacPopulator : IMessagePopulator
    {
        #region Methods

        /// <summary>
        /// Populates the message.
        /// </summary>
        /// <param name="ediMessage">The EDI message.</param>
        /// <param name="businessObject">The business object.</param>
        /// <exception cref="System.InvalidOperationException">Property 'businessObject' type was not expected.</exception>
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            Guard.Check.CorrectMessageType<UkcinvEacMessage>(ediMessage);
            Guard.Check.ArgumentNotNull(businessObject, "businessObject");

            // Type tests run in this order and the first match wins; any other type falls through
            // to the exception, whose message names the unexpected type.
            if (businessObject is JobHeader)
            {
                PopulateFromJobHeader(businessObject as JobHeader, ediMessage as UkcinvEacMessage);
                return;
            }

            if (businessObject is DepHeader)
            {
                PopulateFromDepHeader(businessObject as DepHeader, ediMessage as UkcinvEacMessage);
                return;
            }

            if (businessObject is Declaration)
            {
                PopulateFromDeclaration(businessObject as Declaration, ediMessage as UkcinvEacMessage);
                return;
            }

            throw new InvalidOperationException(string.Format("Property 'businessObject' type {0} was not expected", businessObject.GetType()));
        }

        private static void PopulateFromDepHeader(DepHeader depHeader, UkcinvEacMessage message)
        {
            // The path from the DepHeader through its declaration to the job header's shipment is
            // read directly, and the master UCR is skipped while the job is pending
            // disassociation.
            if (!depHeader.Declaration.JobHeader.IsPendingDisassociation)
            {
                message.RffMasterUcr.Ucr = depHeader.Declaration.JobHeader.Shipment.MasterUcr;
            }

            message.RffUcr.Ucr = depHeader.DeclarationUcr;
            // The part number is optional: a null or empty value leaves RffUcr.PartNumber as it
            // was instead of writing an empty string.
            if (!string.IsNullOrEmpty(depHeader.DeclarationUcrPartNumber))
            {
                message.RffUcr.PartNumber = depHeader.DeclarationUcrPartNumber;
            }
        }

        private static void PopulateFromDeclaration(Declaration declaration, UkcinvEacMessage message)
        {
            // A declaration may have no job header, so IsBusinessObjectNull is checked first and
            // the pending flag and shipment are read only when a job header exists.
            if (!declaration.JobHeader.IsBusinessObjectNull() && !declaration.JobHeader.IsPendingDisassociation)
            {
                message.RffMasterUcr.Ucr = declaration.JobHeader.Shipment.MasterUcr;
            }

            PopulateMessageFromDeclaration(declaration, message);
        }

        private static void PopulateFromJobHeader(JobHeader jobHeader, UkcinvEacMessage message)
        {
            if (!jobHeader.IsPendingDisassociation)
            {
                message.RffMasterUcr.Ucr = jobHeader.Shipment.MasterUcr;
            }

            // Uses the first declaration not marked deleted; LINQ First throws
            // InvalidOperationException if the job has no such declaration.
            PopulateMessageFromDeclaration(jobHeader.Declarations.First(x => !x.IsDeleted), message);
        }

        private static void PopulateMessageFromDeclaration(Declaration declaration, UkcinvEacMessage message)
        {
            // OLE declarations keep their reference in OfflineEntry, and every other declaration
            // type is read from its SadHeader.
            if (declaration.DeclarationType == DeclarationTypeDataRow.OLE(declaration.PersistenceManager))
            {
                PopulateFromOfflineEntry(message, declaration.OfflineEntry);
            }
            else
            {
                PopulateFromSadHeader(message, declaration.SadHeader);
            }
        }

        private static void PopulateFromSadHeader(UkcinvEacMessage message, SadHeader sadHeader)
        {
            message.RffUcr.Ucr = sadHeader.DeclarationUcr;
            if (!string.IsNullOrEmpty(sadHeader.DeclartionUcrPartNumber))
            {
                message.RffUcr.PartNumber = sadHeader.DeclartionUcrPartNumber;
            }
        }

        private static void PopulateFromOfflineEntry(UkcinvEacMessage message, OfflineEntry offlineEntry)
        {
            message.RffUcr.Ucr = offlineEntry.ConsignmentReference;
            if (!string.IsNullOrEmpty(offlineEntry.PartNumber))
            {
                message.RffUcr.PartNumber = offlineEntry.PartNumber;
            }
        }

        #endregion
    }
}
