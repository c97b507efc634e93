#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Xml.Serialization;

    using FensaFen.Persistence;
    using FensaFen.Util;

    using FensaFen.Persistence.Rdb;
    using CYRETIX.Sequoia.BusinessObjectModel.DeclarationBehaviour;

    /// <summary>
    /// Business object for the entity mapped to the DataTable <see cref="DeclarationTypeDataTable"/>.
    /// </summary>
    [Serializable]
    public sealed class DeclarationType : DeclarationTypeDataRow
    {
        /// <summary>
        /// Constructs an instance of a <see cref="DeclarationType"/>.
        /// Note that this constructor is not intended for direct use by an application.
        /// </summary>
        private DeclarationType()
           : this(null)
        {
        }

        /// <summary>
        /// Constructs an instance of a <see cref="DeclarationType"/>.
        /// </summary>
        public DeclarationType(DataRowBuilder pRowBuilder)
           : base(pRowBuilder)
        {
        }

        /// <summary>
        /// Gets the list of all <see cref="Cpc"/> objects to which this DeclarationType is related 
        /// via the <see cref="AllowedCpc" /> link entity.
        /// </summary>
        /// <remarks>
        /// The list is built from the <see cref="AllowedCpc"/> links of this DeclarationType.
        /// </remarks>
        public ReadOnlyEntityList<Cpc> AllowedCpcs
        {
            get
            {
                var theCpcs = new EntityList<Cpc>();
                foreach (var link in AllowedCpcsLink)
                {
                    theCpcs.Add(link.Cpc);
                }

                return new ReadOnlyEntityList<Cpc>(theCpcs);
            }
        }

        /// <summary>
        /// Gets the list of all <see cref="SubDivision"/> objects to which this DeclarationType is related 
        /// via the <see cref="AllowedSubDivision" /> link entity.
        /// </summary>
        /// <remarks>
        /// The list is built from the <see cref="AllowedSubDivision"/> links of this DeclarationType.
        /// </remarks>
        public ReadOnlyEntityList<SubDivision> AllowedSubDivisions
        {
            get
            {
                var subDivisions = new EntityList<SubDivision>();
                foreach (var link in AllowedSubDivisionsLink)
                {
                    subDivisions.Add(link.SubDivision);
                }

                return new ReadOnlyEntityList<SubDivision>(subDivisions);
            }
        }

        public override string Name => CYRETIX.Sequoia.BusinessObjectModel.Properties.Resources.ResourceManager.GetString(base.Name);


        public bool AllowsSubDivision( SubDivision subDivision )
        {
            var subDivisionToUse = PersistenceManager.GetEntity<SubDivision>(subDivision.PrimaryKey);
            return AllowedSubDivisions.Contains(subDivisionToUse);
        }

        public bool AllowsSubDivision(string subDivisionCode)
        {
            var subDivision = PersistenceManager.GetEntity<SubDivision>(RdbQueryLibrary.GetSubDivisionByCode(subDivisionCode));

            if (subDivision.IsNullEntity)
                return false;

            return AllowsSubDivision(subDivision);
        }

        internal DeclarationBehaviourBase GetDeclarationBehaviour(Declaration declarationToManage)
        {
            if (declarationToManage.DeclarationType.IsImport == false)
                return GetExportDeclarationBehaviour(declarationToManage);

            return GetImportDeclarationBehaviour(declarationToManage);
        }

        DeclarationBehaviourBase GetImportDeclarationBehaviour(Declaration declarationToManage)
        {
            if (this == IFD(PersistenceManager))
                return new IfdBehaviour(declarationToManage);
            if (this == IFW(PersistenceManager))
                return new IfwBehaviour(declarationToManage);
            if (this == ICR(PersistenceManager))
                return new IcrBehaviour(declarationToManage);
            if (this == SFD(PersistenceManager))
                return new SfdBehaviour(declarationToManage);
            else
                return GetImportSupplementaryDeclarationBehaviour(declarationToManage);
        }

        DeclarationBehaviourBase GetImportSupplementaryDeclarationBehaviour(Declaration declarationToManage)
        {
            if (this == ISD(PersistenceManager))
                return new IsdBehaviour(declarationToManage);
            if (this == ISW(PersistenceManager))
                return new IswBehaviour(declarationToManage);
            if (this == FSD(PersistenceManager))
                return new FsdBehaviour(declarationToManage);
            if (this == EID(PersistenceManager))
                return new IsdBehaviour(declarationToManage);
            else
                return null;
        }

        DeclarationBehaviourBase GetExportDeclarationBehaviour(Declaration declarationToManage)
        {
            if (this == EFD(PersistenceManager))
                return new EfdBehaviour(declarationToManage);
            if (this == ESD(PersistenceManager))
                return new EsdBehaviour(declarationToManage);
            if (this == ECR(PersistenceManager))
                return new EcrBehaviour(declarationToManage);
            if (this == OLE(PersistenceManager))
                return new OleBehaviour(declarationToManage);
            else
                return GetExportPreShipmentDeclarationBehaviour(declarationToManage);
        }

        DeclarationBehaviourBase GetExportPreShipmentDeclarationBehaviour(Declaration declarationToManage)
        {
            if (this == ESP(PersistenceManager))
                return new EspBehaviour(declarationToManage);
            if (this == ELP(PersistenceManager))
                return new ElpBehaviour(declarationToManage);
            else
                return null;
        }

        public override string ToString()
            => Code ?? string.Empty;

        /// <summary>
        /// Gets the FecInstructions that should be added to a new declaration when this DeclarationType is selected.
        /// </summary>
        /// <param name="header">The FecInstructions to add if <c>true</c> is passed, or item instructions otherwise</param>
        /// <returns>The associated fec instructions</returns>
        public EntityList<FecInstruction> GetAssociatedFecInstructions( bool header )
            => new EntityList<FecInstruction>
            (
                header
                ? FecInstructionDeclarationTypes.Where(link => link.Header).Select(link => link.FecInstruction)
                : FecInstructionDeclarationTypes.Where(link => link.Item).Select(link => link.FecInstruction)
            );
    } // End of class DeclarationType
} // End of namespace CYRETIX.Sequoia.BusinessObjectModel

#pragma warning restore 1591
