namespace CYRETIX.Sequoia.DirectDataAccess
{
    /// <summary> Job task. </summary>
    /// <remarks> Table [Sequoia].[dbo].[JobTask]. </remarks>
    public enum JobTaskEnum
    {
        /// <summary> None. </summary>
        None = 0,
        /// <summary> Imports Air Inventory Consignment. </summary>
        [PrimaryKey("89e317b4-3202-4a9f-825e-9e2300ab8dcd")]
        JobtaskImportsAirInventoryconsignment,
        /// <summary> The jobtask imports air customs action. </summary>
        [PrimaryKey("ab67b9b8-cb79-4413-8583-9e2300abd03f")]
        JobtaskImportsAirCustomsaction,
        /// <summary> Jobtask shipment. </summary>
        [PrimaryKey("b9c6ddb0-6747-4047-a44d-9e250107c2d8")]
        JobtaskShipment,
        /// <summary> The jobtask exports air customs action. </summary>
        [PrimaryKey("3bd897c6-4ab3-497f-9f09-9e3f00f2e167")]
        JobtaskExportsAirCustomsaction,
        /// <summary> The jobtask imports ocean customs action. </summary>
        [PrimaryKey("e3a05487-5d80-451a-9d60-9e7200d45187")]
        JobtaskImportsOceanCustomsaction,
        /// <summary> The jobtask exports ocean customs action. </summary>
        [PrimaryKey("c84fcf4a-d222-4578-9569-9e7500d492cd")]
        JobtaskExportsOceanCustomsaction,
        /// <summary> Jobtask DEP arrive goods. </summary>
        [PrimaryKey("b86d979f-e214-4ea6-94dd-9e8400dd55a7")]
        JobtaskDepArrivegoods,
        /// <summary> Jobtask customswarehouse stock header. </summary>
        [PrimaryKey("a46fbfa3-4e67-445a-84c0-a39900838418")]
        JobtaskCustomswarehouseStockheader
    }
}
