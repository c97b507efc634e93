/*
 * Presents one CDS declaration entity as a flat row of display values. Each property reads through
 * to the wrapped entity on every access, so nothing is cached. SafetyAndSecurityLicenseEnabled is
 * the only property that holds its own state, and the binding source provider sets it. The UCR and
 * status properties build text from entity fields: the UCR adds its optional part number, and the
 * status adds its date.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Job
{
    public class CdsDeclarationJobTaskViewObject
    {
        public ICdsDeclaration WrappedEntity { get; }

        public string DeclarationUcr
        {
            get
            {
                // Example: UCR "A1" with part number "2" displays as "A1 / 2", and with a null or
                // empty part number only "A1" is shown.
                return string.IsNullOrEmpty(WrappedEntity.DeclarationUcrPartNumber)
                    ? WrappedEntity.DeclarationUcr
                    : string.Format("{0} / {1}", WrappedEntity.DeclarationUcr , WrappedEntity.DeclarationUcrPartNumber );
            }
        }
        public string LocalReferenceNumber { get { return WrappedEntity.LocalReferenceNumber; } }
        public string MovementReferenceNumber { get { return WrappedEntity.MovementReferenceNumber; } }
        public string Type { get { return WrappedEntity.InternalDeclarationType.Description; } }
        public string Status { get { return FormatStatus(WrappedEntity); } }

        public string DefermentAccount { get { return WrappedEntity.FirstDeferment; } }
        public decimal? Duty { get { return WrappedEntity.TotalDuty; } }
        public decimal? Vat { get { return WrappedEntity.TotalVat; } }
        public decimal? OtherRevenue { get { return WrappedEntity.TotalOther; } }
        public decimal? TotalRevenue { get { return WrappedEntity.TotalRevenue; } }
        public CdsTaxTypeStatusEnum TaxTypeDutyStatusCode { get { return WrappedEntity.TaxTypeStatusCode; } }
        /// <summary>
        /// A plain settable flag that stays false unless the provider sets it for import
        /// declarations.
        /// </summary>
        public bool SafetyAndSecurityLicenseEnabled { get; set; } 

        public CdsDeclarationJobTaskViewObject(ICdsDeclaration cdsDeclaration)
        {
            WrappedEntity = cdsDeclaration;
        }

        private string FormatStatus(ICdsDeclaration wrappedEntity)
        {
            // Completed export declarations show only the status date, while every other case
            // shows the date and time.
            if (wrappedEntity.DeclarationStatus.Code == (int) CdsDeclarationStatusEnum.Complete 
                && wrappedEntity.InternalDeclarationType.Id.IsDeclarationExportType())
            {
                // "d" is the short date pattern and "g" is short date plus short time, both from
                // the current culture because no format provider is passed.
                return wrappedEntity.DeclarationStatus.Description + " on " +
                       wrappedEntity.StatusDateTime.ToString( "d" );
            }
            return wrappedEntity.DeclarationStatus.Description + " on " + wrappedEntity.StatusDateTime.ToString("g");
        }
    }
}
