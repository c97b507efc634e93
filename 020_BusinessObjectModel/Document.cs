/*
 * A document row that belongs either to a SadHeader or to a DeclarationItem, through a
 * SadHeaderDocument or DeclarationItemDocument link entity. The Create factories, the Clone
 * methods and the relation property setters all go through RelateToSadHeader or
 * RelateToDeclarationItem. Each of these marks the other kind of link deleted before setting its
 * own, so at most one link stays active. The relation getters return the persistence manager's
 * null entity instead of null when no link exists. IsEmpty and GetEntityPath read the same
 * overridden columns for emptiness checks and validation messages.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel.Attributes;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System.Linq.Expressions;
    using CYRETIX.Common;


    /// <summary>
    /// Creates the implementation for an FensaFen business object.
    /// </summary>
    [Serializable()]  
    public sealed class Document : DocumentDataRow, IValidationEntityPath, IEmpty {
        #region ..ctor

        
        private Document() : this(null) { }

        public Document(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        #endregion

        #region Public Properties

        /// <summary>
        /// The getter and setter forward unchanged to the base row, so each overridden column
        /// differs from its inherited version only by the attributes above it.
        /// </summary>
        [EntityListGridColumn(true, 10, 50)]
        [CYRETIXIncludeInTemplate]
        public override DocumentCode DocumentCode
        {
            get
            {
                return base.DocumentCode;
            }
            set
            {
                base.DocumentCode = value;
            }
        }

        [CYRETIXIncludeInTemplate]
        [EntityListGridColumn(true, 20, 40)]
        public override DocumentStatus DocumentStatus
        {
            get
            {
                return base.DocumentStatus;
            }
            set
            {
                base.DocumentStatus = value;
            }
        }

        [CYRETIXIncludeInTemplate]
        [EntityListGridColumn(true, 30, 150)]
        public override String Reference
        {
            get
            {
                return base.Reference;
            }
            set
            {
                base.Reference = value;
            }
        }

        [CYRETIXIncludeInTemplate]
        [EntityListGridColumn(true, 40, 40)]
        public override String Part
        {
            get
            {
                return base.Part;
            }
            set
            {
                base.Part = value;
            }
        }

        [CYRETIXIncludeInTemplate]
        [EntityListGridColumn(true, 50, 90)]
        public override Double? Quantity
        {
            get
            {
                return base.Quantity;
            }
            set
            {
                base.Quantity = value;
            }
        }

        [CYRETIXIncludeInTemplate]
        [EntityListGridColumn(true, 60, 120)]
        public override String Reason
        {
            get
            {
                return base.Reason;
            }
            set
            {
                base.Reason = value;
            }
        }

        /// <summary>
        /// When no header link exists, this returns the persistence manager's null entity rather
        /// than null, so callers test IsNullEntity instead of comparing with null.
        /// </summary>
        public SadHeader SadHeader
        {
            get
            {
                if (this.SadHeaderDocument.IsNullEntity)
                {
                    return this.PersistenceManager.GetNullEntity<SadHeader>();
                }

                return this.SadHeaderDocument.SadHeader;
            }
            set
            {
                // Relating through RelateToSadHeader also detaches any DeclarationItem link. The
                // change notification is raised only after the new link is in place.
                this.RelateToSadHeader(value);
                this.OnPropertyChanged(this.GetMemberName(x => x.SadHeader));
            }
        }

        /// <summary>
        /// Mirrors SadHeader: a missing item link yields the null DeclarationItem, and the setter
        /// goes through RelateToDeclarationItem.
        /// </summary>
        public DeclarationItem DeclarationItem
        {
            get
            {
                if (this.DeclarationItemDocument.IsNullEntity)
                {
                    return this.PersistenceManager.GetNullEntity<DeclarationItem>();
                }

                return this.DeclarationItemDocument.DeclarationItem;
            }
            set
            {
                this.RelateToDeclarationItem(value);
                this.OnPropertyChanged(this.GetMemberName(x => x.DeclarationItem));
            }
        }

        #endregion

        /// <summary>
        /// The new document is created in the header's own persistence manager, so headerToRelateTo
        /// must not be null.
        /// </summary>
        internal static Document Create(SadHeader headerToRelateTo)
        {
            var document = CYRETIXBusinessObject.Create<Document>(headerToRelateTo.PersistenceManager);
            document.RelateToSadHeader(headerToRelateTo);
            return document;
        }

        internal static Document Create(DeclarationItem itemToRelateTo)
        {
            var document = CYRETIXBusinessObject.Create<Document>(itemToRelateTo.PersistenceManager);
            document.RelateToDeclarationItem(itemToRelateTo);
            return document;
        }

        /// <summary>
        /// Moves this document under sadHeader and detaches it from any declaration item, keeping a
        /// single active parent link.
        /// </summary>
        internal void RelateToSadHeader(SadHeader sadHeader)
        {
            // The old item link is marked deleted and both of its ends are pointed at null
            // entities, so neither the item nor this document still reaches it.
            if (!this.DeclarationItemDocument.IsNullEntity)
            {
                this.DeclarationItemDocument.IsDeleted = true;
                this.DeclarationItemDocument.DeclarationItem = this.PersistenceManager.GetNullEntity<DeclarationItem>();
                this.DeclarationItemDocument.Document = this.PersistenceManager.GetNullEntity<Document>();
            }

            // With no header link yet, a new one is created. Setting its Document to this is what
            // makes it readable as this.SadHeaderDocument on the next line.
            if (this.SadHeaderDocument.IsNullEntity)
            {
                CYRETIXBusinessObject.Create<SadHeaderDocument>(this.PersistenceManager).Document = this;
            }

            this.SadHeaderDocument.SadHeader = sadHeader;
            // The header is read back through the link, so this call sees the value just assigned.
            this.SadHeader.BindToPropertyChangedEntity(this.SadHeaderDocument);
        }

        /// <summary>
        /// Mirror of RelateToSadHeader: any header link is marked deleted and nulled, then the item
        /// link is created if needed and pointed at declarationItem.
        /// </summary>
        internal void RelateToDeclarationItem(DeclarationItem declarationItem)
        {
            if (!this.SadHeaderDocument.IsNullEntity)
            {
                this.SadHeaderDocument.IsDeleted = true;
                this.SadHeaderDocument.SadHeader = this.PersistenceManager.GetNullEntity<SadHeader>();
                this.SadHeaderDocument.Document = this.PersistenceManager.GetNullEntity<Document>(); 
            }
            
            if (this.DeclarationItemDocument.IsNullEntity)
            {
                CYRETIXBusinessObject.Create<DeclarationItemDocument>(this.PersistenceManager).Document = this;
            }

            this.DeclarationItemDocument.DeclarationItem = declarationItem;
            this.DeclarationItem.BindToPropertyChangedEntity(this.DeclarationItemDocument);
        }

        #region IEmpty Members

        /// <summary>
        /// True only when every user column is unset. An empty Reason string counts as unset, but a
        /// Quantity of 0 counts as set, so that document is not empty.
        /// </summary>
        public bool IsEmpty()
        {
            return this.DocumentCode.IsBusinessObjectNull()
                   && this.DocumentStatus.IsBusinessObjectNull()
                   && String.IsNullOrEmpty(this.Reason)
                   && String.IsNullOrEmpty(this.Reference)
                   && String.IsNullOrEmpty(this.Part)
                   && !this.Quantity.HasValue;
        }

        #endregion

        #region IValidationEntityPath Members

        /// <summary>
        /// Only a document linked to an item and not to a header gets the item's path as a prefix.
        /// For example, with code X it returns the item path, a space, then the formatted code
        /// label. Any other document gets the trimmed label alone, or an empty string when the code
        /// is the null entity.
        /// </summary>
        public String GetEntityPath()
        {
            if (this.SadHeaderDocument.IsNullEntity && !this.DeclarationItemDocument.IsNullEntity)
            {
                return this.DeclarationItemDocument.DeclarationItem.GetEntityPath()
                       + (this.DocumentCode.IsNullEntity ? String.Empty : " " + String.Format(ClientResources.DocumentCodeLabel, this.DocumentCode.Code));
            }

            return this.DocumentCode.IsNullEntity 
                ? String.Empty 
                : String.Format(ClientResources.DocumentCodeLabel, this.DocumentCode.Code).Trim();
        }

        #endregion

        /// <summary>
        /// The copy is created in the target persistenceManager and attached to parent. The
        /// document's code and status are then imported with OverwriteChanges, so the target
        /// manager holds them and any local changes to those entities there are replaced.
        /// </summary>
        internal Document Clone(SadHeader parent, PersistenceManager persistenceManager)
        {
            var clonedDocument = this.CloneObject(persistenceManager);
            clonedDocument.RelateToSadHeader(parent);

            var supportingEntities = new List<Entity> { this.DocumentCode, this.DocumentStatus };
            persistenceManager.ImportEntities(supportingEntities, MergeStrategy.OverwriteChanges);
            return clonedDocument;
        }

        internal Document Clone(DeclarationItem parent, PersistenceManager persistenceManager)
        {
            var clonedDocument = this.CloneObject(persistenceManager);
            clonedDocument.RelateToDeclarationItem(parent);

            var supportingEntities = new List<Entity> { this.DocumentCode, this.DocumentStatus };
            persistenceManager.ImportEntities(supportingEntities, MergeStrategy.OverwriteChanges);
            return clonedDocument;
        }

        public override void Delete()
        {
            if (!this.SadHeaderDocument.IsNullEntity)
            {
                this.SadHeaderDocument.IsDeleted = true;
                this.SadHeaderDocument.SadHeader = this.PersistenceManager.GetNullEntity<SadHeader>();
                this.DocumentCode = this.PersistenceManager.GetEntities<DocumentCode>()[0];
            }

            // For an item-linked document, the link entity is deleted first and then the document
            // row itself.
            if (!this.DeclarationItemDocument.IsNullEntity)
            {
                this.DeclarationItemDocument.Delete();
                base.Delete();
            }

            // The change is announced under the name "Document" whichever branch ran.
            this.OnPropertyChanged("Document");
        }
    }
}
