/*
 * Creates domain entity objects from their definition interfaces, either through a provider
 * registered in the Unity container or by reflecting over a separate implementation assembly. The
 * constructor builds an index once, mapping each definition interface's simple name to the
 * concrete class that implements it, and every reflection-based creation or deserialisation looks
 * up that index. Provider lookups that fail are remembered in a concurrent set, so the container
 * is asked at most once per entity type, barring concurrent first calls. Entity identifiers are
 * themselves created through the same index and carry the definition interface name plus the
 * entity's Id.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Factories
{
    public class DomainEntitiesProvider : IDomainEntitiesProvider
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(
                MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Matched against the simple assembly name of assemblies already loaded in the current
        /// AppDomain; this assembly is never loaded from disk here.
        /// </summary>
        private const string DomainEntitiesDefinitionAssemblyName = "CYRETIX.Sequoia.Common.Domain";

        /// <summary>
        /// Resolved through PathHelper and loaded from disk if no assembly with the same name is
        /// already loaded.
        /// </summary>
        private const string DomainEntitiesImplementationAssembly = "CYRETIX.Sequoia.Common.Domain.Impl.dll";
        
        private readonly IUnityContainer m_UnityContainer;

        /// <summary>
        /// Used only as a set of entity types with no resolvable provider; the value duplicates the
        /// key and is never read.
        /// </summary>
        private readonly ConcurrentDictionary<Type, Type> m_NoProvidersList = new ConcurrentDictionary<Type, Type>();

        // Definition->Implementation index.
        private readonly Dictionary<string, Type> m_ImplementationTypes;

        public DomainEntitiesProvider(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
            // Built eagerly, so construction throws if the definition assembly is not loaded or if
            // two implementation classes map to the same definition name.
            m_ImplementationTypes = GetImplementationTypes();

        }

        public T CreateSequoiaEntity<T>() where T : ISequoiaEntity
        {
            // A registered provider takes precedence over the reflection-based construction in
            // CreateEntity.
            var sequoiaEntityFactory = GetSequoiaEntityFactory<T>();

            return sequoiaEntityFactory != null 
                ? sequoiaEntityFactory.Create() 
                : CreateEntity<T>();
        }

        public T CreateSequoiaEntity<T>(Guid id) where T: ISequoiaEntity
        {
            var sequoiaEntity = CreateSequoiaEntity<T>();
            // The Id is assigned after creation, so it overwrites any Id a provider or constructor
            // set.
            sequoiaEntity.Id = id;
            return sequoiaEntity;
        }

        public T DeserializeSequoiaEntity<T>(IEntityIdentifier entityIdentifier) where T : ISequoiaEntity
        {
            var entityToReturn = DeserializeSequoiaEntity(entityIdentifier);
             
            try
            {
                // An incompatible T raises InvalidCastException, which is logged and rethrown
                // unchanged by the bare throw.
                return (T) entityToReturn;
            }
            catch (Exception ex)
            {
                Logger.Error(_ => _.Message("An unexpected error ocurred while casting the return object " +
                    "which has an actual type of [{0}] to a type of [{1}]", entityToReturn.GetType(), typeof(T)).Exception(ex));
                throw;
            }
        }

        public ISequoiaEntity DeserializeSequoiaEntity(IEntityIdentifier entityIdentifier)
        {
            try
            {
                // The lookup is by the simple interface name stored in the identifier; an unknown
                // name raises KeyNotFoundException, which is logged and rethrown. Unlike
                // CreateEntity, list properties are left as the parameterless constructor sets
                // them.
                var entityToDeserialize =
                    (ISequoiaEntity)Activator.CreateInstance(m_ImplementationTypes[entityIdentifier.EntityType]);

                entityToDeserialize.Id = entityIdentifier.Id;

                return entityToDeserialize;
            }
            catch (Exception ex)
            {
                Logger.Error(_ => _
                    .Message("An unexpected error ocurred while creating and instance of type:[{0}]", entityIdentifier.EntityType)
                    .Exception(ex));
                throw;
            }

        }

        public IEntityIdentifier GetEntityIdentifierFromSequoiaEntity(ISequoiaEntity sequoiaEntity)
        {
            var entityIdentifier = CreateEntity<IEntityIdentifier>();

            // Picks the most derived definition interface: only interfaces that inherit
            // ISequoiaEntity qualify, and the one with the most inherited interfaces wins. For a
            // class implementing IEmployee : IPerson : ISequoiaEntity, IEmployee lists two
            // interfaces and IPerson one, so IEmployee is chosen. First throws if the object
            // implements no such interface.
            var definitionType = ((object)sequoiaEntity).GetType()
                .GetInterfaces()
                .OrderByDescending(x => x.GetInterfaces().Length) // the most derived first: Mono lists base interfaces first
                .First(x => x.GetInterfaces().Any(y => y == typeof(ISequoiaEntity)));

            // Only the simple name is stored, matching the keys of m_ImplementationTypes so
            // DeserializeSequoiaEntity can resolve it back.
            entityIdentifier.EntityType = definitionType.Name;
            entityIdentifier.Id = sequoiaEntity.Id;
            
            return entityIdentifier;
        }


        public IEntityIdentifier MakeEntityIdentifier<TSequoiaEntityType>(Guid primaryKey) where TSequoiaEntityType : ISequoiaEntity
        {
            var entityIdentifier = CreateEntity<IEntityIdentifier>();
            // Uses the generic argument's name rather than the runtime type, so T should be the
            // definition interface that keys the index.
            entityIdentifier.EntityType = typeof (TSequoiaEntityType).Name;
            entityIdentifier.Id = primaryKey;

            return entityIdentifier;
        }

        private List<Type> GetTypes(Type type, List<Type> knownTypes = null)
        {
            var newKnownTypes = type.GetProperties()
                .Where(e=>e.PropertyType.IsInterface)
                .Select(prop => prop.PropertyType).ToList();

            if (knownTypes == null && newKnownTypes.Count > 0)
            {
                knownTypes = new List<Type>();
            }

            newKnownTypes.Where(t => !knownTypes.Contains(t)).ToList().ForEach(knownTypes.Add);
            
            if (newKnownTypes.Count > 0)
            {
                newKnownTypes.Where(t => !knownTypes.Contains(t)).ToList()
                    .ForEach(t => knownTypes.AddRange(GetTypes(t, knownTypes)));
            }
            return knownTypes.ToList();
        }

        private T CreateEntity<T>()
        {
            if (!m_ImplementationTypes.ContainsKey(typeof(T).Name))
            {
                var message = string.Format("Could not find a concrete implementation for type: [{0}]. An instance cannot be created.",
                        typeof (T).Name);
                var exception = new Exception(message);
                Logger.Error(_ => _.Message(message).Exception(exception));
            }

            try
            {
                // Requires a public parameterless constructor on the implementation class; the
                // index lookup throws if T's name is not a key.
                var type = Activator.CreateInstance(m_ImplementationTypes[typeof(T).Name]);
                // Runs before the cast so callers receive entities whose collection properties are
                // non-null.
                InitialiseLists(type);

                return (T) type;
            }
            catch (Exception exception)
            {
                Logger.Error(_ => _
                    .Message(
                        "An unexpected error ocurred while creating and instance of type:[{0}] to satisfy request type:[{1}]",
                        m_ImplementationTypes[typeof(T).Name],
                        typeof (T).Name)
                        .Exception(exception));
                throw;
            }
        }

        private static void InitialiseLists(object domainObject)
        {
            // Matches properties whose type implements IEnumerable<T>, such as List<T> or
            // IList<T>; string properties also match because string implements IEnumerable<char>.
            var lists = domainObject.GetType().GetProperties().Where(x => x.PropertyType.GetInterface("IEnumerable`1") != null).ToList();
            foreach (var list in lists)
            {
                InitialiseList(domainObject, list);
            }
        }

        private static void InitialiseList(object domainObject, PropertyInfo listPropertyInfo)
        {
            // Leaves any collection the constructor already created untouched.
            if (listPropertyInfo.GetValue(domainObject, null) != null)
            {
                return;
            }

            var listPropType = listPropertyInfo.PropertyType.GetGenericArguments();
            // Skips types without exactly one generic argument, for example string (none) or
            // Dictionary<TKey, TValue> (two).
            if (listPropType.Count() != 1)
            {
                return;
            }

            // Builds a List<T> with the property's single generic argument and assigns it, so the
            // property type must accept a List<T>.
            var newList = Activator.CreateInstance(typeof(List<>).MakeGenericType(listPropType));
            listPropertyInfo.SetValue(domainObject, newList, null);
        }

        [DebuggerStepThrough]
        private ISequoiaEntityProvider<T> GetSequoiaEntityFactory<T>() where T : ISequoiaEntity
        {
            try
            {
                Type type;

                // A cached miss short-circuits the container call; once added, a type is never
                // looked up again even if a provider is registered later.
                if (m_NoProvidersList.TryGetValue(typeof(T), out type))
                {
                    return null;
                }

                // Checking IsRegistered first avoids relying on Resolve to fail for unregistered
                // interfaces.
                if (m_UnityContainer.IsRegistered<ISequoiaEntityProvider<T>>())
                {
                    return m_UnityContainer.Resolve<ISequoiaEntityProvider<T>>();
                }
            }
            catch (Exception ex)
            {
                Logger.Trace(_ => _.Message("An exception occured when attempting to resolve a factory for domain type:[{0}]. Adding it to the know list of non factory types.", typeof(T).Name).Exception(ex));
            }

            Logger.Trace(_ => _.Message("Could not resolve a factory for domain type:[{0}]. Adding it to the know list of non factory types.", typeof (T).Name));
            // Reached both when the provider is not registered and when checking or resolving it
            // throws; TryAdd makes concurrent duplicate adds harmless.
            m_NoProvidersList.TryAdd(typeof (T), typeof (T));

            return null;
        }

        private Dictionary<string, Type> GetImplementationTypes()
        {
            var entityDefinitionTypes = GetDefinitionTypes();

            var implementationEntitiesAssemblyFullName = PathHelper.ResolvePath(DomainEntitiesImplementationAssembly);

            // Keeps concrete classes implementing at least one definition interface, compared with
            // TypeEqualityComparer. When a class implements several, the one with the most
            // inherited interfaces, i.e. the most derived, becomes its key.
            var pairedImplementationTypes = GetImplementationAssembly(implementationEntitiesAssemblyFullName).GetTypes()
              .Where(type => !type.IsAbstract
                              && type.IsClass
                              && !type.IsInterface
                              && type.GetInterfaces().ToList()
                                  .Intersect(entityDefinitionTypes, new TypeEqualityComparer())
                                  .Any())
              .Select(type => new
              {
                  DefinitionType =
                      type.GetInterfaces().ToList().Intersect(entityDefinitionTypes, new TypeEqualityComparer()).OrderByDescending(x => x.GetInterfaces().Length).First(),
                  ImplementationType = type
              }).ToList();

            var implementationTypes = new Dictionary<string, Type>();

            // Dictionary.Add throws ArgumentException if two classes resolve to the same
            // definition name, which aborts construction.
            pairedImplementationTypes.ForEach(typePair => implementationTypes.Add(typePair.DefinitionType.Name, typePair.ImplementationType));

            return implementationTypes;
        }

        private Assembly GetImplementationAssembly(string domainEntitiesImplementationAssembly)
        {
            var assemblyFile = new FileInfo(domainEntitiesImplementationAssembly);
            var assemblyTypeName = Path.GetFileNameWithoutExtension(assemblyFile.FullName);
            

            // The name comparison is case-insensitive and uses the file name without extension, so
            // an already loaded copy is reused instead of loading the file again.
            var existingAssembly = AppDomain.CurrentDomain.GetAssemblies()
                .FirstOrDefault(assembly => assembly.GetName().Name.Equals(assemblyTypeName, StringComparison.OrdinalIgnoreCase));
            
            if (existingAssembly != null)
            {
                Logger.Trace(_ => _.Message("Determined Domain Implementation Assembly as:[{0}]", existingAssembly.CodeBase));
                return existingAssembly;
            }

            Logger.Debug(_ => _.Message("Loading Domain Implementation assembly:[{0}] into Current ApDomain", assemblyFile.FullName));

            var physicalFileWrapper = new FileWrapper(assemblyFile.FullName);

            // Loads the raw bytes rather than loading from the file path, then recurses so the
            // lookup above returns the newly loaded assembly.
            AppDomain.CurrentDomain.Load(physicalFileWrapper.ReadAllBytes());
            return GetImplementationAssembly(domainEntitiesImplementationAssembly);
        }

        private IEnumerable<Type> GetDefinitionTypes()
        {
            var definitionAssembly = AppDomain.CurrentDomain.GetAssemblies()
                .FirstOrDefault(assembly => assembly.GetName().Name.Equals(DomainEntitiesDefinitionAssemblyName, StringComparison.OrdinalIgnoreCase));

            if (definitionAssembly == null)
            {
                var message = string.Format("Could not find the assembly [{0}] to determine entity definitions", DomainEntitiesDefinitionAssemblyName);
                var exception = new Exception(message);
                Logger.Error(_ => _.Message(message).Exception(exception));
                throw exception;
            }

            Logger.Trace(_ => _.Message("Determined Domain Definition assembly as:[{0}]", definitionAssembly.CodeBase));

            // GetInterfaces returns all inherited interfaces, so both direct and indirect
            // descendants of ISequoiaEntity count as definitions; ISequoiaEntity itself does not.
            return definitionAssembly.GetTypes().Where(type => type.IsInterface && type.GetInterfaces().Contains(typeof (ISequoiaEntity))).ToList();
        }
    }
}
