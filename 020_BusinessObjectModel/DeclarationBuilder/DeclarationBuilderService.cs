/*
 * Builds a Declaration of a requested type by running a defaulter for each supplied entity whose
 * runtime type name has been registered, then fills in generated references. Register maps a
 * type-name string to a defaulter type in a shared dictionary, so registration has to happen
 * before CreateDeclaration for that entity type to be used. CreateDeclaration creates the
 * declaration and gets entity/defaulter pairs from GenerateDeclarationDefaulters, sorted by
 * ascending Priority. Each defaulter then populates the declaration in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    public class DeclarationBuilderService : IDeclarationBuilderService
    {
        public void Register<TDefaulter>(string fullyQualifiedClassName) where TDefaulter : IDeclarationDefaulter
        {
            // Dictionary.Add throws if the same class name is registered a second time.
            m_RegisteredDefaulters.Add(fullyQualifiedClassName, typeof(TDefaulter));
        }

        public Declaration CreateDeclaration(
            DeclarationType declarationTypeToCreate,
            IEnumerable<object> entitiesToPopulateDeclaration)
        {
            var returnValue = Declaration.Create(declarationTypeToCreate);

            // Pairs are applied in ascending Priority order, for example 0 then 60 then 70. A
            // later defaulter can overwrite fields that an earlier one set.
            foreach (var pair in GenerateDeclarationDefaulters(entitiesToPopulateDeclaration))
            {
                pair.Value.Populate(returnValue, pair.Key);
            }

            // Runs when either JobHeader or AgentInventory is set. Only an empty DeclarationUcr is
            // replaced, so a value written by a defaulter is kept.
            if (!(BusinessObjectFunctions.IsBusinessObjectNull(returnValue.JobHeader) && BusinessObjectFunctions.IsBusinessObjectNull(returnValue.AgentInventory)))
            {
                if (!BusinessObjectFunctions.IsBusinessObjectNull(returnValue.SadHeader) && string.IsNullOrEmpty(returnValue.SadHeader.DeclarationUcr))
                {
                    returnValue.SadHeader.DeclarationUcr = returnValue.GenerateNonUsableReference(35);
                }
            }

            // OLE declarations with both a job header and an offline entry get a generated
            // consignment reference, but only when none has been set.
            if (declarationTypeToCreate == DeclarationTypeDataRow.OLE(returnValue.PersistenceManager)
                && !BusinessObjectFunctions.IsBusinessObjectNull(returnValue.JobHeader)
                && !BusinessObjectFunctions.IsBusinessObjectNull(returnValue.OfflineEntry)
                && string.IsNullOrEmpty(returnValue.OfflineEntry.ConsignmentReference))
            {
                returnValue.OfflineEntry.ConsignmentReference = returnValue.GenerateNonUsableReference(35);
            }

            return returnValue;
        }

        private IOrderedEnumerable<KeyValuePair<object, IDeclarationDefaulter>> GenerateDeclarationDefaulters(IEnumerable<object> entities)
        {
            var tempDictionary = new Dictionary<object, IDeclarationDefaulter>();

            foreach (var entity in entities)
            {
                var defaulter = GetDefaulter(entity);

                if (defaulter != null)
                {
                    // The entity is the dictionary key, so passing the same entity object twice
                    // makes Add throw. Entities whose type has no registration are skipped.
                    tempDictionary.Add(entity, defaulter);
                }
            }

            // The LINQ query is deferred and only runs when CreateDeclaration enumerates it.
            return from pair in tempDictionary
                   orderby pair.Value.Priority
                   select pair;
        }

        private IDeclarationDefaulter GetDefaulter(object entity)
        {
            // The lookup key is Type.ToString(), which is the namespace-qualified name. The
            // registered string must match it exactly, and a registration for a base type does not
            // cover subclasses.
            if (m_RegisteredDefaulters.ContainsKey(entity.GetType().ToString()))
            {
                return CreateDefaulter(entity);
            }

            return null;
        }

        private IDeclarationDefaulter CreateDefaulter(object entity)
        {
            // A new defaulter instance is created for each entity. Activator.CreateInstance needs
            // the registered type to have a parameterless constructor.
            return Activator.CreateInstance(
                m_RegisteredDefaulters[entity.GetType().ToString()]) as IDeclarationDefaulter;
        }

        private readonly Dictionary<string, Type> m_RegisteredDefaulters = new Dictionary<string, Type>();
    }
}
