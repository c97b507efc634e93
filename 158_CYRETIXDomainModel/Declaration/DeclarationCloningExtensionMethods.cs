/*
 * Deep-clones a GB declaration into a new entity from the domain entities provider, giving the
 * declaration and each nested entity it rebuilds a fresh id. Each new entity first takes all
 * matching properties from its source through ValueInjecter's InjectFrom. That copies references
 * too, so ClearLists then replaces every generic collection on the clone with a new empty list
 * before PopulateList fills it from the source. The value build-up and the party references are
 * rebuilt as separate entities. Items are cloned the same way, with their own lists and parties,
 * unless the caller turns that off.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Declaration
{
    public static partial class DeclarationCloningExtensionMethods
    {
        public static IGbDeclaration CloneDeclaration(this IGbDeclaration declarationtoClone, IDomainEntitiesProvider domainEntitiesProvider, bool cloneItems = true)
        {
            IGbDeclaration clonedDeclaration = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclaration>();
            // InjectFrom copies same-named, same-typed properties, so right after this line the
            // clone shares the source's lists and party objects. ClearLists must run before the
            // lists are filled, or the copies would be added to the source's own collections.
            clonedDeclaration.InjectFrom(declarationtoClone);
            ClearLists(clonedDeclaration);
            // A new id keeps the clone from carrying the source declaration's identity.
            clonedDeclaration.Id = GuidComb.NewComb();
            CloneVbu(declarationtoClone, clonedDeclaration, domainEntitiesProvider);
            PopulateList(declarationtoClone.AiStatements, clonedDeclaration.AiStatements, domainEntitiesProvider);
            PopulateList(declarationtoClone.Documents, clonedDeclaration.Documents, domainEntitiesProvider);
            PopulateList(declarationtoClone.Seals, clonedDeclaration.Seals, domainEntitiesProvider);
            PopulateList(declarationtoClone.RoutingCountries, clonedDeclaration.RoutingCountries, domainEntitiesProvider);
            // The target property on the clone is found by the name of the matching IGbDeclaration
            // member and set through reflection, so one helper can handle each party slot.
            PopulateParty(declarationtoClone.Consignee, clonedDeclaration, clonedDeclaration.GetType().GetProperty(CYRETIX.Common.Utilities.GetMemberName((IGbDeclaration x) => x.Consignee), BindingFlags.Public | BindingFlags.Instance), domainEntitiesProvider);
            PopulateParty(declarationtoClone.Consignor, clonedDeclaration, clonedDeclaration.GetType().GetProperty(CYRETIX.Common.Utilities.GetMemberName((IGbDeclaration x) => x.Consignor), BindingFlags.Public | BindingFlags.Instance), domainEntitiesProvider);
            PopulateParty(declarationtoClone.Declarant, clonedDeclaration, clonedDeclaration.GetType().GetProperty(CYRETIX.Common.Utilities.GetMemberName((IGbDeclaration x) => x.Declarant), BindingFlags.Public | BindingFlags.Instance), domainEntitiesProvider);
            PopulateParty(declarationtoClone.Premises, clonedDeclaration, clonedDeclaration.GetType().GetProperty(CYRETIX.Common.Utilities.GetMemberName((IGbDeclaration x) => x.Premises), BindingFlags.Public | BindingFlags.Instance), domainEntitiesProvider);
            PopulateParty(declarationtoClone.SupervisingOffice, clonedDeclaration, clonedDeclaration.GetType().GetProperty(CYRETIX.Common.Utilities.GetMemberName((IGbDeclaration x) => x.SupervisingOffice), BindingFlags.Public | BindingFlags.Instance), domainEntitiesProvider);

            // With cloneItems false, the clone is left with the empty Items list that ClearLists
            // created.
            if (cloneItems)
                PopulateItems(declarationtoClone, clonedDeclaration, domainEntitiesProvider);

            return clonedDeclaration;
        }

        /// <summary>
        /// The clone keeps the value build-up reference that InjectFrom copied when the source has
        /// none, which is null in that case. Otherwise the reference is replaced by a separate copy
        /// with its own id.
        /// </summary>
        private static void CloneVbu(IGbDeclaration declarationtoClone, IGbDeclaration clonedDeclaration, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (declarationtoClone.ValueBuildUp == null)
                return;

            var clonedValueBuildUp = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationValueBuildUp>();
            clonedValueBuildUp.InjectFrom(declarationtoClone.ValueBuildUp);
            clonedValueBuildUp.Id = GuidComb.NewComb();
            clonedDeclaration.ValueBuildUp = clonedValueBuildUp;
        }

        /// <summary>
        /// A null source party leaves the clone's property unchanged, holding whatever InjectFrom
        /// copied there. Otherwise a new party entity with a fresh id is written into the given
        /// property on partyParent.
        /// </summary>
        private static void PopulateParty(IGbDeclarationParty partyToClone, object partyParent, PropertyInfo clonedDeclarationPartyPropertyInfo, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (partyToClone == null)
                return;

            var newParty = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationParty>();
            newParty.InjectFrom(partyToClone);
            newParty.Id = GuidComb.NewComb();
            clonedDeclarationPartyPropertyInfo.SetValue(partyParent, newParty, null);
        }

        /// <summary>
        /// Each source item becomes a new item entity with a fresh id, emptied lists, its own list
        /// contents and its own parties, and is then added to the clone's Items list.
        /// </summary>
        private static void PopulateItems(IGbDeclaration declarationtoClone, IGbDeclaration clonedDeclaration, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (declarationtoClone.Items == null)
                return;

            foreach (var item in declarationtoClone.Items)
            {
                var clonedItem = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationItem>();
                clonedItem.InjectFrom(item);
                ClearLists(clonedItem);
                clonedItem.Id = GuidComb.NewComb();
                PopulateList(item.AiStatements, clonedItem.AiStatements, domainEntitiesProvider);
                PopulateList(item.Containers, clonedItem.Containers, domainEntitiesProvider);
                PopulateList(item.Documents, clonedItem.Documents, domainEntitiesProvider);
                PopulateList(item.Packages, clonedItem.Packages, domainEntitiesProvider);
                PopulateList(item.PreviousDocuments, clonedItem.PreviousDocuments, domainEntitiesProvider);
                PopulateList(item.TaxLines, clonedItem.TaxLines, domainEntitiesProvider);
                // The property names come from IGbDeclaration members but are looked up on the
                // item's runtime type, so the item must expose properties with those same names.
                PopulateParty(item.Consignee, clonedItem, clonedItem.GetType().GetProperty(CYRETIX.Common.Utilities.GetMemberName((IGbDeclaration x) => x.Consignee), BindingFlags.Public | BindingFlags.Instance), domainEntitiesProvider);
                PopulateParty(item.Consignor, clonedItem, clonedItem.GetType().GetProperty(CYRETIX.Common.Utilities.GetMemberName((IGbDeclaration x) => x.Consignor), BindingFlags.Public | BindingFlags.Instance), domainEntitiesProvider);
                PopulateParty(item.SupervisingOffice, clonedItem, clonedItem.GetType().GetProperty(CYRETIX.Common.Utilities.GetMemberName((IGbDeclaration x) => x.SupervisingOffice), BindingFlags.Public | BindingFlags.Instance), domainEntitiesProvider);

                clonedDeclaration.Items.Add(clonedItem);
            }
        }

        private static void ClearLists(object domainObject)
        {
            // A property counts as a collection when its type implements IEnumerable<T>. That also
            // matches string, which the overload below skips because string has no generic
            // arguments.
            var collectionProperties = domainObject.GetType().GetProperties().Where(x => x.PropertyType.GetInterface("IEnumerable`1") != null).ToList();
            foreach (var collectionProperty in collectionProperties)
                ClearLists(domainObject, collectionProperty);
        }

        private static void ClearLists(object domainObject, PropertyInfo listPropertyInfo)
        {
            var typeArguments = listPropertyInfo.PropertyType.GetGenericArguments();
            // Only property types with exactly one generic argument are reset. Non-generic types
            // such as string return zero arguments, and types such as dictionaries return two.
            if (typeArguments.Count() != 1)
                return;

            // A new List<T> with the property's element type is built and assigned, so for
            // List<Seal> the property gets a fresh, empty List<Seal>.
            var listType = typeof(System.Collections.Generic.List<>).MakeGenericType(typeArguments);
            var list = Activator.CreateInstance(listType);
            listPropertyInfo.SetValue(domainObject, list, null);
        }
    }
}
