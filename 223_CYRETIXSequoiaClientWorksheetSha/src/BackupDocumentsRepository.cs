/*
 * Holds string values on the partial Row entity: a fifth AI statement text, and a class, type and
 * reference for numbered previous-document slots. Each property reads and writes only its own
 * private backing field, with no checks or conversion. The attribute lists on each property carry
 * the metadata. They link the property to an AttributeCodes constant and to a matching anchor
 * string, and they mark it with the grid-column, navigation, constraint, row-storage and tower
 * attributes. The AI statement property also puts a set of attributes on its getter and setter.
 * The previous-document properties have none on their accessors.
 */
namespace CYRETIX.Sequoia.Client.WorksheetShared.DataModel {
    using CYRETIX.Common.Oracle.DataAccess;
    using CYRETIX.Sequoia.Client.Globalization;
    using CYRETIX.Sequoia.Client.Infrastructure.BusinessDialogs.RelatedObject;
    using CYRETIX.Sequoia.Client.Infrastructure.RowStorageDevForce;
    using CYRETIX.Sequoia.Client.ServiceClient.QueryEntities.OracleLangSpecific;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Domain.Entities;

    public partial class Row : System.ComponentModel.INotifyPropertyChanged, CYRETIX.Sequoia.Common.AopPatterns.Common.IHasDirtyData, CYRETIX.Sequoia.Common.AopPatterns.Common.ISequoiaEntityWrapper, CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup.ILookupUnboundEntity {

        /// <summary>
        /// Backing store for AiStatementText5. It is null until first assigned. Because Row is
        /// partial, code in any other part of the class can read or write this field directly,
        /// which skips the property accessors and any attributes placed on them.
        /// </summary>
        private string field_AiStatementText5;

        /// <summary>
        /// This property has fourteen attributes, one fewer than each previous-document property
        /// below, and none of them is GridColumnLongPromptAttributeAspect. AttributeCode refers to
        /// the AttributeCodes constant, while AttributeAnchor repeats the same identifier as a
        /// string literal. The compiler checks only the constant, so a rename has to change both by
        /// hand or they will stop matching.
        /// </summary>
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnCheckSelectListAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnComplexAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnDatePatternAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnDependsAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnGenerateAspectAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnLookupAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnMultiLinePromptAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnMultichoiceSelectListAttributeAspect()]
        [CYRETIX.Sequoia.Common.Domain.AttributeCode(AttributeCodes.AI_STATEMENT_TEXT_5)]
        [CYRETIX.Sequoia.Common.NavigatableDataAttribute()]
        [CYRETIX.Sequoia.Common.Domain.Validation.AttributeRelatedConstraintAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.RowStorageDevForce.RowStoragePackAttributeAspect()]
        [CYRETIX.Sequoia.Common.TowerDataAttribute()]
        [CYRETIX.Sequoia.Common.AttributeAnchor("AI_STATEMENT_TEXT_5")]
        public string AiStatementText5 {
            // Attributes placed on an accessor apply to that accessor method alone, not to the
            // property or the other accessor. These six apply to reads; the setter below carries
            // its own copy of the list. Adding or removing one here does not affect writes.
            [CYRETIX.Common.Diagnostics.CountMethodMetricsAttribute()]
            [CYRETIX.Common.Diagnostics.TimeMethodMetricsAttribute()]
            [CYRETIX.Common.Domain.Diagnostics.DomainLayerMethodExceptionInterceptorAttribute()]
            [CYRETIX.Sequoia.Common.AopPatterns.Common.NotifyPropertyInterceptorAttribute()]
            [CYRETIX.Sequoia.Client.Infrastructure.PostSharpEntityData.PostSharpEntityDataAttribute()]
            [CYRETIX.Sequoia.Common.AopPatterns.GenerateObjectMementoAttribute()]
            get {
                // Returns the stored reference unchanged. If nothing was assigned, the result is
                // null rather than an empty string, so callers that concatenate or measure it must
                // handle null.
                return field_AiStatementText5;
            }
            // This list repeats the getter's six attributes in the same order for the set
            // accessor. Keep the two lists in step when changing either, or reads and writes will
            // be treated differently.
            [CYRETIX.Common.Diagnostics.CountMethodMetricsAttribute()]
            [CYRETIX.Common.Diagnostics.TimeMethodMetricsAttribute()]
            [CYRETIX.Common.Domain.Diagnostics.DomainLayerMethodExceptionInterceptorAttribute()]
            [CYRETIX.Sequoia.Common.AopPatterns.Common.NotifyPropertyInterceptorAttribute()]
            [CYRETIX.Sequoia.Client.Infrastructure.PostSharpEntityData.PostSharpEntityDataAttribute()]
            [CYRETIX.Sequoia.Common.AopPatterns.GenerateObjectMementoAttribute()]
            set {
                // Stores the value as given, with no trimming, length limit or comparison against
                // the current value. Assigning the same string again still runs the setter and
                // anything attached to it, and null and empty stay distinct values.
                field_AiStatementText5 = value;
            }
        }

