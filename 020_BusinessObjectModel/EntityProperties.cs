using System;
using FensaFen.Util;

#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Serves as part of an entity property lambda expression.
    /// </summary>
    public static partial class EntityPropertyDescriptors
    {
                /// <summary>  
        /// Use this class to select an individual data property for use in an entity property expression.
        /// </summary>
        public partial class NctsUnloadingRemarksHeaderPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static NctsUnloadingRemarksHeaderPropertyDescriptor Instance = new NctsUnloadingRemarksHeaderPropertyDescriptor(typeof(BusinessObjectModel.NctsUnloadingRemarksHeader));

            /// <summary>
            /// Use to specify the NctsUnloadingRemarksItems property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsUnloadingRemarksItems {
                get { return Get("NctsUnloadingRemarksItems"); }
            }
            /// <summary>
            /// Use to specify the NctsUnloadingRemarksResultOfControls property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsUnloadingRemarksResultOfControls {
                get { return Get("NctsUnloadingRemarksResultOfControls"); }
            }
            /// <summary>
            /// Use to specify the PresentationCustomsOffice property in an expression
            /// </summary>
            public EuCustomsOfficePropertyDescriptor PresentationCustomsOffice {
                get { return Get<EuCustomsOfficePropertyDescriptor >("PresentationCustomsOffice"); }
            }
            /// <summary>
            /// Use to specify the NationalityOfMeansOfTransport property in an expression
            /// </summary>
            public CountryPropertyDescriptor NationalityOfMeansOfTransport {
                get { return Get<CountryPropertyDescriptor >("NationalityOfMeansOfTransport"); }
            }
            /// <summary>
            /// Use to specify the DestinationTrader property in an expression
            /// </summary>
            public NctsPartyPropertyDescriptor DestinationTrader {
                get { return Get<NctsPartyPropertyDescriptor >("DestinationTrader"); }
            }
            /// <summary>
            /// Use to specify the NctsUnloadingRemarksSeals property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsUnloadingRemarksSeals {
                get { return Get("NctsUnloadingRemarksSeals"); }
            }
            /// <summary>
            /// Use to specify the NctsUnloadingRemarksDiscrepancies property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsUnloadingRemarksDiscrepancies {
                get { return Get("NctsUnloadingRemarksDiscrepancies"); }
            }
            /// <summary>
            /// Use to specify the NctsDeclarationHeader property in an expression
            /// </summary>
            public NctsDeclarationHeaderPropertyDescriptor NctsDeclarationHeader {
                get { return Get<NctsDeclarationHeaderPropertyDescriptor >("NctsDeclarationHeader"); }
            }
        }
                /// <summary>  
        /// Use this class to select an individual data property for use in an entity property expression.
        /// </summary>
        public class NctsUnloadingRemarksItemContainerPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static NctsUnloadingRemarksItemContainerPropertyDescriptor Instance = new NctsUnloadingRemarksItemContainerPropertyDescriptor(typeof(BusinessObjectModel.NctsUnloadingRemarksItemContainer));

            /// <summary>
            /// Use to specify the NctsUnloadingRemarksItemContainerID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsUnloadingRemarksItemContainerID {
                get { return Get("NctsUnloadingRemarksItemContainerID"); }
            }
            /// <summary>
            /// Use to specify the NctsUnloadingRemarksItemID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsUnloadingRemarksItemID {
                get { return Get("NctsUnloadingRemarksItemID"); }
            }
            /// <summary>
            /// Use to specify the ContainerNumber property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor ContainerNumber {
                get { return Get("ContainerNumber"); }
            }

      /// <summary>
      /// Construct an NctsUnloadingRemarksItemContainerPropertyDescriptor as part of an entity property expression
      /// </summary>
      /// <param name="pParentDescriptor">The parent property descriptor for this property.  May be null only if pPropertyPath is the name of this property.</param>
      /// <param name="pPropertyPath">A property path beginning with this property</param>
      public NctsUnloadingRemarksItemContainerPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath)
      {}
      
      /// <summary>
      /// NctsUnloadingRemarksItemContainerPropertyDescriptor constructor
      /// </summary>
      protected NctsUnloadingRemarksItemContainerPropertyDescriptor(Type pComponentType) : base(pComponentType)
      {}
            /// <summary>
            /// Use to specify the NctsUnloadingRemarksItem property in an expression
            /// </summary>
            public NctsUnloadingRemarksItemPropertyDescriptor NctsUnloadingRemarksItem {
                get { return Get<NctsUnloadingRemarksItemPropertyDescriptor >("NctsUnloadingRemarksItem"); }
            }
        }
                /// <summary>  
        /// Use this class to select an individual data property for use in an entity property expression.
        /// </summary>
        public class NctsUnloadingRemarksItemPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static NctsUnloadingRemarksItemPropertyDescriptor Instance = new NctsUnloadingRemarksItemPropertyDescriptor(typeof(BusinessObjectModel.NctsUnloadingRemarksItem));

            /// <summary>
            /// Use to specify the NctsUnloadingRemarksItemID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsUnloadingRemarksItemID {
                get { return Get("NctsUnloadingRemarksItemID"); }
            }
            /// <summary>
            /// Use to specify the NctsUnloadingRemarksHeaderID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsUnloadingRemarksHeaderID {
                get { return Get("NctsUnloadingRemarksHeaderID"); }
            }
            /// <summary>
            /// Use to specify the NctsDeclarationItemID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsDeclarationItemID {
                get { return Get("NctsDeclarationItemID"); }
            }
            /// <summary>
            /// Use to specify the CommodityCode property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor CommodityCode {
                get { return Get("CommodityCode"); }
            }
            /// <summary>
            /// Use to specify the GoodsDescription property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor GoodsDescription {
                get { return Get("GoodsDescription"); }
            }
            /// <summary>
            /// Use to specify the GrossMass property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor GrossMass {
                get { return Get("GrossMass"); }
            }
            /// <summary>
            /// Use to specify the NetMass property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NetMass {
                get { return Get("NetMass"); }
            }
            /// <summary>
            /// Use to specify the ItemNumber property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor ItemNumber {
                get { return Get("ItemNumber"); }
            }

      /// <summary>
      /// Construct an NctsUnloadingRemarksItemPropertyDescriptor as part of an entity property expression
      /// </summary>
      /// <param name="pParentDescriptor">The parent property descriptor for this property.  May be null only if pPropertyPath is the name of this property.</param>
      /// <param name="pPropertyPath">A property path beginning with this property</param>
      public NctsUnloadingRemarksItemPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath)
      {}
      
      /// <summary>
      /// NctsUnloadingRemarksItemPropertyDescriptor constructor
      /// </summary>
      protected NctsUnloadingRemarksItemPropertyDescriptor(Type pComponentType) : base(pComponentType)
      {}
            /// <summary>
            /// Use to specify the NctsUnloadingRemarksHeader property in an expression
            /// </summary>
            public NctsUnloadingRemarksHeaderPropertyDescriptor NctsUnloadingRemarksHeader {
                get { return Get<NctsUnloadingRemarksHeaderPropertyDescriptor >("NctsUnloadingRemarksHeader"); }
            }
            /// <summary>
            /// Use to specify the NctsUnloadingRemarksItemContainers property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsUnloadingRemarksItemContainers {
                get { return Get("NctsUnloadingRemarksItemContainers"); }
            }
            /// <summary>
            /// Use to specify the NctsUnloadingRemarksItemResultsOfControls property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsUnloadingRemarksItemResultsOfControls {
                get { return Get("NctsUnloadingRemarksItemResultsOfControls"); }
            }
            /// <summary>
            /// Use to specify the NctsUnloadingRemarksPackages property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsUnloadingRemarksPackages {
                get { return Get("NctsUnloadingRemarksPackages"); }
            }
            /// <summary>
            /// Use to specify the NctsUnloadingRemarksProducedDocuments property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsUnloadingRemarksProducedDocuments {
                get { return Get("NctsUnloadingRemarksProducedDocuments"); }
            }
            /// <summary>
            /// Use to specify the UnloadingRemarksSensitiveGoodses property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor UnloadingRemarksSensitiveGoodses {
                get { return Get("UnloadingRemarksSensitiveGoodses"); }
            }
            /// <summary>
            /// Use to specify the NctsDeclarationItem property in an expression
            /// </summary>
            public NctsDeclarationItemPropertyDescriptor NctsDeclarationItem {
                get { return Get<NctsDeclarationItemPropertyDescriptor >("NctsDeclarationItem"); }
            }
        }
                /// <summary>  
        /// Use this class to select an individual data property for use in an entity property expression.
        /// </summary>
        public class NctsUnloadingRemarksItemResultsOfControlPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static NctsUnloadingRemarksItemResultsOfControlPropertyDescriptor Instance = new NctsUnloadingRemarksItemResultsOfControlPropertyDescriptor(typeof(BusinessObjectModel.NctsUnloadingRemarksItemResultsOfControl));

            /// <summary>
            /// Use to specify the NctsDUnloadingRemarksItemResultsOfControlID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsDUnloadingRemarksItemResultsOfControlID {
                get { return Get("NctsDUnloadingRemarksItemResultsOfControlID"); }
            }
            /// <summary>
            /// Use to specify the NctsUnloadingRemarksItemID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsUnloadingRemarksItemID {
                get { return Get("NctsUnloadingRemarksItemID"); }
            }
            /// <summary>
            /// Use to specify the NctsResultsOfControlID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsResultsOfControlID {
                get { return Get("NctsResultsOfControlID"); }
            }

      /// <summary>
      /// Construct an NctsUnloadingRemarksItemResultsOfControlPropertyDescriptor as part of an entity property expression
      /// </summary>
      /// <param name="pParentDescriptor">The parent property descriptor for this property.  May be null only if pPropertyPath is the name of this property.</param>
      /// <param name="pPropertyPath">A property path beginning with this property</param>
      public NctsUnloadingRemarksItemResultsOfControlPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath)
      {}
      
      /// <summary>
      /// NctsUnloadingRemarksItemResultsOfControlPropertyDescriptor constructor
      /// </summary>
      protected NctsUnloadingRemarksItemResultsOfControlPropertyDescriptor(Type pComponentType) : base(pComponentType)
      {}
            /// <summary>
            /// Use to specify the NctsResultsOfControl property in an expression
            /// </summary>
            public NctsResultsOfControlPropertyDescriptor NctsResultsOfControl {
                get { return Get<NctsResultsOfControlPropertyDescriptor >("NctsResultsOfControl"); }
            }
            /// <summary>
            /// Use to specify the NctsUnloadingRemarksItem property in an expression
            /// </summary>
            public NctsUnloadingRemarksItemPropertyDescriptor NctsUnloadingRemarksItem {
                get { return Get<NctsUnloadingRemarksItemPropertyDescriptor >("NctsUnloadingRemarksItem"); }
            }
        }
                /// <summary>  
        /// Use this class to select an individual data property for use in an entity property expression.
        /// </summary>
        public class NctsUnloadingRemarksPackagePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static NctsUnloadingRemarksPackagePropertyDescriptor Instance = new NctsUnloadingRemarksPackagePropertyDescriptor(typeof(BusinessObjectModel.NctsUnloadingRemarksPackage));

            /// <summary>
            /// Use to specify the NctsUnloadingRemarksPackageID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsUnloadingRemarksPackageID {
                get { return Get("NctsUnloadingRemarksPackageID"); }
            }
            /// <summary>
            /// Use to specify the NctsUnloadingRemarksItemID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsUnloadingRemarksItemID {
                get { return Get("NctsUnloadingRemarksItemID"); }
            }
            /// <summary>
            /// Use to specify the PackageKindID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor PackageKindID {
                get { return Get("PackageKindID"); }
            }
            /// <summary>
            /// Use to specify the NumberOfPackages property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NumberOfPackages {
                get { return Get("NumberOfPackages"); }
            }
            /// <summary>
            /// Use to specify the Marks property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor Marks {
                get { return Get("Marks"); }
            }

      /// <summary>
      /// Construct an NctsUnloadingRemarksPackagePropertyDescriptor as part of an entity property expression
      /// </summary>
      /// <param name="pParentDescriptor">The parent property descriptor for this property.  May be null only if pPropertyPath is the name of this property.</param>
      /// <param name="pPropertyPath">A property path beginning with this property</param>
      public NctsUnloadingRemarksPackagePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath)
      {}
      
      /// <summary>
      /// NctsUnloadingRemarksPackagePropertyDescriptor constructor
      /// </summary>
      protected NctsUnloadingRemarksPackagePropertyDescriptor(Type pComponentType) : base(pComponentType)
      {}
            /// <summary>
            /// Use to specify the NctsUnloadingRemarksItem property in an expression
            /// </summary>
            public NctsUnloadingRemarksItemPropertyDescriptor NctsUnloadingRemarksItem {
                get { return Get<NctsUnloadingRemarksItemPropertyDescriptor >("NctsUnloadingRemarksItem"); }
            }
        }
                /// <summary>  
        /// Use this class to select an individual data property for use in an entity property expression.
        /// </summary>
        public class NctsUnloadingRemarksProducedDocumentPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static NctsUnloadingRemarksProducedDocumentPropertyDescriptor Instance = new NctsUnloadingRemarksProducedDocumentPropertyDescriptor(typeof(BusinessObjectModel.NctsUnloadingRemarksProducedDocument));

            /// <summary>
            /// Use to specify the NctsUnloadingRemarksPrpducedDocumentID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsUnloadingRemarksPrpducedDocumentID {
                get { return Get("NctsUnloadingRemarksPrpducedDocumentID"); }
            }
            /// <summary>
            /// Use to specify the NctsUnloadingRemarksItemID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsUnloadingRemarksItemID {
                get { return Get("NctsUnloadingRemarksItemID"); }
            }
            /// <summary>
            /// Use to specify the NctsProducedDocumentTypeID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsProducedDocumentTypeID {
                get { return Get("NctsProducedDocumentTypeID"); }
            }
            /// <summary>
            /// Use to specify the Reference property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor Reference {
                get { return Get("Reference"); }
            }
            /// <summary>
            /// Use to specify the OtherInformation property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor OtherInformation {
                get { return Get("OtherInformation"); }
            }

      /// <summary>
      /// Construct an NctsUnloadingRemarksProducedDocumentPropertyDescriptor as part of an entity property expression
      /// </summary>
      /// <param name="pParentDescriptor">The parent property descriptor for this property.  May be null only if pPropertyPath is the name of this property.</param>
      /// <param name="pPropertyPath">A property path beginning with this property</param>
      public NctsUnloadingRemarksProducedDocumentPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath)
      {}
      
      /// <summary>
      /// NctsUnloadingRemarksProducedDocumentPropertyDescriptor constructor
      /// </summary>
      protected NctsUnloadingRemarksProducedDocumentPropertyDescriptor(Type pComponentType) : base(pComponentType)
      {}
            /// <summary>
            /// Use to specify the NctsUnloadingRemarksItem property in an expression
            /// </summary>
            public NctsUnloadingRemarksItemPropertyDescriptor NctsUnloadingRemarksItem {
                get { return Get<NctsUnloadingRemarksItemPropertyDescriptor >("NctsUnloadingRemarksItem"); }
            }
        }
                /// <summary>  
        /// Use this class to select an individual data property for use in an entity property expression.
        /// </summary>
        public class NctsUnloadingRemarksResultOfControlPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static NctsUnloadingRemarksResultOfControlPropertyDescriptor Instance = new NctsUnloadingRemarksResultOfControlPropertyDescriptor(typeof(BusinessObjectModel.NctsUnloadingRemarksResultOfControl));

            /// <summary>
            /// Use to specify the NctsUnloadingRemarksResultOfControlID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsUnloadingRemarksResultOfControlID {
                get { return Get("NctsUnloadingRemarksResultOfControlID"); }
            }
            /// <summary>
            /// Use to specify the NctsUnloadingRemarksHeaderID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsUnloadingRemarksHeaderID {
                get { return Get("NctsUnloadingRemarksHeaderID"); }
            }
            /// <summary>
            /// Use to specify the NctsResultsOfControlID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsResultsOfControlID {
                get { return Get("NctsResultsOfControlID"); }
            }

      /// <summary>
      /// Construct an NctsUnloadingRemarksResultOfControlPropertyDescriptor as part of an entity property expression
      /// </summary>
      /// <param name="pParentDescriptor">The parent property descriptor for this property.  May be null only if pPropertyPath is the name of this property.</param>
      /// <param name="pPropertyPath">A property path beginning with this property</param>
      public NctsUnloadingRemarksResultOfControlPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath)
      {}
      
      /// <summary>
      /// NctsUnloadingRemarksResultOfControlPropertyDescriptor constructor
      /// </summary>
      protected NctsUnloadingRemarksResultOfControlPropertyDescriptor(Type pComponentType) : base(pComponentType)
      {}
            /// <summary>
            /// Use to specify the NctsResultsOfControl property in an expression
            /// </summary>
            public NctsResultsOfControlPropertyDescriptor NctsResultsOfControl {
                get { return Get<NctsResultsOfControlPropertyDescriptor >("NctsResultsOfControl"); }
            }
            /// <summary>
            /// Use to specify the NctsUnloadingRemarksHeader property in an expression
            /// </summary>
            public NctsUnloadingRemarksHeaderPropertyDescriptor NctsUnloadingRemarksHeader {
                get { return Get<NctsUnloadingRemarksHeaderPropertyDescriptor >("NctsUnloadingRemarksHeader"); }
            }
        }
                /// <summary>  
        /// Use this class to select an individual data property for use in an entity property expression.
        /// </summary>
        public class NctsUnloadingRemarksSealPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static NctsUnloadingRemarksSealPropertyDescriptor Instance = new NctsUnloadingRemarksSealPropertyDescriptor(typeof(BusinessObjectModel.NctsUnloadingRemarksSeal));

            /// <summary>
            /// Use to specify the NctsUnloadingRemarksSealsID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsUnloadingRemarksSealsID {
                get { return Get("NctsUnloadingRemarksSealsID"); }
            }
            /// <summary>
            /// Use to specify the NctsUnloadingRemarksHeaderID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsUnloadingRemarksHeaderID {
                get { return Get("NctsUnloadingRemarksHeaderID"); }
            }
            /// <summary>
            /// Use to specify the SealNumber property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor SealNumber {
                get { return Get("SealNumber"); }
            }

      /// <summary>
      /// Construct an NctsUnloadingRemarksSealPropertyDescriptor as part of an entity property expression
      /// </summary>
      /// <param name="pParentDescriptor">The parent property descriptor for this property.  May be null only if pPropertyPath is the name of this property.</param>
      /// <param name="pPropertyPath">A property path beginning with this property</param>
      public NctsUnloadingRemarksSealPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath)
      {}
      
      /// <summary>
      /// NctsUnloadingRemarksSealPropertyDescriptor constructor
      /// </summary>
      protected NctsUnloadingRemarksSealPropertyDescriptor(Type pComponentType) : base(pComponentType)
      {}
            /// <summary>
            /// Use to specify the NctsUnloadingRemarksHeader property in an expression
            /// </summary>
            public NctsUnloadingRemarksHeaderPropertyDescriptor NctsUnloadingRemarksHeader {
                get { return Get<NctsUnloadingRemarksHeaderPropertyDescriptor >("NctsUnloadingRemarksHeader"); }
            }
        }
                /// <summary>  
        /// Use this class to select an individual data property for use in an entity property expression.
        /// </summary>
        public class OceanCarrierPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static OceanCarrierPropertyDescriptor Instance = new OceanCarrierPropertyDescriptor(typeof(BusinessObjectModel.OceanCarrier));

            /// <summary>
            /// Use to specify the OceanCarrierID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor OceanCarrierID {
                get { return Get("OceanCarrierID"); }
            }
            /// <summary>
            /// Use to specify the CountryID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor CountryID {
                get { return Get("CountryID"); }
            }
            /// <summary>
            /// Use to specify the Code property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor Code {
                get { return Get("Code"); }
            }
            /// <summary>
            /// Use to specify the Name property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor Name_ {
                get { return Get("Name"); }
            }
            /// <summary>
            /// Use to specify the Street1 property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor Street1 {
                get { return Get("Street1"); }
            }
            /// <summary>
            /// Use to specify the Street2 property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor Street2 {
                get { return Get("Street2"); }
            }
            /// <summary>
            /// Use to specify the Street3 property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor Street3 {
                get { return Get("Street3"); }
            }
            /// <summary>
            /// Use to specify the City property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor City {
                get { return Get("City"); }
            }
            /// <summary>
            /// Use to specify the State property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor State {
                get { return Get("State"); }
            }
            /// <summary>
            /// Use to specify the PostCode property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor PostCode {
                get { return Get("PostCode"); }
            }
            /// <summary>
            /// Use to specify the ContactNumber property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor ContactNumber {
                get { return Get("ContactNumber"); }
            }
            /// <summary>
            /// Use to specify the FaxNumber property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor FaxNumber {
                get { return Get("FaxNumber"); }
            }
            /// <summary>
            /// Use to specify the Email property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor Email {
                get { return Get("Email"); }
            }
            /// <summary>
            /// Use to specify the Website property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor Website {
                get { return Get("Website"); }
            }
            /// <summary>
            /// Use to specify the IsActive property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor IsActive {
                get { return Get("IsActive"); }
            }
            /// <summary>
            /// Use to specify the CreatedOn property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor CreatedOn {
                get { return Get("CreatedOn"); }
            }
            /// <summary>
            /// Use to specify the CreatedBy property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor CreatedBy {
                get { return Get("CreatedBy"); }
            }
            /// <summary>
            /// Use to specify the ModifiedOn property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedOn {
                get { return Get("ModifiedOn"); }
            }
            /// <summary>
            /// Use to specify the ModifiedBy property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedBy {
                get { return Get("ModifiedBy"); }
            }
            /// <summary>
            /// Use to specify the RowVersion property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor RowVersion {
                get { return Get("RowVersion"); }
            }

      /// <summary>
      /// Construct an OceanCarrierPropertyDescriptor as part of an entity property expression
      /// </summary>
      /// <param name="pParentDescriptor">The parent property descriptor for this property.  May be null only if pPropertyPath is the name of this property.</param>
      /// <param name="pPropertyPath">A property path beginning with this property</param>
      public OceanCarrierPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath)
      {}
      
      /// <summary>
      /// OceanCarrierPropertyDescriptor constructor
      /// </summary>
      protected OceanCarrierPropertyDescriptor(Type pComponentType) : base(pComponentType)
      {}
            /// <summary>
            /// Use to specify the UserCreated property in an expression
            /// </summary>
            public UserPropertyDescriptor UserCreated {
                get { return Get<UserPropertyDescriptor >("UserCreated"); }
            }
            /// <summary>
            /// Use to specify the UserModified property in an expression
            /// </summary>
            public UserPropertyDescriptor UserModified {
                get { return Get<UserPropertyDescriptor >("UserModified"); }
            }
            /// <summary>
            /// Use to specify the Shipments property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor Shipments {
                get { return Get("Shipments"); }
            }
            /// <summary>
            /// Use to specify the Country property in an expression
            /// </summary>
            public CountryPropertyDescriptor Country {
                get { return Get<CountryPropertyDescriptor >("Country"); }
            }
        }
                /// <summary>  
        /// Use this class to select an individual data property for use in an entity property expression.
        /// </summary>
        public class OfflineImportPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static OfflineImportPropertyDescriptor Instance = new OfflineImportPropertyDescriptor(typeof(BusinessObjectModel.OfflineImport));

            /// <summary>
            /// Use to specify the OfflineImportID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor OfflineImportID {
                get { return Get("OfflineImportID"); }
            }
            /// <summary>
            /// Use to specify the DeclarationID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationID {
                get { return Get("DeclarationID"); }
            }
            /// <summary>
            /// Use to specify the DeclarationSubTypeID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationSubTypeID {
                get { return Get("DeclarationSubTypeID"); }
            }
            /// <summary>
            /// Use to specify the AuthorisedTraderID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor AuthorisedTraderID {
                get { return Get("AuthorisedTraderID"); }
            }
            /// <summary>
            /// Use to specify the WarehousePremesisID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor WarehousePremesisID {
                get { return Get("WarehousePremesisID"); }
            }
            /// <summary>
            /// Use to specify the WarehouseSiteID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor WarehouseSiteID {
                get { return Get("WarehouseSiteID"); }
            }
            /// <summary>
            /// Use to specify the DeclarationUcr property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationUcr {
                get { return Get("DeclarationUcr"); }
            }
            /// <summary>
            /// Use to specify the DeclarationUcrPartNumber property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationUcrPartNumber {
                get { return Get("DeclarationUcrPartNumber"); }
            }
            /// <summary>
            /// Use to specify the EntryEpuNumber property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor EntryEpuNumber {
                get { return Get("EntryEpuNumber"); }
            }
            /// <summary>
            /// Use to specify the EntryNumber property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor EntryNumber {
                get { return Get("EntryNumber"); }
            }
            /// <summary>
            /// Use to specify the EntryTime property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor EntryTime {
                get { return Get("EntryTime"); }
            }
            /// <summary>
            /// Use to specify the AcceptanceTime property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor AcceptanceTime {
                get { return Get("AcceptanceTime"); }
            }
            /// <summary>
            /// Use to specify the CpcCode property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor CpcCode {
                get { return Get("CpcCode"); }
            }
            /// <summary>
            /// Use to specify the IsCfsp property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor IsCfsp {
                get { return Get("IsCfsp"); }
            }
            /// <summary>
            /// Use to specify the RowVersion property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor RowVersion {
                get { return Get("RowVersion"); }
            }

      /// <summary>
      /// Construct an OfflineImportPropertyDescriptor as part of an entity property expression
      /// </summary>
      /// <param name="pParentDescriptor">The parent property descriptor for this property.  May be null only if pPropertyPath is the name of this property.</param>
      /// <param name="pPropertyPath">A property path beginning with this property</param>
      public OfflineImportPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath)
      {}
      
      /// <summary>
      /// OfflineImportPropertyDescriptor constructor
      /// </summary>
      protected OfflineImportPropertyDescriptor(Type pComponentType) : base(pComponentType)
      {}
            /// <summary>
            /// Use to specify the Account property in an expression
            /// </summary>
            public AccountPropertyDescriptor Account {
                get { return Get<AccountPropertyDescriptor >("Account"); }
            }
            /// <summary>
            /// Use to specify the Declaration property in an expression
            /// </summary>
            public DeclarationPropertyDescriptor Declaration {
                get { return Get<DeclarationPropertyDescriptor >("Declaration"); }
            }
            /// <summary>
            /// Use to specify the DeclarationType property in an expression
            /// </summary>
            public DeclarationTypePropertyDescriptor DeclarationType {
                get { return Get<DeclarationTypePropertyDescriptor >("DeclarationType"); }
            }
            /// <summary>
            /// Use to specify the WarehousePremises property in an expression
            /// </summary>
            public WarehousePremisesPropertyDescriptor WarehousePremises {
                get { return Get<WarehousePremisesPropertyDescriptor >("WarehousePremises"); }
            }
            /// <summary>
            /// Use to specify the CustomsWarehouseSite property in an expression
            /// </summary>
            public CustomsWarehouseSitePropertyDescriptor CustomsWarehouseSite {
                get { return Get<CustomsWarehouseSitePropertyDescriptor >("CustomsWarehouseSite"); }
            }
        }
                /// <summary>  
        /// Use this class to select an individual data property for use in an entity property expression.
        /// </summary>
        public class OrganisationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static OrganisationPropertyDescriptor Instance = new OrganisationPropertyDescriptor(typeof(BusinessObjectModel.Organisation));

            /// <summary>
            /// Use to specify the OrganisationID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor OrganisationID {
                get { return Get("OrganisationID"); }
            }
            /// <summary>
            /// Use to specify the AddressID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor AddressID {
                get { return Get("AddressID"); }
            }
            /// <summary>
            /// Use to specify the OrganisationName property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor OrganisationName {
                get { return Get("OrganisationName"); }
            }
            /// <summary>
            /// Use to specify the AirExportFallbackAgentType property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor AirExportFallbackAgentType {
                get { return Get("AirExportFallbackAgentType"); }
            }
            /// <summary>
            /// Use to specify the Eori property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor Eori {
                get { return Get("Eori"); }
            }
            /// <summary>
            /// Use to specify the Phone property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor Phone {
                get { return Get("Phone"); }
            }
            /// <summary>
            /// Use to specify the Fax property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor Fax {
                get { return Get("Fax"); }
            }
            /// <summary>
            /// Use to specify the Logo property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor Logo {
                get { return Get("Logo"); }
            }
            /// <summary>
            /// Use to specify the AirExportFallbackAgentTypeDescription property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor AirExportFallbackAgentTypeDescription {
                get { return Get("AirExportFallbackAgentTypeDescription"); }
            }

      /// <summary>
      /// Construct an OrganisationPropertyDescriptor as part of an entity property expression
      /// </summary>
      /// <param name="pParentDescriptor">The parent property descriptor for this property.  May be null only if pPropertyPath is the name of this property.</param>
      /// <param name="pPropertyPath">A property path beginning with this property</param>
      public OrganisationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath)
      {}
      
      /// <summary>
      /// OrganisationPropertyDescriptor constructor
      /// </summary>
      protected OrganisationPropertyDescriptor(Type pComponentType) : base(pComponentType)
      {}
            /// <summary>
            /// Use to specify the Sites property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor Sites {
                get { return Get("Sites"); }
            }
            /// <summary>
            /// Use to specify the NctsRoles property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsRoles {
                get { return Get("NctsRoles"); }
            }
        }
                /// <summary>  
        /// Use this class to select an individual data property for use in an entity property expression.
        /// </summary>
        public class PackageKindPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static PackageKindPropertyDescriptor Instance = new PackageKindPropertyDescriptor(typeof(BusinessObjectModel.PackageKind));

            /// <summary>
            /// Use to specify the PackageKindID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor PackageKindID {
                get { return Get("PackageKindID"); }
            }
            /// <summary>
            /// Use to specify the Code property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor Code {
                get { return Get("Code"); }
            }
            /// <summary>
            /// Use to specify the Description property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor Description_ {
                get { return Get("Description"); }
            }
            /// <summary>
            /// Use to specify the IsBulkKind property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor IsBulkKind {
                get { return Get("IsBulkKind"); }
            }

      /// <summary>
      /// Construct an PackageKindPropertyDescriptor as part of an entity property expression
      /// </summary>
      /// <param name="pParentDescriptor">The parent property descriptor for this property.  May be null only if pPropertyPath is the name of this property.</param>
      /// <param name="pPropertyPath">A property path beginning with this property</param>
      public PackageKindPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath)
      {}
      
      /// <summary>
      /// PackageKindPropertyDescriptor constructor
      /// </summary>
      protected PackageKindPropertyDescriptor(Type pComponentType) : base(pComponentType)
      {}
            /// <summary>
            /// Use to specify the Package property in an expression
            /// </summary>
            public PackagePropertyDescriptor Package {
                get { return Get<PackagePropertyDescriptor >("Package"); }
            }
            /// <summary>
            /// Use to specify the NctsPackages property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor NctsPackages {
                get { return Get("NctsPackages"); }
            }
        }
                /// <summary>  
        /// Use this class to select an individual data property for use in an entity property expression.
        /// </summary>
        public class PartyTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static PartyTypePropertyDescriptor Instance = new PartyTypePropertyDescriptor(typeof(BusinessObjectModel.PartyType));

            /// <summary>
            /// Use to specify the PartyTypeID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor PartyTypeID {
                get { return Get("PartyTypeID"); }
            }
            /// <summary>
            /// Use to specify the Name property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor Name_ {
                get { return Get("Name"); }
            }

      /// <summary>
      /// Construct an PartyTypePropertyDescriptor as part of an entity property expression
      /// </summary>
      /// <param name="pParentDescriptor">The parent property descriptor for this property.  May be null only if pPropertyPath is the name of this property.</param>
      /// <param name="pPropertyPath">A property path beginning with this property</param>
      public PartyTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath)
      {}
      
      /// <summary>
      /// PartyTypePropertyDescriptor constructor
      /// </summary>
      protected PartyTypePropertyDescriptor(Type pComponentType) : base(pComponentType)
      {}
        }
                /// <summary>  
        /// Use this class to select an individual data property for use in an entity property expression.
        /// </summary>
        public class PreferenceCodePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            internal static PreferenceCodePropertyDescriptor Instance = new PreferenceCodePropertyDescriptor(typeof(BusinessObjectModel.PreferenceCode));

            /// <summary>
            /// Use to specify the PreferenceCodeID property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor PreferenceCodeID {
                get { return Get("PreferenceCodeID"); }
            }
            /// <summary>
            /// Use to specify the Code property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor Code {
                get { return Get("Code"); }
            }
            /// <summary>
            /// Use to specify the Description property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor Description_ {
                get { return Get("Description"); }
            }

      /// <summary>
      /// Construct an PreferenceCodePropertyDescriptor as part of an entity property expression
      /// </summary>
      /// <param name="pParentDescriptor">The parent property descriptor for this property.  May be null only if pPropertyPath is the name of this property.</param>
      /// <param name="pPropertyPath">A property path beginning with this property</param>
      public PreferenceCodePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath)
      {}
      
      /// <summary>
      /// PreferenceCodePropertyDescriptor constructor
      /// </summary>
      protected PreferenceCodePropertyDescriptor(Type pComponentType) : base(pComponentType)
      {}
            /// <summary>
            /// Use to specify the DeclarationItems property in an expression
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationItems {
                get { return Get("DeclarationItems"); }
            }
            /// <summary>
            /// Use to specify the DeclarationItem property in an expression
            /// </summary>
            public DeclarationItemPropertyDescriptor DeclarationItem {
                get { return Get<DeclarationItemPropertyDescriptor >("DeclarationItem"); }
            }
        }
                /// <summary>  
        /// Use this class to select an individual data property for use in an entity property expression.
        /// </summary>
        public partial class PreviousDocumentClassPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
            /// <summary>
            /// Construct an PreviousDocumentClassPropertyDescriptor as part of an entity property expression
            /// </summary>
            /// <param name="pParentDescriptor">The parent property descriptor for this property.  May be null only if pPropertyPath is the name of this property.</param>
            /// <param name="pPropertyPath">A property path beginning with this property</param>
            public PreviousDocumentClassPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
                : base(pParentDescriptor, pPropertyPath)
            {}
            
            /// <summary>
            /// PreviousDocumentClassPropertyDescriptor constructor
            /// </summary>
            protected PreviousDocumentClassPropertyDescriptor(Type pComponentType) : base(pComponentType)
            {}
        }
    }
}
#pragma warning restore 1591
