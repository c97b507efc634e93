/*
 * Flat address record for collection and delivery notes, handed to the data provider. The country
 * is held three ways: a nullable id that CollectionDeliveryNoteAddressDataExtensions resolves to a
 * lookup DTO, plus its name and its code as text. Three flags mark the address as a delivery,
 * collection or primary address.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.TransportationService.Model
{
    class CollectionDeliveryNoteAddressData : ICollectionDeliveryNoteAddressData
    {
        public Guid PrimaryKey { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string Street3 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostCode { get; set; }
        public Guid? CountryId { get; set; }
        public string CountryName { get; set; }
        public string CountryCode { get; set; }
        public string Eori { get; set; }
        public bool IsDelivery { get; set; }
        public bool IsPrimaryAddress { get; set; }
        public bool IsCollection { get; set; }
    }
}