        /// <summary>
        /// Backing store for PreviousDocument1Class. It is null until assigned and, like the other
        /// fields here, can be reached from any part of the partial Row class.
        /// </summary>
        private string field_PreviousDocument1Class;

        /// <summary>
        /// Each of the seven previous-document properties carries the same fifteen attributes in
        /// the same order, differing only in the AttributeCodes constant and the anchor literal. A
        /// new slot property should copy this block whole, and its anchor string must spell the
        /// same identifier as its AttributeCodes constant.
        /// </summary>
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnCheckSelectListAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnComplexAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnDatePatternAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnDependsAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnLookupAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnMultiLinePromptAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnMultichoiceSelectListAttributeAspect()]
        [CYRETIX.Sequoia.Common.Domain.AttributeCode(AttributeCodes.PREVIOUS_DOCUMENT_1_CLASS)]
        [CYRETIX.Sequoia.Common.NavigatableDataAttribute()]
        [CYRETIX.Sequoia.Common.Domain.Validation.AttributeRelatedConstraintAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.RowStorageDevForce.RowStoragePackAttributeAspect()]
        [CYRETIX.Sequoia.Common.TowerDataAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnGenerateAspectAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnLongPromptAttributeAspect()]
        [CYRETIX.Sequoia.Common.AttributeAnchor("PREVIOUS_DOCUMENT_1_CLASS")]
        public string PreviousDocument1Class {
            // Unlike AiStatementText5, these accessors carry no attributes of their own. A read is
            // a plain field load.
            get {
                // The result is null when the slot was never filled.
                return field_PreviousDocument1Class;
            }
            // A plain field store with no accessor attributes.
            set {
                // No validation or normalisation is applied. Whatever the caller passes, including
                // null, empty or whitespace, is kept as is.
                field_PreviousDocument1Class = value;
            }
        }

        /// <summary>
        /// Backing store for PreviousDocument1Type. It is null until assigned.
        /// </summary>
        private string field_PreviousDocument1Type;

        /// <summary>
        /// Same fifteen-attribute block as the other previous-document properties, keyed to
        /// PREVIOUS_DOCUMENT_1_TYPE in both places.
        /// </summary>
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnCheckSelectListAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnComplexAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnDatePatternAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnDependsAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnLookupAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnMultiLinePromptAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnMultichoiceSelectListAttributeAspect()]
        [CYRETIX.Sequoia.Common.Domain.AttributeCode(AttributeCodes.PREVIOUS_DOCUMENT_1_TYPE)]
        [CYRETIX.Sequoia.Common.NavigatableDataAttribute()]
        [CYRETIX.Sequoia.Common.Domain.Validation.AttributeRelatedConstraintAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.RowStorageDevForce.RowStoragePackAttributeAspect()]
        [CYRETIX.Sequoia.Common.TowerDataAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnGenerateAspectAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnLongPromptAttributeAspect()]
        [CYRETIX.Sequoia.Common.AttributeAnchor("PREVIOUS_DOCUMENT_1_TYPE")]
        public string PreviousDocument1Type {
            // Plain read of the slot 1 type.
            get {
                return field_PreviousDocument1Type;
            }
            // Plain write of the slot 1 type. Setting it does not touch the slot's class or
            // reference, so the three values for a slot can be assigned in any order and may
            // disagree.
            set {
                field_PreviousDocument1Type = value;
            }
        }

        /// <summary>
        /// Backing store for PreviousDocument1Reference. It is null until assigned.
        /// </summary>
        private string field_PreviousDocument1Reference;

        /// <summary>
        /// Same attribute block as the other slot properties, keyed to
        /// PREVIOUS_DOCUMENT_1_REFERENCE.
        /// </summary>
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnCheckSelectListAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnComplexAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnDatePatternAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnDependsAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnLookupAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnMultiLinePromptAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnMultichoiceSelectListAttributeAspect()]
        [CYRETIX.Sequoia.Common.Domain.AttributeCode(AttributeCodes.PREVIOUS_DOCUMENT_1_REFERENCE)]
        [CYRETIX.Sequoia.Common.NavigatableDataAttribute()]
        [CYRETIX.Sequoia.Common.Domain.Validation.AttributeRelatedConstraintAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.RowStorageDevForce.RowStoragePackAttributeAspect()]
        [CYRETIX.Sequoia.Common.TowerDataAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnGenerateAspectAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnLongPromptAttributeAspect()]
        [CYRETIX.Sequoia.Common.AttributeAnchor("PREVIOUS_DOCUMENT_1_REFERENCE")]
        public string PreviousDocument1Reference {
            // Returns the stored slot 1 reference, or null.
            get {
                return field_PreviousDocument1Reference;
            }
            // Stores the slot 1 reference without any check against the slot's class or type.
            set {
                field_PreviousDocument1Reference = value;
            }
        }

        /// <summary>
        /// Backing store for PreviousDocument2Class. The slot 2 fields are independent of the slot
        /// 1 fields, and nothing here copies or shifts values between slots.
        /// </summary>
        private string field_PreviousDocument2Class;

        /// <summary>
        /// Same fifteen-attribute block, keyed to PREVIOUS_DOCUMENT_2_CLASS in both the
        /// AttributeCode and AttributeAnchor entries.
        /// </summary>
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnCheckSelectListAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnComplexAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnDatePatternAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnDependsAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnLookupAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnMultiLinePromptAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnMultichoiceSelectListAttributeAspect()]
        [CYRETIX.Sequoia.Common.Domain.AttributeCode(AttributeCodes.PREVIOUS_DOCUMENT_2_CLASS)]
        [CYRETIX.Sequoia.Common.NavigatableDataAttribute()]
        [CYRETIX.Sequoia.Common.Domain.Validation.AttributeRelatedConstraintAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.RowStorageDevForce.RowStoragePackAttributeAspect()]
        [CYRETIX.Sequoia.Common.TowerDataAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnGenerateAspectAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnLongPromptAttributeAspect()]
        [CYRETIX.Sequoia.Common.AttributeAnchor("PREVIOUS_DOCUMENT_2_CLASS")]
        public string PreviousDocument2Class {
            // Plain read of the slot 2 class.
            get {
                return field_PreviousDocument2Class;
            }
            // Plain write of the slot 2 class.
            set {
                field_PreviousDocument2Class = value;
            }
        }

        /// <summary>
        /// Backing store for PreviousDocument2Type. It is null until assigned.
        /// </summary>
        private string field_PreviousDocument2Type;

        /// <summary>
        /// Same attribute block, keyed to PREVIOUS_DOCUMENT_2_TYPE.
        /// </summary>
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnCheckSelectListAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnComplexAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnDatePatternAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnDependsAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnLookupAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnMultiLinePromptAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnMultichoiceSelectListAttributeAspect()]
        [CYRETIX.Sequoia.Common.Domain.AttributeCode(AttributeCodes.PREVIOUS_DOCUMENT_2_TYPE)]
        [CYRETIX.Sequoia.Common.NavigatableDataAttribute()]
        [CYRETIX.Sequoia.Common.Domain.Validation.AttributeRelatedConstraintAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.RowStorageDevForce.RowStoragePackAttributeAspect()]
        [CYRETIX.Sequoia.Common.TowerDataAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnGenerateAspectAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnLongPromptAttributeAspect()]
        [CYRETIX.Sequoia.Common.AttributeAnchor("PREVIOUS_DOCUMENT_2_TYPE")]
        public string PreviousDocument2Type {
            // Plain read of the slot 2 type.
            get {
                return field_PreviousDocument2Type;
            }
            // Plain write of the slot 2 type, with no link to the other slot 2 values.
            set {
                field_PreviousDocument2Type = value;
            }
        }

        /// <summary>
        /// Backing store for PreviousDocument2Reference. It is null until assigned.
        /// </summary>
        private string field_PreviousDocument2Reference;

        /// <summary>
        /// Same attribute block, keyed to PREVIOUS_DOCUMENT_2_REFERENCE.
        /// </summary>
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnCheckSelectListAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnComplexAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnDatePatternAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnDependsAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnLookupAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnMultiLinePromptAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnMultichoiceSelectListAttributeAspect()]
        [CYRETIX.Sequoia.Common.Domain.AttributeCode(AttributeCodes.PREVIOUS_DOCUMENT_2_REFERENCE)]
        [CYRETIX.Sequoia.Common.NavigatableDataAttribute()]
        [CYRETIX.Sequoia.Common.Domain.Validation.AttributeRelatedConstraintAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.RowStorageDevForce.RowStoragePackAttributeAspect()]
        [CYRETIX.Sequoia.Common.TowerDataAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnGenerateAspectAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnLongPromptAttributeAspect()]
        [CYRETIX.Sequoia.Common.AttributeAnchor("PREVIOUS_DOCUMENT_2_REFERENCE")]
        public string PreviousDocument2Reference {
            // Plain read of the slot 2 reference.
            get {
                return field_PreviousDocument2Reference;
            }
            // Plain write of the slot 2 reference.
            set {
                field_PreviousDocument2Reference = value;
            }
        }

        /// <summary>
        /// Backing store for PreviousDocument3Class. For slot 3 this part of Row declares a class
        /// and a reference property, the pair that follows.
        /// </summary>
        private string field_PreviousDocument3Class;

        /// <summary>
        /// Same attribute block, keyed to PREVIOUS_DOCUMENT_3_CLASS.
        /// </summary>
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnCheckSelectListAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnComplexAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnDatePatternAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnDependsAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnLookupAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnMultiLinePromptAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnMultichoiceSelectListAttributeAspect()]
        [CYRETIX.Sequoia.Common.Domain.AttributeCode(AttributeCodes.PREVIOUS_DOCUMENT_3_CLASS)]
        [CYRETIX.Sequoia.Common.NavigatableDataAttribute()]
        [CYRETIX.Sequoia.Common.Domain.Validation.AttributeRelatedConstraintAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.RowStorageDevForce.RowStoragePackAttributeAspect()]
        [CYRETIX.Sequoia.Common.TowerDataAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnGenerateAspectAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnLongPromptAttributeAspect()]
        [CYRETIX.Sequoia.Common.AttributeAnchor("PREVIOUS_DOCUMENT_3_CLASS")]
        public string PreviousDocument3Class {
            // Plain read of the slot 3 class.
            get {
                return field_PreviousDocument3Class;
            }
            // Plain write of the slot 3 class.
            set {
                field_PreviousDocument3Class = value;
            }
        }

        /// <summary>
        /// Backing store for PreviousDocument3Reference. It is null until assigned.
        /// </summary>
        private string field_PreviousDocument3Reference;

        /// <summary>
        /// Same attribute block, keyed to PREVIOUS_DOCUMENT_3_REFERENCE. This is the last
        /// previous-document property declared in this part.
        /// </summary>
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnCheckSelectListAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnComplexAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnDatePatternAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnDependsAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnLookupAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnMultiLinePromptAttributeAspect()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnMultichoiceSelectListAttributeAspect()]
        [CYRETIX.Sequoia.Common.Domain.AttributeCode(AttributeCodes.PREVIOUS_DOCUMENT_3_REFERENCE)]
        [CYRETIX.Sequoia.Common.NavigatableDataAttribute()]
        [CYRETIX.Sequoia.Common.Domain.Validation.AttributeRelatedConstraintAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.RowStorageDevForce.RowStoragePackAttributeAspect()]
        [CYRETIX.Sequoia.Common.TowerDataAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnGenerateAspectAttribute()]
        [CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.GridColumnLongPromptAttributeAspect()]
        [CYRETIX.Sequoia.Common.AttributeAnchor("PREVIOUS_DOCUMENT_3_REFERENCE")]
        public string PreviousDocument3Reference {
            // Plain read of the slot 3 reference.
            get {
                return field_PreviousDocument3Reference;
            }
            // Plain write of the slot 3 reference. As with every setter here, it does not raise
            // PropertyChanged itself, even though Row implements INotifyPropertyChanged.
            set {
                field_PreviousDocument3Reference = value;
            }
        }
    }
}
