/*
 * Reads a single purchase-order column into a worksheet row. Setup registers the captions
 * configured for the purchase-order key, then records the index of the first header cell carrying
 * one of them. PopulateRowFromColumn then reads that column on each data row with a 20-character
 * limit and stores the result directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.SpreadsheetReader;
using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.ColumnPopulators
{
	public class WorksheetRowPurchaseOrderPopulator : RowPopulatorBase, IPopulateWorksheetRowFromColumn
	{
		private readonly PurchaseOrderColumnMetaData m_PurchaseOrderMetaData = new PurchaseOrderColumnMetaData();
		private int? m_PurchaseOrderColumnIndex;

		/// <summary>
		/// Unlike the buyer and exporter populators, this constructor already takes the lookup
		/// service first, matching the base constructor.
		/// </summary>
		public WorksheetRowPurchaseOrderPopulator(ISequoiaEntityLookupService lookupService,
		                                          IDomainEntitiesProvider domainEntitiesProvider)
			: base(lookupService, domainEntitiesProvider)
		{
		}

		public void Setup(IRow topRow, IList<IWorksheetColumnData> worksheetColumnData)
		{
			PopulateKnownColumnCaptions(worksheetColumnData);

			// Matching ignores case under the invariant culture; with no registered caption, the
			// index stays null.
			foreach (var cell in topRow.Cells)
			{
				var hasPurchaseOrderColumnCaption = m_PurchaseOrderMetaData.KnownCaptions.Any(
					x => x.Equals(cell.Value, StringComparison.InvariantCultureIgnoreCase));
				if (hasPurchaseOrderColumnCaption)
				{
					// Returning here makes the first matching header cell win, unlike the party
					// populators, where a later match overwrites.
					m_PurchaseOrderColumnIndex = topRow.Cells.IndexOf(cell);
					return; // Column captions are unique
				}
			}
		}

		private void PopulateKnownColumnCaptions(IEnumerable<IWorksheetColumnData> worksheetColumnData)
		{
			foreach (var worksheetColumn in worksheetColumnData)
			{
				// Only entries whose ColumnKeyUri equals the purchase-order key exactly contribute
				// captions; others are skipped.
				if (worksheetColumn.ColumnKeyUri == m_PurchaseOrderMetaData.Uri)
				{
					m_PurchaseOrderMetaData.KnownCaptions.Add(worksheetColumn.ColumnCaption);
				}
			}
		}

		public void PopulateRowFromColumn(ICdsWorksheetRow rowToPopulate, IRow currentRow,
		                                  WorksheetTypeEnum worksheetType, IList<string> validationErrors)
		{
			// Any value up to 20 characters fits the pattern. The result is assigned even when it
			// is empty, because this populator has no all-empty check.
			rowToPopulate.PurchaseOrder = GetCellValueByMaxLengthMatchingRegex(currentRow,
			                                                                   m_PurchaseOrderColumnIndex, 20, "^.{0,20}$",
			                                                                   validationErrors, "Purchase Order", true);
		}

		/// <summary>
		/// This holds the constant purchase-order key together with its caption list, which grows
		/// on each Setup call.
		/// </summary>
		private class PurchaseOrderColumnMetaData
		{
			public List<string> KnownCaptions { get; } = new List<string>();

			public string Uri
			{
				get { return "uri://worksheetColumn/purchaseOrder"; }
			}
		}
	}
}
