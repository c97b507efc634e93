using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.ReferenceDataService.PetaPoco.Models
{
    /// <summary>
    /// A row of [System].[Country], with the columns the reference data provider reads.
    /// </summary>
    [TableName("[System].[Country]")]
    [PrimaryKey("CountryID", autoIncrement = false)]
    public class CountryPoco
    {
        [Column(Name = "CountryID")]
        public Guid CountryId { get; set; }
        public string CountryName { get; set; }
        public string IsoCode { get; set; }
    }
}
