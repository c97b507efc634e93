/*
 * Lists NctsPackage members as descriptors looked up by name through Get. NctsDeclarationItem and
 * PackageKind return typed descriptors for the related entities, so a path can run from a package
 * into its declaration item or package kind. The matching key values are described by
 * NctsDeclarationItemID and PackageKindID. Instance is the root descriptor built from the entity
 * type.
 */
using CYRETIX.Common;
using FensaFen.Util;
using System;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        public class NctsPackagePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
        {
          public NctsPackagePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
          protected NctsPackagePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

          public AdaptedPropertyDescriptor NctsPackageID { get { return this.Get("NctsPackageID"); } }
          public AdaptedPropertyDescriptor NctsDeclarationItemID { get { return this.Get("NctsDeclarationItemID"); } }
          public AdaptedPropertyDescriptor PackageKindID { get { return this.Get("PackageKindID"); } }
          public AdaptedPropertyDescriptor NumberOfPackages { get { return this.Get("NumberOfPackages"); } }
          public AdaptedPropertyDescriptor Marks { get { return this.Get("Marks"); } }
          /// <summary>
          /// PackageTypeCode is a plain member with no typed navigation getter here, unlike
          /// PackageKindID.
          /// </summary>
          public AdaptedPropertyDescriptor PackageTypeCode { get { return this.Get("PackageTypeCode"); } }
          public NctsDeclarationItemPropertyDescriptor NctsDeclarationItem { get { return this.Get<NctsDeclarationItemPropertyDescriptor>("NctsDeclarationItem"); } }
          public PackageKindPropertyDescriptor PackageKind { get { return this.Get<PackageKindPropertyDescriptor>("PackageKind"); } }
    
		    internal static NctsPackagePropertyDescriptor Instance=new NctsPackagePropertyDescriptor(typeof(NctsPackage));
        }
    }
}
