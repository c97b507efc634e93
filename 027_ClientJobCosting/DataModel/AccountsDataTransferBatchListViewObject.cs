using System;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

namespace CYRETIX.Sequoia.Client.JobCosting.DataModel
{
	/// <summary>
	/// View Object for Account Data Transfer Batch Lists
	/// </summary>
	public class AccountsDataTransferBatchListViewObject : ITransferBatchListItem
	{
		public Guid PrimaryKey { get { return TransferBatchID; } }
		public Guid TransferBatchID { get; set; }

		public string BatchReference { get; set; }

		public string Filename { get; set; }

		public DateTime? ModifiedOn { get; set; }

		public string ModifiedBy { get; set; }

		public DateTime CreatedOn { get; set; }

		public string CreatedBy { get; set; }

		public string BatchTransferStatus { get; set; }

		public int? NumberOfSales { get; set; }

		public int? NumberOfActuals { get; set; }

		/// <summary>
		/// Gets the transfer batch's overall type.
		/// </summary>
		/// <value>A value applicable to the whole batch, such as 'Sales', or 'Costs' or 'Both'.</value>
		public string Type
		{ 
			get
			{
				var hasSales = (NumberOfSales.HasValue && NumberOfSales.Value > 0);
				var hasCosting = (NumberOfActuals.HasValue && NumberOfActuals.Value > 0);

				if (!hasSales && !hasCosting)
				{
					return string.Empty;
				}

				if (hasSales && hasCosting)
				{
					return "Costs and Sales";
				}

				if (!hasSales)
				{
					return "Costs";
				}

				return "Sales";
			}
		}

		public string CreatedByName { get { return CreatedBy; } }
	}
}
