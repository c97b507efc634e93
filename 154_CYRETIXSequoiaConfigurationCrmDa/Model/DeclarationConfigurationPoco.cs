/*
 * PetaPoco mapping for the UseItemFavourites column of the declaration configuration table; its
 * key is assigned, not generated.
 */
using PetaPoco;
namespace CYRETIX.Sequoia.Configuration.Crm.DataProvider.PetaPoco.Model
{
    [TableName("[Declaration].[DeclarationConfiguration]")]
    [PrimaryKey("DeclarationConfigurationID", autoIncrement = false)]
    public class DeclarationConfigurationPoco
    {
        [Column("UseItemFavourites")]
        public bool UseItemFavourites { get; set; }
    }
}
