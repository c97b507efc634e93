/*
 * Holds identifier strings for shipment categories: basic and house types, plus ocean and road
 * master and house categories.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class ShipmentCategory
    {
        public const string Basic = "F7434D2D-BF06-4523-8B8C-9E3F00A59F64";
        /// <summary>
        /// House, OceanHouse and RoadHouse are different values, so a check against House does not
        /// match an ocean or road house shipment.
        /// </summary>
        public const string House ="EC3693BB-28E7-4225-AAD3-9E3F00A616B0";
        public const string CoLoadHouse = "047AA2B3-F022-4308-8DA8-9E3F00A62213";
        public const string BackToBackHouse = "7C6E2C11-3B8C-41AD-B6C9-9E3F00A6317E";
        //Ocean C21 Categories
        public const string OceanMaster = "3F2AB917-5AB1-4622-ADF8-9E7600F152C8";
        public const string OceanHouse = "1DE83673-EC01-4B1B-84B5-9E7600F174EB";
        //Road C21 Categories
        public const string RoadHouse = "C0ECADBA-8CE7-40E5-A895-7681661F4F4A";
        public const string RoadMaster = "64A413F7-77B8-41CE-A8BF-A57283B0A63A";

    }
}
