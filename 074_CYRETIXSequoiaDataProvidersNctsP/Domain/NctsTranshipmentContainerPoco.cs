/*
 * Maps one container row of [Ncts].[NctsTranshipmentContainer] for PetaPoco, and each row points
 * to its parent transhipment through NctsTranshipmentId. The Guid key must be set before an insert
 * because autoIncrement is off.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [global::PetaPoco.TableName("[Ncts].[NctsTranshipmentContainer]")]
    [global::PetaPoco.PrimaryKey("NctsTranshipmentContainerID", autoIncrement = false)]
    public class NctsTranshipmentContainerPoco
    {
        [global::PetaPoco.Column("NctsTranshipmentContainerID")]
        public Guid NctsTranshipmentContainerId { get; set; }

        [global::PetaPoco.Column("NctsTranshipmentID")]
        public Guid NctsTranshipmentId { get; set; }

        [global::PetaPoco.Column("ContainerNumber")]
        public string ContainerNumber { get; set; }
    }
}
