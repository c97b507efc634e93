using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    //** AMEND THIS FILE AS LITTLE AS POSSIBLE! **

    // Defines the contract for the data representing a Badge

    public interface IBadgeData
    {
        Guid BadgeId { get; set; }
        string BadgeCode { get; set; }
        string BadgeLocation { get; set; }
        string BadgeGateway { get; set; }
    }
}
