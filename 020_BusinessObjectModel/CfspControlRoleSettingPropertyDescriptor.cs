/*
 * Names the properties of CfspControlRoleSetting as descriptor members, each getter handing its
 * property name to the inherited Get. CfspControlRole and NctsRole use the generic Get and return
 * typed descriptors; the first is the CfspControlRolePropertyDescriptor defined in this group.
 */
#region

using FensaFen.Util;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel {
  public static partial class EntityPropertyDescriptors {


    #region Class - CfspControlRoleSettingPropertyDescriptor - BusinessEntity

    public class CfspControlRoleSettingPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

      internal static CfspControlRoleSettingPropertyDescriptor Instance = new CfspControlRoleSettingPropertyDescriptor(typeof(CfspControlRoleSetting));

      public CfspControlRoleSettingPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) :
        base(pParentDescriptor, pPropertyPath) {
      }

      protected CfspControlRoleSettingPropertyDescriptor(System.Type pComponentType) :
        base(pComponentType) {
      }


      public AdaptedPropertyDescriptor CfspControlRoleID {
        get { return Get("CfspControlRoleID"); }
      }

      public AdaptedPropertyDescriptor RoleID {
        get { return Get("RoleID"); }
      }

      public AdaptedPropertyDescriptor BadgeID {
        get { return Get("BadgeID"); }
      }

      /// <summary>
      /// The member Name_ looks up the string Name. The string, not the member name, is what must
      /// match the entity property.
      /// </summary>
      public AdaptedPropertyDescriptor Name_ {
        get { return Get("Name"); }
      }

      public AdaptedPropertyDescriptor AuthorisedForImportCFSP {
        get { return Get("AuthorisedForImportCFSP"); }
      }

      public AdaptedPropertyDescriptor AutoPrintCfspRevenueReport {
        get { return Get("AutoPrintCfspRevenueReport"); }
      }

      public AdaptedPropertyDescriptor RowVersion {
        get { return Get("RowVersion"); }
      }

      public CfspControlRolePropertyDescriptor CfspControlRole {
        get { return Get<CfspControlRolePropertyDescriptor>("CfspControlRole"); }
      }

      /// <summary>
      /// Returns an NctsRolePropertyDescriptor. The lookup uses only the string NctsRole and is
      /// independent of the RoleID member above.
      /// </summary>
      public NctsRolePropertyDescriptor NctsRole {
        get { return Get<NctsRolePropertyDescriptor>("NctsRole"); }
      }

      #endregion
    }
  }
}
