/*
 * Produces UCR text for a JobHeader in an unbound grid string column, implementing only
 * IGridDataConverter. It picks the job's first declaration whose type is not the ESD type. It
 * reads the reference from that declaration's OfflineEntry when its type is OLE, and from its
 * SadHeader otherwise. A present part number is appended after a hyphen. A missing job header or
 * no qualifying declaration gives an empty string.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Core.DataConverters
{
    public class ShipmentJobListUcrDataConverter : IGridDataConverter
    {
        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        public object Convert(object rowData)
        {
            var jobHeader = rowData as JobHeader;
            if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader))
            {
                return string.Empty;
            }

            // Both declaration type rows are fetched through the job header's PersistenceManager.
            // FirstOrDefault yields null when there are no declarations or all are ESD, which the
            // check below turns into empty text.
            Declaration jobDeclaration =
                jobHeader.Declarations.Where(
                    jobDeclaration1 =>
                    jobDeclaration1.DeclarationType != DeclarationTypeDataRow.ESD(jobHeader.PersistenceManager))
                        .FirstOrDefault();
            if (BusinessObjectFunctions.IsBusinessObjectNull(jobDeclaration))
            {
                return string.Empty;
            }

            if (jobDeclaration.DeclarationType == DeclarationTypeDataRow.OLE(jobHeader.PersistenceManager))
            {
                return GetConsignmentReferenceFromOfflineEntry(jobDeclaration.OfflineEntry);
            }

            // For example, UCR "U" with part number "2" gives "U-2"; an empty part number returns
            // the UCR alone.
            return !string.IsNullOrEmpty(jobDeclaration.SadHeader.DeclartionUcrPartNumber)
                       ? string.Format("{0}-{1}", jobDeclaration.SadHeader.DeclarationUcr,
                                       jobDeclaration.SadHeader.DeclartionUcrPartNumber)
                       : jobDeclaration.SadHeader.DeclarationUcr;
        }

        /// <summary>
        /// The same reference-plus-part rule applies to offline entries, using the consignment
        /// reference, so "R" and "3" give "R-3".
        /// </summary>
        private object GetConsignmentReferenceFromOfflineEntry(OfflineEntry offlineEntry)
        {
            return !string.IsNullOrEmpty(offlineEntry.PartNumber)
                       ? string.Format("{0}-{1}", offlineEntry.ConsignmentReference, offlineEntry.PartNumber)
                       : offlineEntry.ConsignmentReference;
        }
    }
}
