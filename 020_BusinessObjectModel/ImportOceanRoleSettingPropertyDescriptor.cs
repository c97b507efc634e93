using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        #region ImportOceanRoleSettingPropertyDescriptor

        public partial class ImportOceanRoleSettingPropertyDescriptor :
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
            public ImportOceanRoleSettingPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor , pPropertyPath) { }
            
            protected ImportOceanRoleSettingPropertyDescriptor( System.Type pComponentType )
              : base( pComponentType )
            { }



            #endregion constructors


            #region public properties

            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ImportOceanRoleID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ImportOceanRoleID
            {
                get { return this.Get("ImportOceanRoleID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="RoleID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor RoleID
            {
                get { return this.Get("RoleID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="Name_"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Name_
            {
                get { return this.Get("Name"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="DefaultRepresentationID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor DefaultRepresentationID
            {
                get { return this.Get("DefaultRepresentationID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="RowVersion"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor RowVersion
            {
                get { return this.Get("RowVersion"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ImportOceanRole"/>.
            ///</summary>
            public ImportOceanRolePropertyDescriptor ImportOceanRole
            {
                get { return this.Get<ImportOceanRolePropertyDescriptor>("ImportOceanRole"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="Representation"/>.
            ///</summary>
            public RepresentationPropertyDescriptor Representation
            {
                get { return this.Get<RepresentationPropertyDescriptor>("Representation"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ImportOceanRoleBadges"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ImportOceanRoleBadges
            {
                get { return this.Get("ImportOceanRoleBadges"); }
            }
            #endregion public properties

            internal static ImportOceanRoleSettingPropertyDescriptor Instance = 
              new ImportOceanRoleSettingPropertyDescriptor( typeof(ImportOceanRoleSetting));
        }

        #endregion ImportOceanRoleSettingPropertyDescriptor

    } // EntityPropertyDescriptors class

} // CYRETIX.Sequoia.BusinessObjectModel namespace
