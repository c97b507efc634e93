// Written for the build: the extension form in which the orchestration engine's activities (142) turn a lookup row's
// primary key into its enum member (ertsRecord.CustomsStatusID.Value.GetEnum<CustomsStatusEnum>()); it hands on to
// PrimaryKeyAttribute.GetEnum, which reads the [PrimaryKey] of each member.
using System;

namespace CYRETIX.Sequoia.DirectDataAccess
{
    public static class PrimaryKeyExtensions
    {
        public static TEnum GetEnum<TEnum>(this Guid primaryKey)
        {
            return PrimaryKeyAttribute.GetEnum<TEnum>(primaryKey);
        }
    }
}
