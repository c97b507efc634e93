/*
 * Supplies named descriptors for the CommunityTransit properties, each getter passing the property
 * name to the inherited Get. A shared Instance is built from the entity type.
 */
#region

using FensaFen.Util;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel {
  public static partial class EntityPropertyDescriptors {



    #region Class - CommunityTransitPropertyDescriptor - BusinessEntity

    public class CommunityTransitPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

      internal static CommunityTransitPropertyDescriptor Instance = new CommunityTransitPropertyDescriptor(typeof(CommunityTransit));

      public CommunityTransitPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) :
        base(pParentDescriptor, pPropertyPath) {
      }

      protected CommunityTransitPropertyDescriptor(System.Type pComponentType) :
        base(pComponentType) {
      }


      public AdaptedPropertyDescriptor CommunityTransitID {
        get { return Get("CommunityTransitID"); }
      }

      public AdaptedPropertyDescriptor Code {
        get { return Get("Code"); }
      }

      /// <summary>
      /// The member carries a trailing underscore but passes Description to Get, the same pattern
      /// as CfspControlRolePropertyDescriptor.Description_. The string is what must match the
      /// entity property.
      /// </summary>
      public AdaptedPropertyDescriptor Description_ {
        get { return Get("Description"); }
      }

      public AdaptedPropertyDescriptor ActiveTo {
        get { return Get("ActiveTo"); }
      }

      #endregion
    }
  }
}
