/*
 * Wraps an AIStatement for grid editing within a C21Declaration, exposing its code, text and
 * level. Level is read from whether the statement is linked to the declaration's SadHeader.
 * Setting Level relinks the statement to that header or to the declaration's first item. Setting
 * the code calls ResetLevel, so the level follows what the new code allows.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public class C21AIStatement : ICyretixBusinessObject, IEmpty
    {
        private readonly AIStatement m_AiStatement;
        public C21Declaration C21Declaration { get; private set; }

        [EntityListGridColumn(true, 10, 50)]
        public AIStatementCode AIStatementCode
        {
            get
            {
                return m_AiStatement.AIStatementCode;
            }
            set
            {
                m_AiStatement.AIStatementCode = value;
                ResetLevel(value);
            }
        }

        [EntityListGridColumn(true, 20, 350)]
        public string Text
        {
            get { return m_AiStatement.Text; }
            set { m_AiStatement.Text = value; }
        }

        [EntityListGridColumn(true, 5, 50)]
        public C21LevelType Level
        {
            get
            {
                // Header level needs both the link row and its SadHeader to be real business
                // objects; anything else counts as item level.
                if (!m_AiStatement.SadHeaderAiStatement.IsBusinessObjectNull() 
                    && ! m_AiStatement.SadHeaderAiStatement.SadHeader.IsBusinessObjectNull())
                {
                    return C21LevelType.H;
                }
                return C21LevelType.I;
            }
            set
            {
                if (value == C21LevelType.H)
                {
                    // H links to the cached SadHeader, and any other value links to the
                    // declaration's first item.
                    m_AiStatement.RelateToSadHeader(C21Declaration.SadHeader);
                }
                else
                {
                    m_AiStatement.RelateToDeclarationItem(C21Declaration.Item);
                }
            }
        }

        public C21AIStatement(AIStatement aiStatement, C21Declaration parentDeclaration)
        {
            m_AiStatement = aiStatement;
            C21Declaration = parentDeclaration;
        }

        /// <summary>
        /// The first condition groups as (IsHeaderLevel &amp;&amp; IsItemLevel), so a code allowed
        /// at both levels never moves the statement. Otherwise it moves only when its current level
        /// is not allowed. A header-only code on an item statement sets H, and a code allowing
        /// neither level sets I.
        /// </summary>
        private void ResetLevel(AIStatementCode aiStatementCode)
        {
            if (aiStatementCode.IsHeaderLevel && aiStatementCode.IsItemLevel || 
                (aiStatementCode.IsHeaderLevel && Level == C21LevelType.H) ||
                (aiStatementCode.IsItemLevel && Level == C21LevelType.I))
            {
                return;
            }

            Level = aiStatementCode.IsHeaderLevel ? C21LevelType.H : C21LevelType.I;
        }
        
        internal static C21AIStatement Create(C21Declaration declaration)
        {
            // The new AIStatement is made from the header, and AddNewAiStatement is what adds the
            // wrapper to the declaration's list.
            return new C21AIStatement(AIStatement.Create(declaration.SadHeader), declaration);
        }

        /// <summary>
        /// Detaches the statement from the owner its current level points to; DeleteC21AiStatement
        /// removes the wrapper from its list before calling this.
        /// </summary>
        internal void Delete()
        {
            if (Level == C21LevelType.H)
            {
                m_AiStatement.SadHeader.RemoveAiStatement(m_AiStatement);
            }
            else
            {
                m_AiStatement.DeclarationItem.RemoveAiStatement(m_AiStatement);
            }
        }

        public bool IsBusinessObjectNull()
        {
            return m_AiStatement.IsBusinessObjectNull();
        }

        #region IEmpty

        public bool IsEmpty()
        {
            return m_AiStatement.IsEmpty();
        }

        #endregion

        #region ICyretixBusinessObject

        /// <summary>
        /// Returns an empty key name, and the save hook below is likewise empty.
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
