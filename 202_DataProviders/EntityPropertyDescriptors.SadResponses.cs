// Written for 202: the constructors and the two column descriptors of the SAD header descriptor (its other piece holds only its
// navigation properties) that GetDeclaration's query names, and the property descriptors of four entities that the descriptor tables name (EntityPropertyDescriptors.X and
// the navigation properties to them) and that no piece of the first commit holds, in the form of the descriptors beside them.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    using System;
    using FensaFen.Util;

    public static partial class EntityPropertyDescriptors {

        public partial class SadHeaderPropertyDescriptor {

            /// <summary>
            /// Public constructor placing the SAD header descriptor beneath a parent with a path;
            /// both arguments go to the base unchanged.
            /// </summary>
            public SadHeaderPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
                : base(pParentDescriptor, pPropertyPath) {
            }

            /// <summary>
            /// Protected constructor taking only the entity Type, for a root SAD header descriptor.
            /// </summary>
            protected SadHeaderPropertyDescriptor(Type pComponentType)
                : base(pComponentType) {
            }

            /// <summary>
            /// Reachable through typed navigations, for example
            /// GoodsLocationPropertyDescriptor.Instance.SadHeader.DeclarationUcr.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationUcr {
                get { return Get("DeclarationUcr"); }
            }

            /// <summary>
            /// The string passed to Get is the member name exactly as written. Changing either one
            /// leaves the other as it is.
            /// </summary>
            public AdaptedPropertyDescriptor DeclartionUcrPartNumber {
                get { return Get("DeclartionUcrPartNumber"); }
            }
        }

        /// <summary>
        /// Descriptor for SadAcceptanceResponse with no columns of its own; it offers only what
        /// DeclarationBusinessObjectBasePropertyDescriptor gives.
        /// </summary>
        public class SadAcceptanceResponsePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

            public SadAcceptanceResponsePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
                : base(pParentDescriptor, pPropertyPath) {
            }

            protected SadAcceptanceResponsePropertyDescriptor(Type pComponentType)
                : base(pComponentType) {
            }

            /// <summary>
            /// Root descriptor, built by the static initializer from typeof(SadAcceptanceResponse).
            /// IcsCodePropertyDescriptor returns SadAcceptanceResponses untyped, so typed access
            /// starts here.
            /// </summary>
            static internal SadAcceptanceResponsePropertyDescriptor Instance =
                new SadAcceptanceResponsePropertyDescriptor(typeof(SadAcceptanceResponse));
        }

        /// <summary>
        /// Same bare shape, for SadAcceptanceResponseTaxlineResponse.
        /// </summary>
        public class SadAcceptanceResponseTaxlineResponsePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

            public SadAcceptanceResponseTaxlineResponsePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
                : base(pParentDescriptor, pPropertyPath) {
            }

            protected SadAcceptanceResponseTaxlineResponsePropertyDescriptor(Type pComponentType)
                : base(pComponentType) {
            }

            /// <summary>
            /// Root for that entity, internal like the others.
            /// </summary>
            static internal SadAcceptanceResponseTaxlineResponsePropertyDescriptor Instance =
                new SadAcceptanceResponseTaxlineResponsePropertyDescriptor(typeof(SadAcceptanceResponseTaxlineResponse));
        }

        /// <summary>
        /// Bare descriptor for SadErrorResponse.
        /// </summary>
        public class SadErrorResponsePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

            public SadErrorResponsePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
                : base(pParentDescriptor, pPropertyPath) {
            }

            protected SadErrorResponsePropertyDescriptor(Type pComponentType)
                : base(pComponentType) {
            }

            /// <summary>
            /// Root SadErrorResponse descriptor.
            /// </summary>
            static internal SadErrorResponsePropertyDescriptor Instance =
                new SadErrorResponsePropertyDescriptor(typeof(SadErrorResponse));
        }

        /// <summary>
        /// Bare descriptor for SadHeaderAiStatement.
        /// </summary>
        public class SadHeaderAiStatementPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {

            public SadHeaderAiStatementPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
                : base(pParentDescriptor, pPropertyPath) {
            }

            protected SadHeaderAiStatementPropertyDescriptor(Type pComponentType)
                : base(pComponentType) {
            }

            /// <summary>
            /// Root SadHeaderAiStatement descriptor, built once from its Type.
            /// </summary>
            static internal SadHeaderAiStatementPropertyDescriptor Instance =
                new SadHeaderAiStatementPropertyDescriptor(typeof(SadHeaderAiStatement));
        }
    }
}
