/*
 * Maps rows of the AddressBookRecipient table through PetaPoco, and AddressBookRecipientTypeId
 * shares its column name with the recipient-type table's key.
 */
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.AddressBook.DataProvider.Models
{
    [TableName("[Dormelio].[AddressBookRecipient]")]
    [PrimaryKey("AddressBookRecipientID", autoIncrement = false)]
    public class AddressBookRecipientPoco
    {
        [Column("AddressBookRecipientID")]
        public Guid AddressBookRecipientId { get; set; }

        [Column("AddressBookRecipientTypeID")]
        public Guid AddressBookRecipientTypeId { get; set; }

        [Column("Code")]
        public string Code { get; set; }

        [Column("Pima")]
        public string Pima { get; set; }
    }
}
