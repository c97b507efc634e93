/*
 * Supplies the Composite Application module list by merging modules from configuration, filtered
 * by the current user's rights, with modules registered in code through AddModule. GetModules and
 * GetStartupLoadedModules both rebuild the same list on each call. Configured modules come first,
 * then the static ones, and finally CtcModule is moved in front of NctsModule. The user's module
 * names come from an IUserInfoService resolved from the Unity container at that moment, so that
 * service must be registered before modules are enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Composite.WinForms.Services;

namespace CYRETIX.Sequoia.Client.Infrastructure
{
    public class CombinedModuleEnumerator : IModuleEnumerator
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly StaticModuleEnumerator m_StaticModuleEnumerator;
        private readonly ConfigurationModuleEnumerator m_ConfigurationModuleEnumerator;

        public CombinedModuleEnumerator(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
            m_ConfigurationModuleEnumerator = new ConfigurationModuleEnumerator();
            m_StaticModuleEnumerator = new StaticModuleEnumerator();
        }

        public StaticModuleEnumerator AddModule(System.Type moduleType, params string[] parameters)
        {
            return m_StaticModuleEnumerator.AddModule(moduleType, parameters);
        }

        #region IModuleEnumerator Members

        public ModuleInfo[] GetModules()
        {
            return GetModuleInfoArray();
        }

        public ModuleInfo[] GetStartupLoadedModules()
        {
            return GetModuleInfoArray();
        }

        public ModuleInfo GetModule(string moduleName)
        {
            // Configuration wins when both sources know the name; the static enumerator is asked
            // only when configuration returns null.
            var ret = m_ConfigurationModuleEnumerator.GetModule(moduleName);
            return ret ?? m_StaticModuleEnumerator.GetModule(moduleName);
        }

        #endregion

        private ModuleInfo[] GetModuleInfoArray()
        {
            var list = new List<ModuleInfo>();
            GetAllowedModules(list);

            const string nameOfModuleToReposition = "CtcModule";
            const string nameOfTargetModule = "NctsModule";

            list.AddRange(m_StaticModuleEnumerator.GetModules());

            // Example: [A, CtcModule, B, NctsModule] loses CtcModule to give [A, B, NctsModule],
            // and NctsModule's new index 2 puts it back as [A, B, CtcModule, NctsModule]. Without
            // NctsModule, CtcModule goes to the end.
            var idx1 = list.FindIndex(x => x.ModuleName == nameOfModuleToReposition);
            if (idx1 > -1)
            {
                var ModuleToReposition = list[idx1];
                list.RemoveAt(idx1);
                var idx2 = list.FindIndex(x => x.ModuleName == nameOfTargetModule);
                if (idx2 > -1)
                    list.Insert(idx2, ModuleToReposition);
                else
                    list.Add(ModuleToReposition);
            }

            return list.ToArray();
        }

        private void GetAllowedModules(List<ModuleInfo> moduleList)
        {
            var activeModules = m_ConfigurationModuleEnumerator.GetModules();
            var userInfoService = m_UnityContainer.Resolve<IUserInfoService>();
            // StartModule is allowed whatever the user's module names say; modules missing from
            // those names are only candidates to be pulled in as dependencies.
            var authorizedModules = activeModules.Where(module => userInfoService.ModuleNames.Contains(module.ModuleName) || module.ModuleName == "StartModule");
            var unauthorizedModules = activeModules.Where(module => !userInfoService.ModuleNames.Contains(module.ModuleName));
            var list = new List<ModuleInfo>(authorizedModules);
            CheckAndAddDependantModules(unauthorizedModules.ToArray(), list);
            moduleList.AddRange(list);

        }

        /// <summary>
        /// Adds the modules that are not allowed to load on their own but that allowed modules depend on,
        /// repeating until no further dependencies are found.
        /// </summary>
        /// <param name="modulesToCheck">Array od modules that are not allowed that we must check for</param>
        /// <param name="modulesToAdd">List of modules that are allowed</param>
        private static void CheckAndAddDependantModules(ModuleInfo[] modulesToCheck, List<ModuleInfo> modulesToAdd)
        {
            // A module is pulled in only if it is not yet listed and some listed module names it
            // in DependsOn. Example: allowed A depends on B, and B depends on C; the first pass
            // adds B, the recursive pass adds C, and the next pass finds nothing and stops.
            var requiredModules = modulesToCheck.Where(
                    module => !modulesToAdd.Contains(module)
                        &&
                        modulesToAdd.Any(x => x.DependsOn.Any(y => y == module.ModuleName))).ToArray();

            if (!requiredModules.Any()) return;

            modulesToAdd.AddRange(requiredModules);

            // Each call passes a smaller set of candidates, so the recursion ends once a pass adds
            // nothing.
            CheckAndAddDependantModules(
                modulesToCheck.Where(x => !requiredModules.Contains(x)).ToArray(),
                modulesToAdd);
        }
    }
}
