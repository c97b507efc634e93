/*
 * Describes the CfspControlRole properties through named members, each getter passing its property
 * name to the inherited Get. Unlike most descriptors in this group, it derives from
 * RoleBasePropertyDescriptor. RoleType uses the generic Get to return a
 * RoleTypePropertyDescriptor; every other member returns the untyped descriptor.
 */
#region

using FensaFen.Util;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel {
  public static partial class EntityPropertyDescriptors {
    #region Class - CfspControlRolePropertyDescriptor - BusinessEntity

    public class CfspControlRolePropertyDescriptor : RoleBasePropertyDescriptor {

      /// <summary>
      /// Root descriptor, built once from typeof(CfspControlRole) via the protected constructor,
      /// which passes the type on to RoleBasePropertyDescriptor.
      /// </summary>
      internal static CfspControlRolePropertyDescriptor Instance = new CfspControlRolePropertyDescriptor(typeof(CfspControlRole));

      public CfspControlRolePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) :
        base(pParentDescriptor, pPropertyPath) {
      }

      protected CfspControlRolePropertyDescriptor(System.Type pComponentType) :
        base(pComponentType) {
      }


      public AdaptedPropertyDescriptor CfspControlRoleID {
        get { return Get("CfspControlRoleID"); }
      }

      public AdaptedPropertyDescriptor RoleTypeID {
        get { return Get("RoleTypeID"); }
      }

      public AdaptedPropertyDescriptor OrganisationID {
        get { return Get("OrganisationID"); }
      }

      public AdaptedPropertyDescriptor RoleName {
        get { return Get("RoleName"); }
      }

      public AdaptedPropertyDescriptor PrintClientName {
        get { return Get("PrintClientName"); }
      }

      /// <summary>
      /// The member is named Description_, but the name passed to Get is Description. When renaming
      /// either side, the string must stay equal to the entity's property name, not to this
      /// member's name.
      /// </summary>
      public AdaptedPropertyDescriptor Description_ {
        get { return Get("Description"); }
      }

      public AdaptedPropertyDescriptor RoleSettings {
        get { return Get("RoleSettings"); }
      }

      public AdaptedPropertyDescriptor CreatedOn {
        get { return Get("CreatedOn"); }
      }

      public AdaptedPropertyDescriptor CreatedBy {
        get { return Get("CreatedBy"); }
      }

      public AdaptedPropertyDescriptor ModifiedOn {
        get { return Get("ModifiedOn"); }
      }

      public AdaptedPropertyDescriptor ModifiedBy {
        get { return Get("ModifiedBy"); }
      }

      public AdaptedPropertyDescriptor RowVersion {
        get { return Get("RowVersion"); }
      }

      public AdaptedPropertyDescriptor AccessRights {
        get { return Get("AccessRights"); }
      }

      /// <summary>
      /// Settings and RoleSettings are two separate names passed to Get, each returning its own
      /// descriptor. Neither getter is derived from the other.
      /// </summary>
      public AdaptedPropertyDescriptor Settings {
        get { return Get("Settings"); }
      }

      public AdaptedPropertyDescriptor RoleMemberships {
        get { return Get("RoleMemberships"); }
      }

      public RoleTypePropertyDescriptor RoleType {
        get { return Get<RoleTypePropertyDescriptor>("RoleType"); }
      }

      #endregion
    }
  }
}
