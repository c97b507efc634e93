/*
 * Exposes named property descriptors for the AccountingRejection entity. Each member passes its
 * property name to the inherited Get and returns the resulting descriptor. The
 * SadAcceptanceResponse reference returns a SadAcceptanceResponsePropertyDescriptor through the
 * generic Get, so paths can continue into that entity.
 */
using System;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    public static partial class EntityPropertyDescriptors
    {
        public partial class AccountingRejectionPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
        {
            /// <summary>
            /// Root constructor taking the entity's component type. It is protected, so only
            /// derived classes can reach it.
            /// </summary>
            protected AccountingRejectionPropertyDescriptor(Type pComponentType)
                : base(pComponentType) { }

            public AccountingRejectionPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
                : base(pParentDescriptor, pPropertyPath) { }

            #region Dynamic Property Descriptors
            
            #region Id PropertyDescriptors

            public AdaptedPropertyDescriptor AccountingRejectionID { get { return this.Get("AccountingRejectionID"); } } 
            public AdaptedPropertyDescriptor AccountingRejectionTypeID { get { return this.Get("AccountingRejectionTypeID"); } } 
            public AdaptedPropertyDescriptor SadAcceptanceResponseID { get { return this.Get("SadAcceptanceResponseID"); } } 
            #endregion
            #region Regular PropertyDescriptors

            public AdaptedPropertyDescriptor Code { get { return this.Get("Code"); } } 
            /// <summary>
            /// The C# member has a trailing underscore, but the lookup key stays "Description". A
            /// search for the string will not find this member by its own name.
            /// </summary>
            public AdaptedPropertyDescriptor Description_ { get { return this.Get("Description"); } } 
            public AdaptedPropertyDescriptor Amount { get { return this.Get("Amount"); } } 
            public AdaptedPropertyDescriptor Turn { get { return this.Get("Turn"); } } 
            public AdaptedPropertyDescriptor FasEpuNumber { get { return this.Get("FasEpuNumber"); } } 
            public AdaptedPropertyDescriptor SecurityReference { get { return this.Get("SecurityReference"); } } 
            public AdaptedPropertyDescriptor DefermentPrefix { get { return this.Get("DefermentPrefix"); } } 
            public AdaptedPropertyDescriptor DefermentNumber { get { return this.Get("DefermentNumber"); } } 
            #endregion
            #region Reference PropertyDescriptors

            /// <summary>
            /// The generic Get yields the typed descriptor for the related SadAcceptanceResponse,
            /// whose key column is SadAcceptanceResponseID above.
            /// </summary>
            public SadAcceptanceResponsePropertyDescriptor SadAcceptanceResponse { get { return this.Get<SadAcceptanceResponsePropertyDescriptor>("SadAcceptanceResponse"); } } 
            #endregion

            #endregion
            
        }
    }
}
