/*
 * Declares a shed with a code and a required location Guid.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    public interface IQuanebexShedData
    {
        Guid QuanebexShedId { get; set; }
        string Code { get; set; }
        Guid LocationId { get; set; }
        
    }
}
