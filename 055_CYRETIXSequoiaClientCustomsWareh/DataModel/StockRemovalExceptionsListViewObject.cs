/*
 * List row for a stock removal that raised an exception, keyed by StockRemovalId, with the stock
 * and lot numbers formatted for display and cached on first read.
 */
using System;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using DevExpress.XtraGrid;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel
{
    public class StockRemovalExceptionsListViewObject : IStockRemovalListItem
    {
        public Guid PrimaryKey
        {
            get { return StockRemovalId; }
        }

        public Guid StockRemovalId { get; set; }
        public Guid? DeclarationId { get; set; }
        public Guid? CdsDeclarationId { get; set; }
        public string ExceptionMessage { get; set; }
        public Guid RemovalStateId { get; set; }
        public string RemovalState { get; set; }
        public string StockRemovalReference { get; set; }
        public string CustomerRemovalReference { get; set; }
        /// <summary>
        /// Held as an int here, whereas the search view objects hold the lot number as text.
        /// </summary>
        public int StockLotNumber { get; set; }
        public string StockNumber { get; set; }
        public string GoodsDescription { get; set; }
        public string ProductCode { get; set; }
        public decimal QuantityRemoved { get; set; }
        public decimal ValueRemoved { get; set; }
        public DateTime RemovalDate { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public string Site { get; set; }

        private string m_FormattedStockNumber;
        /// <summary>
        /// Puts W in front of StockNumber as it stands, with no check for an existing W. '123'
        /// gives 'W123', and a null StockNumber gives just 'W'. The first result is cached and not
        /// rebuilt.
        /// </summary>
        public string FormattedStockNumber
        {
            get
            {
                if (!string.IsNullOrEmpty(m_FormattedStockNumber))
                {
                    return m_FormattedStockNumber;
                }

                var sb = new StringBuilder("W");
                sb.Append(StockNumber);

                m_FormattedStockNumber = sb.ToString();
                return m_FormattedStockNumber;
            }
        }

        private string m_FormattedStockLotNumber;
        /// <summary>
        /// Writes the lot number in the current culture, pads it to eight digits and puts an L in
        /// front, so 42 gives 'L00000042'. A number longer than eight digits is not cut, so
        /// 123456789 gives 'L123456789'.
        /// </summary>
        public string FormattedStockLotNumber
        {
            get
            {
                if (!string.IsNullOrEmpty(m_FormattedStockLotNumber))
                {
                    return m_FormattedStockLotNumber;
                }

                var sb = new StringBuilder("L");
                sb.Append(StockLotNumber.ToString(CultureInfo.CurrentCulture).PadLeft(8, '0'));

                m_FormattedStockLotNumber = sb.ToString();
                return m_FormattedStockLotNumber;
            }
        }
    }
}
