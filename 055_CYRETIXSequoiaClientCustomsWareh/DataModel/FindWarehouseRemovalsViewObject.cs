/*
 * Row for the warehouse removals search results. It carries removal, stock and entry fields as
 * plain properties, plus two display strings, the entry number and the stock reference, each built
 * on first read and cached.
 */
using System;
using System.Text;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities;
using DevExpress.XtraGrid;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel
{
    public class FindWarehouseRemovalsViewObject
    {
        /// <summary>
        /// Caches for the two formatted properties. They are filled once and never cleared, so the
        /// formatted text reflects the properties as they were on first read.
        /// </summary>
        private string m_FormattedStockReferenceNumber;
        private string m_FormattedEntryNumber;

        public Guid Id { get; set; }
        public Guid StockHeaderId { get; set; }
        public string StockRemovalReference { get; set; }
        public DateTime StockRemovalCreated { get; set; }
        public string CreatedBy { get; set; }
        public string Owner { get; set; }
        public string Depositor { get; set; }
        public decimal RemovalQuantity { get; set; }
        public string RemovalCustomer { get; set; }
        public string RemovalCpcCode { get; set; }
        public DateTime? RemovalDate { get; set; }
        public string DestinationCountry { get; set; }
        public string CustomerRemovalReference { get; set; }
        public string DutyStatus { get; set; }
        public string State { get; set; }
        public DateTime? TimeFinalised { get; set; }
        public string StockLotNumber { get; set; }
        public string StockHeaderNumber { get; set; }
        public string EntryNumber { get; set; }
        public string Epu { get; set; }
        public DateTime? EntryDate { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string ProductCode { get; set; }
        public string Description { get; set; }
        public string Sku { get; set; }
        public string SerialNumber { get; set; }
        public string CommodityCode { get; set; }
        public string OriginCountry { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclartionUcrPartNumber { get; set; }
        public string JobReference { get; set; }
        public string Site { get; set; }

        /// <summary>
        /// Gives Epu-EntryNumber-date, with trailing spaces cut from Epu and the date in the
        /// current culture's short pattern. For example, Epu '120 ' and entry number '123456A' give
        /// '120-123456A-' followed by the date. If any of the three is missing it returns an empty
        /// string and doesn't cache, so it tries again on the next read.
        /// </summary>
        public string FormattedEntryNumber
        {
            get
            {
                if (string.IsNullOrEmpty(m_FormattedEntryNumber))
                {
                    if (string.IsNullOrEmpty(Epu) || string.IsNullOrEmpty(EntryNumber) ||
                        EntryDate == null)
                    {
                        return string.Empty;
                    }

                    m_FormattedEntryNumber = string.Format("{0}-{1}-{2}", Epu.TrimEnd(),
                                                           EntryNumber,
                                                           EntryDate.Value.ToString("d"));
                }
                return m_FormattedEntryNumber;
            }
        }

        /// <summary>
        /// Joins header and lot as W&lt;header&gt;-L&lt;lot&gt;, first dropping one leading W or L
        /// in any case so neither is doubled. Header 'W00012' with lot 'L0003' gives
        /// 'W00012-L0003', and so do '00012' with '0003'. Both must be non-null, or StartsWith
        /// throws NullReferenceException. The result is never empty, so it is always cached.
        /// </summary>
        public string FormattedStockReferenceNumber
        {
            get
            {
                if (string.IsNullOrEmpty(m_FormattedStockReferenceNumber))
                {
                    var stockHeaderNumber = new StringBuilder("W");
                    stockHeaderNumber.Append(StockHeaderNumber.StartsWith("W", StringComparison.CurrentCultureIgnoreCase)
                                                 ? StockHeaderNumber.Substring(1)
                                                 : StockHeaderNumber);
                    stockHeaderNumber.Append("-L");
                    stockHeaderNumber.Append(StockLotNumber.StartsWith("L", StringComparison.CurrentCultureIgnoreCase)
                                                 ? StockLotNumber.Substring(1)
                                                 : StockLotNumber);
                    m_FormattedStockReferenceNumber = stockHeaderNumber.ToString();
                }
                return m_FormattedStockReferenceNumber;
            }
        }
    }
}
