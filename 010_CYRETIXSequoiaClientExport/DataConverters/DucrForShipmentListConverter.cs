/*
 * Builds the reference text for a shipment job list column from a job header. It takes the first
 * task status, by display order, that has any of three declaration kinds attached. It then tries
 * those kinds in a fixed order: the CDS declaration unless its internal type matches one excluded
 * ID, then a declaration that has a type set, then the offline export declaration. Where a part
 * number is present, it is joined to the reference with a hyphen.
 */
using System.Linq;
using System;
using DevExpress.Data;
using CYRETIX.Sequoia.Client.Export.DepMainPage;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Common.EntityModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Export.DataConverters
{
	public class ShipmentJobListUcrDataConverter : CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridDataConverter
	{
		public UnboundColumnType ConvertsTo { get { return UnboundColumnType.String; } }

		public object Convert(object rowData)
		{
            var header = rowData as JobHeader;

			if (header.IsBusinessObjectNull())
			{
				return string.Empty;
			}


		    // Task statuses with none of the three declarations are filtered out before ordering.
		    // A lower display order task without a declaration is therefore passed over in favour
		    // of a later one that has a declaration.
		    var firstMainCommodity = GetFirstJobTaskStausBasedOnDisplayOrder(header);
            if (!firstMainCommodity?.CdsDeclaration.IsBusinessObjectNull() ?? false)
		    {
		        // A CDS declaration with this internal type ID is skipped, and the declaration
		        // kinds below are tried instead.
		        if (firstMainCommodity?.CdsDeclaration.InternalDeclarationTypeID != Guid.Parse("8D8FB9F9-A93C-409B-ACFB-B334860468AF"))
		        {
                    return GetCdsDeclarationDucr(firstMainCommodity?.CdsDeclaration);
		        }
		    }

            if (!firstMainCommodity?.Declaration.IsBusinessObjectNull() ?? false)
		    {
		        if (firstMainCommodity?.Declaration.DeclarationType !=null)
		        {
		            return GetChiefDeclarationUcr(firstMainCommodity?.Declaration, header);
		        }
		    }

		    if (!firstMainCommodity?.CdsOfflineExportDeclaration.IsBusinessObjectNull() ?? false)
		    {
		        return firstMainCommodity?.CdsOfflineExportDeclaration.UniqueConsignmentReference;
		    }

            // Reached when no task status qualifies or none of the three branches returned a
            // value.
            return string.Empty;
		    
		}

		private static JobTaskStatus GetFirstJobTaskStausBasedOnDisplayOrder(JobHeader jobHeader)
		{
		    if (jobHeader == null)
		    {
		        return null;
		    }
			return jobHeader.JobTaskStatuses.Where(x =>!x.CdsDeclaration.IsBusinessObjectNull() || !x.Declaration.IsBusinessObjectNull() || !x.CdsOfflineExportDeclaration.IsBusinessObjectNull()).OrderBy(y => y.DisplayOrder).FirstOrDefault();
		}

		private object GetChiefDeclarationUcr(Declaration declaration, JobHeader jobHeader)
		{
			if (declaration.IsBusinessObjectNull())
			{
				return string.Empty;
			}
            // For an OLE declaration type the reference comes from the offline entry rather than
            // the SAD header.
            if (declaration.DeclarationType == DeclarationTypeDataRow.OLE(jobHeader.PersistenceManager))
			{
			    return GetConsignmentReferenceFromOfflineEntry(declaration.OfflineEntry);
			}
			if (!string.IsNullOrEmpty(((SadHeaderDataRow)(declaration.SadHeader)).DeclartionUcrPartNumber))
			{
				// Example: reference "X" with part number "2" gives "X-2"; an empty part number
				// returns "X" alone.
				return string.Format("{0}-{1}", declaration.SadHeader.DeclarationUcr, declaration.SadHeader.DeclartionUcrPartNumber);
			}
			return declaration.SadHeader.DeclarationUcr;
		}

        private object GetCdsDeclarationDucr(CdsDeclaration cdsDeclaration)
        {
            if (!string.IsNullOrEmpty(((CdsDeclarationDataRow)cdsDeclaration).DeclarationUcrPartNumber))
            {
                return string.Format("{0}-{1}", cdsDeclaration.DeclarationUcr, cdsDeclaration.DeclarationUcrPartNumber);
            }
            return cdsDeclaration.DeclarationUcr;
        }

        private object GetConsignmentReferenceFromOfflineEntry(OfflineEntry offlineEntry)
        {
            if (!string.IsNullOrEmpty(((OfflineEntryDataRow)offlineEntry).PartNumber))
            {
                return string.Format("{0}-{1}", offlineEntry.ConsignmentReference, offlineEntry.PartNumber);
            }
            return offlineEntry.ConsignmentReference;
        }
	}
}
