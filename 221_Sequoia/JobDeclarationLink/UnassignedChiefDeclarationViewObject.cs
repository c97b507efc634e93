/*
 * Wraps an IUnassignedChiefDeclaration so that the Chief presenter's grid can bind to named
 * columns. Every property getter and setter reads or writes straight through to the wrapped
 * entity, so the view object holds no state of its own besides that reference.
 */
namespace CYRETIX.Sequoia.Client.Job.JobDeclarationLink
{
    using System;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;

    public class UnassignedChiefDeclarationViewObject
    {
        /// <summary>
        /// Every property dereferences this entity. Assigning a different entity makes all
        /// properties read and write that one instead.
        /// </summary>
        public IUnassignedChiefDeclaration WrappedEntity { get; set; }

        /// <summary>
        /// The presenter uses this ID to load the matching Declaration business object when the row
        /// is selected.
        /// </summary>
        public Guid DeclarationId
        {
            get { return WrappedEntity.Id; }
            set { WrappedEntity.Id = value; }
        }

        public string DeclarationType
        {
            get { return WrappedEntity.DeclarationType; }
            set { WrappedEntity.DeclarationType = value; }
        }

        public string ConsignorName
        {
            get { return WrappedEntity.ConsignorName; }
            set { WrappedEntity.ConsignorName = value; }
        }

        public string ConsigneeName
        {
            get { return WrappedEntity.ConsigneeName; }
            set { WrappedEntity.ConsigneeName = value; }
        }

        public string DeclarationUcr
        {
            get { return WrappedEntity.DeclarationUcr; }
            set { WrappedEntity.DeclarationUcr = value; }
        }

        public string DeclarationUcrPartNumber
        {
            get { return WrappedEntity.DeclarationUcrPartNumber; }
            set { WrappedEntity.DeclarationUcrPartNumber = value; }
        }

        public string MasterUcr
        {
            get { return WrappedEntity.MasterUcr; }
            set { WrappedEntity.MasterUcr = value; }
        }

        public string TraderReference
        {
            get { return WrappedEntity.TraderReference; }
            set { WrappedEntity.TraderReference = value; }
        }

        public DateTime CreatedOn
        {
            get { return WrappedEntity.CreatedOn; }
            set { WrappedEntity.CreatedOn = value; }
        }

        public string CustomsStatus
        {
            get { return WrappedEntity.CustomsStatus; }
            set { WrappedEntity.CustomsStatus = value; }
        }

        public string EntryRoute
        {
            get { return WrappedEntity.EntryRoute; }
            set { WrappedEntity.EntryRoute = value; }
        }

        public int ItemCount
        {
            get { return WrappedEntity.ItemCount; }
            set { WrappedEntity.ItemCount = value; }
        }

        /// <summary>
        /// The entity reference is stored as given, with no copy and no null check.
        /// </summary>
        public UnassignedChiefDeclarationViewObject(IUnassignedChiefDeclaration unassignedChiefDeclaration)
        {
            WrappedEntity = unassignedChiefDeclaration;
        }
    }
}
