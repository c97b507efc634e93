/*
 * Maps the ShortCode and Name columns of a [Crm].[Account] row into an object through PetaPoco
 * column attributes.
 */
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.Pocos
{
    [TableName("[Crm].[Account]")]
    [PrimaryKey("AccountID", autoIncrement = false)]
    public class AccountSummaryPoco
    {
        [Column(@"ShortCode")]
        public string ShortCode { get; set; }
        [Column(@"Name")]
        public string Name { get; set; }
    }
}
