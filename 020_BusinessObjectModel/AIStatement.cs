/*
 * Extends the generated AI statement row with two possible parents, a SAD header or a declaration
 * item, each reached through its own link entity. Create, Clone and the parent setters all go
 * through the two relate methods, which retire the link to the other parent before attaching the
 * new one. Getters return the persistence manager's null entity when no link exists. The entity
 * path, the emptiness test and Delete all branch on which link is present.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Attributes;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Resources;

    [Serializable()]
    public sealed class AIStatement : AIStatementDataRow, IValidationEntityPath, IEmpty
    {
        private AIStatement() : this(null)
        {
        }

        public AIStatement(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
        }

        /// <summary>
        /// Overridden only to attach the grid column and template attributes; get and set pass
        /// straight to the base row.
        /// </summary>
        [EntityListGridColumn(true, 10, 50)]
        [CYRETIXIncludeInTemplate]
        public override AIStatementCode AIStatementCode
        {
            get
            {
                return base.AIStatementCode;
            }
            set
            {
                base.AIStatementCode = value;
            }
        }

        [EntityListGridColumn(true, 20, 350)]
        [CYRETIXIncludeInTemplate]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// Reads through the header link and returns the manager's null entity rather than null
        /// when there is no link, so callers test IsNullEntity. The setter relinks through
        /// RelateToSadHeader and then raises PropertyChanged under the member's name.
        /// </summary>
        public SadHeader SadHeader
        {
            get
            {
                if (this.SadHeaderAiStatement.IsNullEntity)
                    return PersistenceManager.GetNullEntity<SadHeader>();

                return this.SadHeaderAiStatement.SadHeader;
            }
            set
            {
                RelateToSadHeader(value);
                OnPropertyChanged(this.GetMemberName(x => x.SadHeader));
            }
        }

        /// <summary>
        /// Mirrors SadHeader, using the item link.
        /// </summary>
        public DeclarationItem DeclarationItem
        {
            get
            {
                if (this.DeclarationItemAiStatement.IsNullEntity)
                    return PersistenceManager.GetNullEntity<DeclarationItem>();

                return this.DeclarationItemAiStatement.DeclarationItem;
            }
            set
            {
                RelateToDeclarationItem(value);
                OnPropertyChanged(this.GetMemberName(x => x.DeclarationItem));
            }
        }

        /// <summary>
        /// Created in the parent's persistence manager, so the statement, its link and the parent
        /// share one manager before they are related.
        /// </summary>
        internal static AIStatement Create(SadHeader headerToRelateTo)
        {
            AIStatement statement = CYRETIXBusinessObject.Create<AIStatement>(headerToRelateTo.PersistenceManager);
            statement.RelateToSadHeader(headerToRelateTo);

            return statement;
        }

        internal static AIStatement Create(DeclarationItem itemToRelateTo)
        {
            AIStatement statement = CYRETIXBusinessObject.Create<AIStatement>(itemToRelateTo.PersistenceManager);
            statement.RelateToDeclarationItem(itemToRelateTo);

            return statement;
        }

        internal void RelateToSadHeader(SadHeader sadHeader)
        {
            // The item is detached first: the old link is flagged deleted, and both of its ends
            // are set to null entities.
            if (!this.DeclarationItemAiStatement.IsNullEntity)
            {
                this.DeclarationItemAiStatement.IsDeleted = true;
                this.DeclarationItemAiStatement.DeclarationItem = this.PersistenceManager.GetNullEntity<DeclarationItem>();
                this.DeclarationItemAiStatement.AIStatement = this.PersistenceManager.GetNullEntity<AIStatement>();
            }

            // A link is created only when none exists, so relating to a second header reuses the
            // same link and only swaps its header.
            if (this.SadHeaderAiStatement.IsNullEntity)
            {
                CYRETIXBusinessObject.Create<SadHeaderAiStatement>(this.PersistenceManager).AIStatement = this;
            }

            this.SadHeaderAiStatement.SadHeader = sadHeader;
            this.SadHeader.BindToPropertyChangedEntity(this.SadHeaderAiStatement);
        }

        /// <summary>
        /// Mirrors RelateToSadHeader with the roles swapped: any header link is retired, and the
        /// item link is reused or created.
        /// </summary>
        internal void RelateToDeclarationItem(DeclarationItem declarationItem)
        {
            if (!this.SadHeaderAiStatement.IsNullEntity)
            {
                this.SadHeaderAiStatement.IsDeleted = true;
                this.SadHeaderAiStatement.SadHeader = this.PersistenceManager.GetNullEntity<SadHeader>();
                this.SadHeaderAiStatement.AIStatement = this.PersistenceManager.GetNullEntity<AIStatement>();
            }

            if (this.DeclarationItemAiStatement.IsNullEntity)
            {
                CYRETIXBusinessObject.Create<DeclarationItemAiStatement>(this.PersistenceManager).AIStatement = this;
            }

            this.DeclarationItemAiStatement.DeclarationItem = declarationItem;
            this.DeclarationItem.BindToPropertyChangedEntity(this.DeclarationItemAiStatement);
        }

        /// <summary>
        /// Empty when the code tests as IsBusinessObjectNull and the text is null or empty;
        /// whitespace-only text still counts as content.
        /// </summary>
        public bool IsEmpty()
        {
            return this.AIStatementCode.IsBusinessObjectNull()
                && String.IsNullOrEmpty(this.Text);
        }

        public string GetEntityPath()
        {
            // Only a statement linked solely to an item is prefixed with its item's path. For item
            // path P and code C the result is P, a space and the label formatted with C; with no
            // code it is just P.
            if (this.SadHeaderAiStatement.IsNullEntity && !DeclarationItemAiStatement.IsNullEntity)
            {
                return this.DeclarationItemAiStatement.DeclarationItem.GetEntityPath()
                    + (!this.AIStatementCode.IsNullEntity ? " " + String.Format(ClientResources.AiStatementCodeLabel, AIStatementCode.Code) : String.Empty);
            }

            // Otherwise the path is the formatted code label, trimmed, or an empty string when no
            // code is set.
            return (!this.AIStatementCode.IsNullEntity ? String.Format(ClientResources.AiStatementCodeLabel, AIStatementCode.Code) : String.Empty).Trim();
        }

        /// <summary>
        /// Copies the statement into the target manager and attaches the copy to the new header. It
        /// then imports the code entity with DontMerge, so the lookup row is also present in that
        /// manager.
        /// </summary>
        internal AIStatement Clone(SadHeader parent, PersistenceManager persistenceManager)
        {
            AIStatement clone = this.CloneObject(persistenceManager);
            clone.RelateToSadHeader(parent);

            var list = new List<Entity>() {this.AIStatementCode};
            persistenceManager.ImportEntities(list, MergeStrategy.DontMerge);

            return clone;
        }

        /// <summary>
        /// The same steps as the header clone, with an item as the parent.
        /// </summary>
        internal AIStatement Clone(DeclarationItem parent, PersistenceManager persistenceManager)
        {
            AIStatement clone = this.CloneObject(persistenceManager);
            clone.RelateToDeclarationItem(parent);

            var list = new List<Entity>() { this.AIStatementCode };
            persistenceManager.ImportEntities(list, MergeStrategy.DontMerge);

            return clone;
        }

        public override void Delete()
        {
            // A header link is flagged deleted and detached from its header; its statement end is
            // left in place.
            if (!this.SadHeaderAiStatement.IsNullEntity)
            {
                this.SadHeaderAiStatement.IsDeleted = true;
                this.SadHeaderAiStatement.SadHeader = this.PersistenceManager.GetNullEntity<SadHeader>();
            }

            // With an item link present, the link entity is deleted and then the statement itself.
            if (!this.DeclarationItemAiStatement.IsNullEntity)
            {
                this.DeclarationItemAiStatement.Delete();
                base.Delete();
            }
            
            // Raised whichever link was present, under the name "AIStatement".
            this.OnPropertyChanged("AIStatement");
        }
    }
}
