/*
 * Maps each row of the AddressBookMessage table to an object through PetaPoco attributes, one
 * property per named column.
 */
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.AddressBook.DataProvider.Models
{
    [TableName("[Dormelio].[AddressBookMessage]")]
    [PrimaryKey("AddressBookMessageID", autoIncrement = false)]
    public class AddressBookMessagePoco
    {
        [Column("AddressBookMessageID")]
        public Guid AddressBookMessageId { get; set; }

        [Column("AddressBookRecipientID")]
        public Guid AddressBookRecipientId { get; set; }

        [Column("Name")]
        public string Name { get; set; }

        [Column("Pima")]
        public string Pima { get; set; }
    }
}
