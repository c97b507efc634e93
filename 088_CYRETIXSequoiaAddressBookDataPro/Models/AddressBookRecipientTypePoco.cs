/*
 * Maps rows of the AddressBookRecipientType table to a caller-assigned Guid key and a Name through
 * PetaPoco attributes.
 */
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.AddressBook.DataProvider.Models
{
    [TableName("[Dormelio].[AddressBookRecipientType]")]
    [PrimaryKey("AddressBookRecipientTypeID", autoIncrement = false)]
    public class AddressBookRecipientTypePoco
    {
        [Column("AddressBookRecipientTypeID")]
        public Guid AddressBookRecipientTypeId { get; set; }

        [Column("Name")]
        public string Name { get; set; }
    }
}
