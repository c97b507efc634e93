/*
 * Holds, for each static-data entity type, the privilege action keys its editor commands need:
 * New, Save, Open, Delete and ShowList. Keys are registered once per type with
 * RegisterPrivilegeActionKeys. GetPrivilegeActionKey looks up the type and picks the key matching
 * the command name.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Interface.Enums;

namespace CYRETIX.Sequoia.Client.Core.Views
{
    /// <summary>
    /// An immutable set of the five keys for one entity type.
    /// </summary>
    internal class StaticDataPrivilegeInfo
    {
        public string NewKey { get; private set; }

        public string SaveKey { get; private set; }

        public string OpenKey { get; private set; }

        public string DeleteKey { get; private set; }

        public string ShowListKey { get; private set; }

        public StaticDataPrivilegeInfo(string newKey, string saveKey, string openKey, string deleteKey, string showListKey)
        {
            NewKey = newKey;
            SaveKey = saveKey;
            OpenKey = openKey;
            DeleteKey = deleteKey;
            ShowListKey = showListKey;
        }
    }

    public class StaticDataPrivilegeProvider : CYRETIX.Sequoia.Client.Interface.Services.IStaticDataPrivilegeProvider
    {
        /// <summary>
        /// Keyed by the entity type, with at most one entry per type.
        /// </summary>
        internal Dictionary<Type, StaticDataPrivilegeInfo> PrivilegeInfo { get; private set; }

        public StaticDataPrivilegeProvider()
        {
            PrivilegeInfo = new Dictionary<Type, StaticDataPrivilegeInfo>();
        }

        public string GetPrivilegeActionKey<TStaticDataType>(StaticDataCommandActionNames commandName)
        {
            // An unregistered type yields an empty string rather than an error, so editors can
            // still build their commands.
            if (!PrivilegeInfo.ContainsKey(typeof (TStaticDataType)))
            {
                return string.Empty;
            }

            StaticDataPrivilegeInfo info = PrivilegeInfo[typeof(TStaticDataType)];
            
            switch (commandName)
            {
                case StaticDataCommandActionNames.New:
                    return info.NewKey;
                case StaticDataCommandActionNames.Save:
                    return info.SaveKey;
                case StaticDataCommandActionNames.Open:
                    return info.OpenKey;
                case StaticDataCommandActionNames.Delete:
                    return info.DeleteKey;
                case StaticDataCommandActionNames.ShowList:
                    return info.ShowListKey;
                default:
                    // Any command name outside the five handled values throws.
                    throw new ArgumentOutOfRangeException("commandName");
            }
        }

        public void RegisterPrivilegeActionKeys<TStaticDataType>(string newKey, string saveKey, string openKey, string deleteKey, string showListKey)
        {
            // Dictionary.Add throws ArgumentException if the type is already registered, so each
            // type can be registered only once.
            PrivilegeInfo.Add(typeof(TStaticDataType), new StaticDataPrivilegeInfo(newKey, saveKey, openKey, deleteKey, showListKey));
        }
    }
}
