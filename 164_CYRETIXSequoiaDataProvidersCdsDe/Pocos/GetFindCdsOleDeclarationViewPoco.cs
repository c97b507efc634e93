namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    using System;
    using System.Collections.Generic;
    using global::PetaPoco;
    using System.Reflection;

    /// <summary>
    /// poco for database view [Cds].[OfflineExportDeclarationView]
    /// </summary>
    [TableName("[Cds].[OfflineExportDeclarationView]")]
    [PrimaryKey("CdsOfflineExportDeclarationID", autoIncrement = false)]
    public class GetFindCdsOleDeclarationViewPoco
    {
        #region [ ===================[ Properties ]=================== ]
        /// <summary>
        /// UniqueConsignmentReference
        /// </summary>
        [Column("UniqueConsignmentReference")]
        public string UniqueConsignmentReference { get; set; }

        /// <summary>
        /// MovementReferenceNumber
        /// </summary>
        [Column("MovementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// ImportClearanceStatus
        /// </summary>
        [Column("ImportClearanceStatus")]
        public string ImportClearanceStatus { get; set; }

        /// <summary>
        /// CreatedOn
        /// </summary>
        [Column("CreatedOn")]
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// ModifiedOn
        /// </summary>
        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// JobReference
        /// </summary>
        [Column("JobReference")]
        public string JobReference { get; set; }

        /// <summary>
        /// DeclarationStatus
        /// </summary>
        [Column("DeclarationStatus")]
        public string DeclarationStatus { get; set; }

        /// <summary>
        /// CdsOfflineExportDeclarationId
        /// </summary>
        [Column("CdsOfflineExportDeclarationID")]
        public Guid CdsOfflineExportDeclarationId { get; set; }

        /// <summary>
        /// JobHeaderId
        /// </summary>
        [Column("JobHeaderID")]
        public Guid JobHeaderId { get; set; }

        #endregion [___________________Properties___________________]




        #region [ ===================[ Methods ]=================== ]
        #region [ -------------------[ static ]------------------- ]
        /// <summary>
        /// Gets the column names i.e. the properties whid have the PetaPoco column attribute
        /// </summary>
        /// <returns>
        /// The <see cref="List{String}"/>.
        /// </returns>
        public static List<String> GetPropertyNames()
        {
            var retVal = new List<String>();

            // Replaces Id by ID, just to honor database conventions
            foreach (var prop in typeof(GetFindCdsOleDeclarationViewPoco).GetProperties())
            {
                String name = prop.Name;

                // if it is a Guid type and the column ends with Id, replace by ID
                if (prop.PropertyType == typeof(System.Guid) && prop.Name.EndsWith("Id", StringComparison.CurrentCulture))
                {
                    name = prop.Name.Substring(0, prop.Name.Length - 2) + "ID";
                }

                retVal.Add(name);
            }

            return retVal;
        }
        #endregion [____________________static___________________]
        #endregion [_______________________Methods_______________________]
    }
}
