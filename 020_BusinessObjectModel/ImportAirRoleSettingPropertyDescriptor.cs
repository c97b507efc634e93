/*
 * Gives typed access to the property descriptors of ImportAirRoleSetting. Each property fetches
 * its descriptor by name through the base class's Get, and a shared static instance is built for
 * that entity type.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        #region ImportAirRoleSettingPropertyDescriptor

        public partial class ImportAirRoleSettingPropertyDescriptor :
          CYRETIXBusinessObjectPropertyDescriptor
        {
            #region constructors







            #endregion constructors


            #region public properties

            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ImportAirRole"/>.
            ///</summary>
            public ImportAirRolePropertyDescriptor ImportAirRole
            {
                // The generic Get returns an ImportAirRolePropertyDescriptor, so callers can reach
                // the related role's own descriptors from here.
                get { return this.Get<ImportAirRolePropertyDescriptor>("ImportAirRole"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="Representation"/>.
            ///</summary>
            public RepresentationPropertyDescriptor Representation
            {
                // The key is a literal string that renaming the property will not update, so the
                // two must be kept in step.
                get { return this.Get<RepresentationPropertyDescriptor>("Representation"); }
            }
            ///<summary>
            /// AdaptedPropertyDescriptor corresponding to <see cref="ImportAirRoleBadges"/>.
            ///</summary>
            public FensaFen.Util.AdaptedPropertyDescriptor ImportAirRoleBadges
            {
                // The non-generic Get yields only a plain AdaptedPropertyDescriptor, with no typed
                // members to navigate into.
                get { return this.Get("ImportAirRoleBadges"); }
            }
            #endregion public properties

            /// <summary>
            /// Created once with the ImportAirRoleSetting type, so every lookup resolves against
            /// that entity's properties.
            /// </summary>
            internal static ImportAirRoleSettingPropertyDescriptor Instance = 
              new ImportAirRoleSettingPropertyDescriptor( typeof(ImportAirRoleSetting));
        }

        #endregion ImportAirRoleSettingPropertyDescriptor

    } // EntityPropertyDescriptors class

} // CYRETIX.Sequoia.BusinessObjectModel namespace
