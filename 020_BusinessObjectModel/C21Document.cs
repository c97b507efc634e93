/*
 * Wraps a Document for grid editing within a C21Declaration, exposing its code, status, reference,
 * part, quantity, reason and level. Level reflects whether the document is linked to the
 * declaration's SadHeader, and setting it relinks the document to the header or to the first
 * DeclarationItem. Setting DocumentCode calls ResetLevel so the level follows what the new code
 * allows. Delete detaches the document from its current owner.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public class C21Document : ICyretixBusinessObject, IEmpty
    {
        private readonly Document m_Document;

        public C21Declaration C21Declaration { get; private set; }

        [EntityListGridColumn(true, 10, 50)]
        public DocumentCode DocumentCode
        {
            get
            {
                return m_Document.DocumentCode;
            }
            set
            {
                m_Document.DocumentCode = value;
                // Runs after the code is stored, so ResetLevel checks the new code's levels.
                ResetLevel(value);
            }
        }

        [EntityListGridColumn(true, 20, 40)]
        public DocumentStatus DocumentStatus
        {
            get { return m_Document.DocumentStatus; }
            set { m_Document.DocumentStatus = value; }
        }

        [EntityListGridColumn(true, 30, 150)]
        public string Reference
        {
            get { return m_Document.Reference; }
            set { m_Document.Reference = value; }
        }

        [EntityListGridColumn(true, 40, 40)]
        public string Part
        {
            get { return m_Document.Part; }
            set { m_Document.Part = value; }
        }

        [EntityListGridColumn(true, 50, 90)]
        public double? Quantity
        {
            get { return m_Document.Quantity; }
            set { m_Document.Quantity = value; }
        }

        [EntityListGridColumn(true, 60, 120)]
        public string Reason
        {
            get { return m_Document.Reason; }
            set { m_Document.Reason = value; }
        }

        [EntityListGridColumn(true, 5, 50)]
        public C21LevelType Level
        {
            get
            {
                // Header level needs both the link row and its SadHeader to be real business
                // objects; otherwise the document counts as item level.
                if (!m_Document.SadHeaderDocument.IsBusinessObjectNull() && !m_Document.SadHeaderDocument.SadHeader.IsBusinessObjectNull())
                {
                    return C21LevelType.H;
                }
                return C21LevelType.I;
            }
            set
            {
                // H links to the cached SadHeader, and any other value links to the declaration's
                // first item.
                if (value == C21LevelType.H)
                {
                    m_Document.RelateToSadHeader(C21Declaration.SadHeader);
                }
                else
                {
                    m_Document.RelateToDeclarationItem(C21Declaration.Item);
                }
            }
        }

        public C21Document(Document document, C21Declaration parentDeclaration)
        {
            m_Document = document;
            C21Declaration = parentDeclaration;
        }

        /// <summary>
        /// Keeps the level when the code allows both levels or the current one, since the first
        /// clause groups as (IsHeaderLevel &amp;&amp; IsItemLevel). Otherwise a header-level code
        /// moves the document to H, and any other code, including one allowing neither level, moves
        /// it to I. For example, an item-only code on a header document sets I.
        /// </summary>
        private void ResetLevel(DocumentCode documentCode)
        {
            if (documentCode.IsHeaderLevel && documentCode.IsItemLevel || 
                (documentCode.IsHeaderLevel && Level == C21LevelType.H) ||
                (documentCode.IsItemLevel && Level == C21LevelType.I))
            {
                return;
            }

            if (documentCode.IsHeaderLevel)
            {
                Level = C21LevelType.H;
            }
            else
            {
                Level = C21LevelType.I;
            }
        }

        internal static C21Document Create(C21Declaration declaration)
        {
            // Document.Create receives the header, and the wrapper is returned without being added
            // to the declaration's list; AddNewDocument does that.
            return new C21Document(Document.Create(declaration.SadHeader), declaration);
        }

        /// <summary>
        /// Uses Level to pick the owner to remove from; DeleteC21Document takes the wrapper out of
        /// ProducedDocuments before calling this.
        /// </summary>
        internal void Delete()
        {
            if (Level == C21LevelType.H)
            {
                m_Document.SadHeader.RemoveDocument(m_Document);
            }
            else
            {
                m_Document.DeclarationItem.RemoveDocument(m_Document);
            }
        }

        public bool IsBusinessObjectNull()
        {
            return m_Document.IsBusinessObjectNull();
        }

        #region IEmpty

        public bool IsEmpty()
        {
            return m_Document.IsEmpty();
        }

        #endregion

        #region ICyretixBusinessObject

        /// <summary>
        /// Returns an empty key name, and the save hook below does nothing.
        /// </summary>
        public string PrimaryKeyName
        {
            get { return string.Empty; }
        }

        public void OnPersistenceManagerSaving(IList<Entity> entitiesToSave)
        {
        }

        #endregion
    }
}
