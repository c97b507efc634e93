/*
 * Gives descriptors for the properties of the User and WarehouseTypeCode entities, one accessor
 * per property, so callers name entity properties through members rather than loose strings. Each
 * accessor hands a fixed property name to the base Get. The Organisation, Team and Site accessors
 * call Get<T> instead, which returns a typed descriptor whose own members carry the path on into
 * the related entity. Each class keeps a static Instance, built from its entity type, as the
 * starting point for such paths.
 */
using System;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
  public static partial class EntityPropertyDescriptors
  {
      public partial class UserPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor
      {
          public AdaptedPropertyDescriptor IsActiveDirectoryUser
          {
              get { return Get("IsActiveDirectoryUser"); }
          }

          public AdaptedPropertyDescriptor Extention
          {
              get { return Get("Extention"); }
          }

          public AdaptedPropertyDescriptor MobilePhone
          {
              get { return Get("MobilePhone"); }
          }

          public AdaptedPropertyDescriptor CreatedOn
          {
              get { return Get("CreatedOn"); }
          }

          public AdaptedPropertyDescriptor CreatedBy
          {
              get { return Get("CreatedBy"); }
          }

          public AdaptedPropertyDescriptor ModifiedOn
          {
              get { return Get("ModifiedOn"); }
          }

          public AdaptedPropertyDescriptor ModifiedBy
          {
              get { return Get("ModifiedBy"); }
          }

          public AdaptedPropertyDescriptor EmailAddress
          {
              get { return Get("EmailAddress"); }
          }

          public AdaptedPropertyDescriptor WindowsSID
          {
              get { return Get("WindowsSID"); }
          }

          public AdaptedPropertyDescriptor AllowImpersonation
          {
              get { return Get("AllowImpersonation"); }
          }

          public AdaptedPropertyDescriptor ExternalId
          {
              get { return Get("ExternalId"); }
          }

          public AdaptedPropertyDescriptor RowVersion
          {
              get { return Get("RowVersion"); }
          }

          public AdaptedPropertyDescriptor UniqueExternalId
          {
              get { return Get("UniqueExternalId"); }
          }

          public AdaptedPropertyDescriptor UserPrincipalName
          {
              get { return Get("UserPrincipalName"); }
          }

          /// <summary>
          /// Uses Get&lt;T&gt; rather than Get, so the result exposes the organisation's own
          /// descriptors. A path from a user to one of its organisation's members can then be
          /// written in one expression. Team and Site below follow the same pattern.
          /// </summary>
          public OrganisationPropertyDescriptor Organisation
          {
              get { return Get<OrganisationPropertyDescriptor>("Organisation"); }
          }

          public TeamPropertyDescriptor Team
          {
              get { return Get<TeamPropertyDescriptor>("Team"); }
          }

          public SitePropertyDescriptor Site
          {
              get { return Get<SitePropertyDescriptor>("Site"); }
          }

          /// <summary>
          /// Returned as a plain AdaptedPropertyDescriptor, so unlike Organisation it offers no
          /// typed members for going further into the memberships.
          /// </summary>
          public AdaptedPropertyDescriptor RoleMemberships
          {
              get { return Get("RoleMemberships"); }
          }

          /// <summary>
          /// Declared with new, which hides the inherited Instance, so
          /// UserPropertyDescriptor.Instance gives the root descriptor built for User.
          /// </summary>
          internal static new UserPropertyDescriptor Instance = new UserPropertyDescriptor(typeof(User));
      }

      public class WarehouseTypeCodePropertyDescriptor : AdaptedPropertyDescriptor
      {
          /// <summary>
          /// Builds a nested descriptor from the parent descriptor plus the path from it.
          /// </summary>
          public WarehouseTypeCodePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
              : base(pParentDescriptor, pPropertyPath)
          {
          }

          /// <summary>
          /// Builds a root descriptor from the component type; it is protected and used by Instance
          /// below.
          /// </summary>
          protected WarehouseTypeCodePropertyDescriptor(Type pComponentType)
              : base(pComponentType)
          {
          }

          public AdaptedPropertyDescriptor WarehouseTypeID
          {
              get { return Get("WarehouseTypeID"); }
          }

          public AdaptedPropertyDescriptor Code
          {
              get { return Get("Code"); }
          }

          /// <summary>
          /// The member is Name_, but the path passed to Get is "Name", so callers reach the
          /// entity's Name property through this member.
          /// </summary>
          public AdaptedPropertyDescriptor Name_
          {
              get { return Get("Name"); }
          }

          public AdaptedPropertyDescriptor RowVersion
          {
              get { return Get("RowVersion"); }
          }

          internal static WarehouseTypeCodePropertyDescriptor Instance = new WarehouseTypeCodePropertyDescriptor(typeof(WarehouseTypeCode));
      }
  }
}
