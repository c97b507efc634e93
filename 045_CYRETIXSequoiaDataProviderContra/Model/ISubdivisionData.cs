using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Used to transport data between subdivision data providers and service layer
    /// </summary>
    public interface ISubDivisionData
    {
        /// <summary>
        /// The unique reference to the subdivision
        /// </summary>
        Guid SubDivisonId { get; set; }
        
        /// <summary>
        /// The subdivision code
        /// </summary>
        string SubDivisionCode { get; set; }

        /// <summary>
        /// The subdivision description
        /// </summary>
        string Description { get; set; }
    }
}
