/*
 * Maps rows of the [Job].[UnassignedAgentInventoryRecordsView] view onto objects for PetaPoco
 * reads. It can also list the class's property names, with Guid "Id" suffixes rewritten as "ID".
 */
using PetaPoco;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace CYRETIX.Sequoia.DataProviders.AgentInventory.PetaPoco.Domain
{
    [TableName("[Job].[UnassignedAgentInventoryRecordsView]")]
    [PrimaryKey("AgentInventoryID", autoIncrement = false)]
    public class AgentInventoryNotLinkedToJobPoco
    {
        [Column("AgentInventoryID")]
        public Guid AgentInventoryId { get; set; }

        [Column("AirWaybillMaster")]
        public string AirWaybillMaster { get; set; }

        [Column("AirWaybillHouse")]
        public string AirWaybillHouse { get; set; }

        [Column("AirWaybillSplitReference")]
        public string AirWaybillSplitReference { get; set; }

        [Column("ShedCode")]
        public string Shed { get; set; }

        [Column("Origin")]
        public string Origin { get; set; }

        [Column("Destination")]
        public string Destination { get; set; }

        [Column("GoodsDescription")]
        public string GoodsDescription { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Walks the public properties by reflection and returns one name per property, in the
        /// order reflection yields them. Names come from the properties, not from the Column
        /// attributes, so Shed is returned as "Shed" rather than "ShedCode".
        /// </summary>
        public static List<string> GetPropertyNames()
        {
            var propNames = new List<string>();
            foreach (PropertyInfo prop in typeof(AgentInventoryNotLinkedToJobPoco).GetProperties())
            {
                var propName = prop.Name;
                if (prop.PropertyType == typeof(Guid) && prop.Name.EndsWith("Id", StringComparison.CurrentCulture))
                {
                    // Drops the last two characters and appends "ID", so AgentInventoryId becomes
                    // AgentInventoryID. String properties such as AirWaybillMaster pass through
                    // unchanged.
                    propName = prop.Name.Substring(0, prop.Name.Length - 2) + "ID";
                }
                propNames.Add(propName);
            }

            return propNames;
        }
    }
}
