/*
 * Creates new Declaration entities. Create takes the persistence manager from the given
 * declaration type and gets a keyed entity through the base Create<T>. It then sets the entity's
 * type and created status, and calls SadHeader.Create and SetupNewDeclaration in that order.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using CYRETIX.Common;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    /// <summary>
    /// Base class for Declaration business object.
    /// </summary>
    /// <remarks>
    /// You should add users initialization code to the default constructor..
    /// </remarks>
    [Serializable]
    public sealed class Declaration : DeclarationDataRow
    {
        private Declaration() : this((DataRowBuilder)null) {}     
        public Declaration(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        /// <summary>
        /// The type must carry a PersistenceManager, since the new entity and its status are both
        /// made through that manager.
        /// </summary>
        public static Declaration Create(DeclarationType type)
        {
            PersistenceManager pm = type.PersistenceManager;
            Declaration item = Create<Declaration>(pm);
            item.DeclarationType = type;
            item.DeclarationStatus = DeclarationStatus.Created(pm);

            SadHeader.Create(item);
            
            // Runs after SadHeader.Create because, for import types, it hands item.SadHeader to
            // ValueBuildup.Create.
            SetupNewDeclaration(item);

            return item;
        }

        private static void SetupNewDeclaration(Declaration newDeclaration)
        {
            // Only import declarations get a value buildup; other types return unchanged.
            if (newDeclaration.DeclarationType.IsImport)
            {
                ValueBuildup.Create(newDeclaration.SadHeader);
            }
        }
    }
}
