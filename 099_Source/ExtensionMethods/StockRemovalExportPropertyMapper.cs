using System;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.DataProvider.Contracts.ExtensionMethods;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods
{
	/// <summary>
	/// Determines and sets export properties of a stock removal data object based on the
	/// The cpc that it is associated with.
	/// </summary>
	internal class StockRemovalExportPropertyMapper
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Sets the removal properties if the cpc relates to an export.
		/// </summary>
		/// <param name="cpcLookup">The cpc code associated with the removal</param>
		/// <param name="stockRemovalData">The stock removal data</param>
		internal void SetRemovalExportProperties(ICpcCodeLookup cpcLookup, IStockRemovalData stockRemovalData)
		{
			Logger.Debug(x => x.Message("About to map export data to the removal"));
			if (cpcLookup.IsExport)
			{
				Logger.Debug(x => x.Message("CPC is an export CPC. Proceeding to map export data"));
				if (!string.IsNullOrEmpty(stockRemovalData.MovementReferenceNumber))
				{
					stockRemovalData.TimeFinalised = DateTime.Now;
					stockRemovalData.RemovalState = StockRemovalState.Finalised.ToId();
				}
				else if (!string.IsNullOrEmpty(stockRemovalData.Epu) && !string.IsNullOrEmpty(stockRemovalData.EntryNumber) && stockRemovalData.EntryDate.HasValue)
				{
					stockRemovalData.TimeFinalised = DateTime.Now;
					stockRemovalData.RemovalState = StockRemovalState.Finalised.ToId();
				}
				else
					stockRemovalData.RemovalState = StockRemovalState.AwaitingExportDetails.ToId();
			}
			else
			{
				Logger.Debug(x=>x.Message("CPC is not an export CPC. Reseting export data of the removal"));
				stockRemovalData.Epu = null;
				stockRemovalData.EntryNumber = null;
				stockRemovalData.EntryDate = null;
				stockRemovalData.MovementReferenceNumber = null;
			}
		}
	}
}
