using System;
using PetaPoco;

namespace CYRETIX.Sequoia.Configuration.Transportation.DataProvider.PetaPoco.Models
{
    /// <summary>
    /// Represents trading conditions types type.
    /// </summary>
    [TableName("[Transportation].[TradingConditionsType]")]
    [PrimaryKey("TradingConditionsTypeId", autoIncrement = false)]
    public class TradingConditionsTypePoco
    {
        /// <summary>
        /// The id of the trading conditions type.
        /// </summary>
        [Column("TradingConditionsTypeID")]
        public Guid TradingConditionsTypeId { get; set; }
        /// <summary>
        /// The code of the trading conditions type, which will most likely be Air or Ocean.
        /// </summary>
        [Column("Code")]
        public string Code { get; set;}
        /// <summary>
        /// The description of the trading conditions type.
        /// </summary>
        [Column("Description")]
        public string Description { get; set; }
    }
}
