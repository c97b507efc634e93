using System;
using PetaPoco;

namespace CYRETIX.Sequoia.Configuration.Transportation.DataProvider.PetaPoco.Models
{
    /// <summary>
    /// Represents trading conditions.
    /// </summary>
    [TableName("[Transportation].[TradingConditions]")]
    [PrimaryKey("TradingConditionsId", autoIncrement = false)]
    public class TradingConditionsPoco
    {
        /// <summary>
        /// The Id of the trading conditions.
        /// </summary>
        [Column("TradingConditionsID")]
        public Guid TradingConditionsId { get; set; }
        /// <summary>
        /// Whether the trading conditions are for ocean or air.
        /// </summary>
        [Column("TradingConditionsTypeID")]
        public Guid TradingConditionsTypeId { get; set; }
        /// <summary>
        /// The conitents of the trading conditions.
        /// </summary>
        [Column("Content")]
        public byte[] Content { get; set; }
    }
}
