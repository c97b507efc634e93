using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Defines the Iata other charge codes
    /// </summary>
    public interface IIataOtherChargeCodeMaintenanceData
    {
        /// <summary>
        /// Get or set the IataOtherChargeCode id.
        /// </summary>
        /// <value>
        /// The iata other charge code id.
        /// </value>
        Guid Id { get; set; }

        /// <summary>
        /// Get or set the IataOtherChargeCode code.
        /// </summary>
        /// <value>
        /// The iata other charged code.
        /// </value>
        string Code { get; set; }

        /// <summary>
        /// Get or set the IataOtherChargeCode description.
        /// </summary>
        /// <value>
        /// The Iata other charge code description.
        /// </value>
        string Description { get; set; }

        /// <summary>
        /// Get or set the IataOtherChargeCode master due flag.
        /// </summary>
        /// <value>
        /// The Iata other charge code master due flag.
        /// </value>
        Nullable<char> MasterDue { get; set; }

        /// <summary>
        /// Get or set the Iata other charge code house due flag.
        /// </summary>
        /// <value>
        /// The Iata other charged code house due falg
        /// </value>
        Nullable<char> HouseDue { get; set; }

        /// <summary>
        /// Get or set the IataOtherCahrgeCode DefaultMaster flag.
        /// </summary>
        /// <value>
        /// The Iata other Charge Code Default Master flag.
        /// </value>
        bool DefaultOnMaster { get; set; }

        /// <summary>
        /// Get or set the IataOtherChargeCode DefaultHouse flag.
        /// </summary>
        /// <value>
        /// The Iata other charge code default house flag.
        /// </value>
        bool DefaultOnHouse { get; set; }

        
        /// <summary>
        /// Gets or sets the created by user.
        /// </summary>
        /// <value>The created by.</value>
        Guid CreatedBy { get; set; }
 
        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        /// <value>The created on.</value>
        DateTime CreatedOn { get; set; }
   
        /// <summary>
        /// Gets or sets the modified by user.
        /// </summary>
        /// <value>The modified by.</value>
        Nullable<Guid> ModifiedBy { get; set; }
 
        /// <summary>
        /// Gets or sets the modified on.
        /// </summary>
        /// <value>The modified on.</value>
        Nullable<DateTime> ModifiedOn { get; set; }
    }
}
