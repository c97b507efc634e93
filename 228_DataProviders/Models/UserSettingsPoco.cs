/*
 * Maps [System].[UserSettings] rows, each holding one versioned key and value string for a user,
 * and renders a row as text.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco.Models
{
    [TableName("[System].[UserSettings]")]
    [PrimaryKey("UserSettingsID", autoIncrement = false)]
    public class UserSettingsPoco
    {        
        [Column("UserSettingsID")]
        public Guid Id { get; set; }

        [Column("UserID")]
        public Guid UserId { get; set; }

        [Column("Version")]
        public string Version { get; set; }

        [Column("Key")]
        public string Key { get; set; }

        [Column("Value")]
        public string Value { get; set; }    

        /// <summary>
        /// Lists every field in brackets, such as "Key [Theme], Value [Dark]"; a null string field
        /// shows as empty brackets.
        /// </summary>
        public override string ToString()
        {
            return string.Format("UserSettingsID [{0}], UserID [{1}], Version [{2}], Key [{3}], Value [{4}]", Id, UserId, Version, Key, Value); 
        }
    }
}
