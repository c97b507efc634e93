/*
 * Holds a house number and optional buyer and seller ids as plain settable properties.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.Ics.PetaPoco
{
    internal class SerializableTemplateHouseData
    {
        public int HouseNumber { get; set; }
        public Guid? BuyerId { get; set; }
        public Guid? SellerId { get; set; }
    }
}
