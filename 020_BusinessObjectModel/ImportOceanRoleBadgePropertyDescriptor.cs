using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        #region ImportOceanRoleBadgePropertyDescriptor

        public partial class ImportOceanRoleBadgePropertyDescriptor :
          CYRETIXBusinessObjectPropertyDescriptor
        {
            #region constructors

            /// <summary>
            /// Constructor for a new FensaFen.Util.PropertyDescriptor with the given
            /// parent descriptor and property path.
            /// </summary>
            /// <param name="pParentDescriptor">
            /// Returns the parent descriptor of which this is a part, e.g. if the parent is
            /// an aggregate (complex) property with several atomic children.
            /// </param>
            /// <param name="pPropertyPath">
            /// Returns or sets the property or field name (can be multi-level)
            /// for which this is the descriptor, e.g. if this is an aggregate (complex) property,
            /// all the children (component properties) will have descriptors with their names
            /// concatenated with the parent name and a period between them.
            /// </param>
            public ImportOceanRoleBadgePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor , pPropertyPath) { }
            
            protected ImportOceanRoleBadgePropertyDescriptor( System.Type pComponentType )
              : base( pComponentType )
            { }



            #endregion constructors


            #region public properties

            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ImportOceanRoleBadgeID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ImportOceanRoleBadgeID
            {
                get { return this.Get("ImportOceanRoleBadgeID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ImportOceanRoleID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ImportOceanRoleID
            {
                get { return this.Get("ImportOceanRoleID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="BadgeID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor BadgeID
            {
                get { return this.Get("BadgeID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="CreatedOn"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor CreatedOn
            {
                get { return this.Get("CreatedOn"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="CreatedBy"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor CreatedBy
            {
                get { return this.Get("CreatedBy"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="RowVersion"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor RowVersion
            {
                get { return this.Get("RowVersion"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="Badge"/>.
            ///</summary>
            public BadgePropertyDescriptor Badge
            {
                get { return this.Get<BadgePropertyDescriptor>("Badge"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ImportOceanRoleSetting"/>.
            ///</summary>
            public ImportOceanRoleSettingPropertyDescriptor ImportOceanRoleSetting
            {
                get { return this.Get<ImportOceanRoleSettingPropertyDescriptor>("ImportOceanRoleSetting"); }
            }
            #endregion public properties

            internal static ImportOceanRoleBadgePropertyDescriptor Instance = 
              new ImportOceanRoleBadgePropertyDescriptor( typeof(ImportOceanRoleBadge));
        }

        #endregion ImportOceanRoleBadgePropertyDescriptor

    } // EntityPropertyDescriptors class

} // CYRETIX.Sequoia.BusinessObjectModel namespace
