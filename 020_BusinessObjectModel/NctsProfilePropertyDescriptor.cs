/*
 * Describes the NctsProfile entity's members as property descriptors. Every getter here passes its
 * member-name string to the untyped Get and returns an AdaptedPropertyDescriptor, so no getter in
 * this part leads to a typed descriptor for a related entity. The public constructor ties the
 * descriptor to a parent at a property path; the protected one starts from the component type.
 */
using CYRETIX.Common;
using FensaFen.Util;
using System;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        public partial class NctsProfilePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
        {
            /// <summary>
            /// Use this overload for a profile descriptor tied to pParentDescriptor and
            /// pPropertyPath; derived types can reach the Type-based overload below.
            /// </summary>
            public NctsProfilePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
            protected NctsProfilePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor NctsProfileID { get { return this.Get("NctsProfileID"); } }
            /// <summary>
            /// DefaultProcedureTypeID and the other key-like or code-like members, such as
            /// CustomsOfficeCode and AgreedLocationOfGoodsCode, are only described as values here;
            /// no typed getter navigates from them.
            /// </summary>
            public AdaptedPropertyDescriptor DefaultProcedureTypeID { get { return this.Get("DefaultProcedureTypeID"); } }
            public AdaptedPropertyDescriptor ProfileDescription { get { return this.Get("ProfileDescription"); } }
            public AdaptedPropertyDescriptor AuthorisationNumber { get { return this.Get("AuthorisationNumber"); } }
            public AdaptedPropertyDescriptor CustomsOfficeCode { get { return this.Get("CustomsOfficeCode"); } }
            public AdaptedPropertyDescriptor AuthorisedConsignor { get { return this.Get("AuthorisedConsignor"); } }
            public AdaptedPropertyDescriptor AuthorisedConsignee { get { return this.Get("AuthorisedConsignee"); } }
            public AdaptedPropertyDescriptor RepresentativeName { get { return this.Get("RepresentativeName"); } }
            public AdaptedPropertyDescriptor RepresentativeCapacity { get { return this.Get("RepresentativeCapacity"); } }
            public AdaptedPropertyDescriptor AgreedLocationOfGoods { get { return this.Get("AgreedLocationOfGoods"); } }
            public AdaptedPropertyDescriptor AgreedLocationOfGoodsCode { get { return this.Get("AgreedLocationOfGoodsCode"); } }
            public AdaptedPropertyDescriptor CustomsSubPlace { get { return this.Get("CustomsSubPlace"); } }
            public AdaptedPropertyDescriptor AuthorisedGoodsLocationCode { get { return this.Get("AuthorisedGoodsLocationCode"); } }
            public AdaptedPropertyDescriptor ResultsDays { get { return this.Get("ResultsDays"); } }
            /// <summary>
            /// DefaultPackageKind is fetched untyped, unlike the PackageKind getter on the package
            /// descriptor, which returns a PackageKindPropertyDescriptor.
            /// </summary>
            public AdaptedPropertyDescriptor DefaultPackageKind { get { return this.Get("DefaultPackageKind"); } }
            public AdaptedPropertyDescriptor DefaultPackageMarks { get { return this.Get("DefaultPackageMarks"); } }
            public AdaptedPropertyDescriptor SenderTin { get { return this.Get("SenderTin"); } }
            public AdaptedPropertyDescriptor DeclarationPlace { get { return this.Get("DeclarationPlace"); } }
            public AdaptedPropertyDescriptor CreatedBy { get { return this.Get("CreatedBy"); } }
            public AdaptedPropertyDescriptor CreatedOn { get { return this.Get("CreatedOn"); } }
        }
    }
}
