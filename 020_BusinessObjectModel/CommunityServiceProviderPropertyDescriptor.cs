/*
 * Provides named descriptors for the three CommunityServiceProvider properties, each getter
 * passing its property name to the inherited Get. The static Instance is built from the entity
 * type through the protected constructor.
 */
#region

using FensaFen.Util;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel {
  public static partial class EntityPropertyDescriptors {


    #region Class - CommunityServiceProviderPropertyDescriptor - BusinessEntity

    public class CommunityServiceProviderPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {

      internal static CommunityServiceProviderPropertyDescriptor Instance = new CommunityServiceProviderPropertyDescriptor(typeof(CommunityServiceProvider));

      public CommunityServiceProviderPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) :
        base(pParentDescriptor, pPropertyPath) {
      }

      protected CommunityServiceProviderPropertyDescriptor(System.Type pComponentType) :
        base(pComponentType) {
      }


      public AdaptedPropertyDescriptor CommunityServiceProviderID {
        get { return Get("CommunityServiceProviderID"); }
      }

      /// <summary>
      /// Like the key and RowVersion members, ProviderName returns the untyped descriptor. No
      /// member of this class leads on to a typed related descriptor.
      /// </summary>
      public AdaptedPropertyDescriptor ProviderName {
        get { return Get("ProviderName"); }
      }

      public AdaptedPropertyDescriptor RowVersion {
        get { return Get("RowVersion"); }
      }

      #endregion
    }
  }
}
