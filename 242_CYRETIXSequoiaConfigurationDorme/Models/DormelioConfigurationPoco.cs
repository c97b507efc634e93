/*
 * Maps a Dormelio Setting row for PetaPoco as a GUID key and one flag. The caller assigns the key
 * before insert because it is not auto-incremented.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.Configuration.Dormelio.PetaPoco.Models
{
    [TableName("[Dormelio].[Setting]")]
    [PrimaryKey("SettingID", autoIncrement = false)]
    public class DormelioConfigurationPoco
    {
        [Column("SettingID")]
        public Guid Id { get; set; }

        [Column("IsAirlineExportFallbackEnabled")] 
        public bool IsAirlineExportFallbackEnabled { get; set; }
    }
}
