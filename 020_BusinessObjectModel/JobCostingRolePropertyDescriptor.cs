using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        #region JobCostingRolePropertyDescriptor

        public partial class JobCostingRolePropertyDescriptor :
          RoleBasePropertyDescriptor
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
            public JobCostingRolePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor , pPropertyPath) { }
            
            protected JobCostingRolePropertyDescriptor( System.Type pComponentType )
              : base( pComponentType )
            { }



            #endregion constructors


            #region public properties

            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="JobCostingRoleID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor JobCostingRoleID
            {
                get { return this.Get("JobCostingRoleID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="RoleTypeID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor RoleTypeID
            {
                get { return this.Get("RoleTypeID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="RoleName"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor RoleName
            {
                get { return this.Get("RoleName"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="OrganisationID"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor OrganisationID
            {
                get { return this.Get("OrganisationID"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="PrintClientName"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor PrintClientName
            {
                get { return this.Get("PrintClientName"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="Description_"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Description_
            {
                get { return this.Get("Description"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="RoleSettings"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor RoleSettings
            {
                get { return this.Get("RoleSettings"); }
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
            /// AdaptedPropertyDescriptor corresponding to <see cref="ModifiedOn"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn
            {
                get { return this.Get("ModifiedOn"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ModifiedBy"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ModifiedBy
            {
                get { return this.Get("ModifiedBy"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="RowVersion"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor RowVersion
            {
                get { return this.Get("RowVersion"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="AccessRights"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor AccessRights
            {
                get { return this.Get("AccessRights"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="Settings"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor Settings
            {
                get { return this.Get("Settings"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="RoleMemberships"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor RoleMemberships
            {
                get { return this.Get("RoleMemberships"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="RoleType"/>.
            ///</summary>
            public RoleTypePropertyDescriptor RoleType
            {
                get { return this.Get<RoleTypePropertyDescriptor>("RoleType"); }
            }
            #endregion public properties

            internal static JobCostingRolePropertyDescriptor Instance = 
              new JobCostingRolePropertyDescriptor( typeof(JobCostingRole));
        }

        #endregion JobCostingRolePropertyDescriptor

    } // EntityPropertyDescriptors class

} // CYRETIX.Sequoia.BusinessObjectModel namespace
