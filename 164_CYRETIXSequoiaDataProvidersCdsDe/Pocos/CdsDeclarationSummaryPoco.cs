/*
 * Maps a short summary of a [Cds].[CdsDeclaration] row and can list the column names it maps.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[Cds].[CdsDeclaration]")]
    [global::PetaPoco.PrimaryKey("DeclarationID", autoIncrement = false)]
    public class CdsDeclarationSummaryPoco
    {
        [global::PetaPoco.Column("DeclarationID")]
        public Guid DeclarationId { get; set; }
        [global::PetaPoco.Column("LocalReferenceNumber")]
        public string LocalReferenceNumber { get; set; }
        [global::PetaPoco.Column("MovementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }
        [global::PetaPoco.Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }
        [global::PetaPoco.Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Reflects over the public properties and collects the Name of each Column attribute, so
        /// the result holds column names, not property names; for example, DeclarationId yields
        /// "DeclarationID". Properties without a Column attribute are skipped. The order follows
        /// GetProperties, which .NET does not guarantee.
        /// </summary>
        public static List<string> GetPropertyNames()
        {
            var names = new List<string>();

            foreach (var propInfo in typeof(CdsDeclarationSummaryPoco).GetProperties())
            {
                var attrs = propInfo.GetCustomAttributes(true);
                foreach (var attr in attrs)
                {
                    if (attr is global::PetaPoco.ColumnAttribute poco)
                    {
                        names.Add(poco.Name);
                    }
                }
            }
            return names;
        }
    }
}
