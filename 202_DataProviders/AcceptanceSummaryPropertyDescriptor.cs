/*
 * Exposes named property descriptors for the AcceptanceSummary entity, so callers can reach its
 * columns through properties instead of string literals. Each property passes its name to the
 * inherited Get and returns the AdaptedPropertyDescriptor it yields. The SadHeader reference uses
 * the generic Get to return a SadHeaderPropertyDescriptor, from which further paths can be walked.
 * The static Instance, built from the component type, serves as the root, while the public
 * constructor builds descriptors under a parent at a given path.
 */
using System;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    public static partial class EntityPropertyDescriptors
    {
        public partial class AcceptanceSummaryPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor
        {
            /// <summary>
            /// Root constructor keyed on the entity's component type. It is protected, so outside
            /// code gets a root only through Instance or a derived class.
            /// </summary>
            protected AcceptanceSummaryPropertyDescriptor(Type pComponentType)
                : base(pComponentType) { }

            /// <summary>
            /// Builds a descriptor nested under pParentDescriptor at pPropertyPath, so the same
            /// named members can be read relative to a reference from another entity.
            /// </summary>
            public AcceptanceSummaryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
                : base(pParentDescriptor, pPropertyPath) { }

            /// <summary>
            /// Shared root descriptor for AcceptanceSummary, created when the type is initialized.
            /// </summary>
            internal static AcceptanceSummaryPropertyDescriptor Instance = new AcceptanceSummaryPropertyDescriptor(typeof(AcceptanceSummary));

            #region Dynamic Property Descriptors
            
            #region Id PropertyDescriptors

            /// <summary>
            /// The lookup uses the string, not the C# member name. Renaming the property alone
            /// leaves the result unchanged, but changing the string changes what Get resolves.
            /// </summary>
            public AdaptedPropertyDescriptor AcceptanceSummaryID { get { return this.Get("AcceptanceSummaryID"); } } 
            public AdaptedPropertyDescriptor SadheaderID { get { return this.Get("SadheaderID"); } } 
            #endregion
            #region Regular PropertyDescriptors

            public AdaptedPropertyDescriptor AcceptanceTime { get { return this.Get("AcceptanceTime"); } } 
            public AdaptedPropertyDescriptor EntryEpuNumber { get { return this.Get("EntryEpuNumber"); } } 
            public AdaptedPropertyDescriptor EntryNumber { get { return this.Get("EntryNumber"); } } 
            public AdaptedPropertyDescriptor EntryRouteID { get { return this.Get("EntryRouteID"); } } 
            public AdaptedPropertyDescriptor StatusOfExportEntryID { get { return this.Get("StatusOfExportEntryID"); } } 
            public AdaptedPropertyDescriptor Mrn { get { return this.Get("Mrn"); } } 
            public AdaptedPropertyDescriptor VatPayable { get { return this.Get("VatPayable"); } } 
            public AdaptedPropertyDescriptor VatPaid { get { return this.Get("VatPaid"); } } 
            public AdaptedPropertyDescriptor CustomsDutyPayable { get { return this.Get("CustomsDutyPayable"); } } 
            public AdaptedPropertyDescriptor DutyPaid { get { return this.Get("DutyPaid"); } } 
            public AdaptedPropertyDescriptor OtherRevenue { get { return this.Get("OtherRevenue"); } } 
            public AdaptedPropertyDescriptor OtherRevenuePaid { get { return this.Get("OtherRevenuePaid"); } } 
            public AdaptedPropertyDescriptor RevenuePayable { get { return this.Get("RevenuePayable"); } } 
            public AdaptedPropertyDescriptor RevenuePaid { get { return this.Get("RevenuePaid"); } } 
            public AdaptedPropertyDescriptor DeferedRevenue { get { return this.Get("DeferedRevenue"); } } 
            public AdaptedPropertyDescriptor ImmediateRevenue { get { return this.Get("ImmediateRevenue"); } } 
            public AdaptedPropertyDescriptor EntryVersionNumber { get { return this.Get("EntryVersionNumber"); } } 
            public AdaptedPropertyDescriptor IcsCodeID { get { return this.Get("IcsCodeID"); } } 
            public AdaptedPropertyDescriptor EntryTime { get { return this.Get("EntryTime"); } } 
            #endregion
            #region Reference PropertyDescriptors

            /// <summary>
            /// The generic Get makes the result a SadHeaderPropertyDescriptor, so callers can
            /// continue into SadHeader's own named members.
            /// </summary>
            public SadHeaderPropertyDescriptor SadHeader { get { return this.Get<SadHeaderPropertyDescriptor>("SadHeader"); } } 
            #endregion

            #endregion
            
        }
    }
}
