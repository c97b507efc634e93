/*
 * Resolves lookup behaviours by display name for the textbox. The dictionary holds only the shared
 * Empty entry. Any other name is found by scanning the calling assembly for a class whose first
 * DisplayName attribute matches and which derives from SequoiaEntityTextboxBehaviourBase, and a
 * fresh instance is built on each such call. When nothing matches, the result is Empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace CYRETIX.Sequoia.Controls.WinForms.SequoiaEntityControls
{
   internal static class SequoiaLookupBehaviourCache
   {
      static readonly Dictionary<string, SequoiaEntityTextboxBehaviourBase> BehaviourDictionary = new Dictionary<string, SequoiaEntityTextboxBehaviourBase>
                                                                                                  {{"Empty", new EmptyLookupDescriptor()}};

      internal static SequoiaEntityTextboxBehaviourBase Empty { get { return BehaviourDictionary["Empty"]; } }

      internal static SequoiaEntityTextboxBehaviourBase GetLookupDescriptor(string key)
      {
         if (BehaviourDictionary.ContainsKey(key))
            return BehaviourDictionary[key];

         return CreateInstance(key);
      }

      private static SequoiaEntityTextboxBehaviourBase CreateInstance(string className)
      {
         var types = Assembly.GetCallingAssembly().GetTypes();
         foreach (Type type in types)
         {
            var customAttributes = type.GetCustomAttributes(typeof(DisplayNameAttribute), true);

            if (customAttributes.Length == 0)
               continue;

            string displayName = ((DisplayNameAttribute)customAttributes[0]).DisplayName;

            if (displayName != className)
               continue;

            // A type with a matching name but a different base is skipped, and the scan goes on.
            if (type.IsSubclassOf(typeof(SequoiaEntityTextboxBehaviourBase)))
               return (SequoiaEntityTextboxBehaviourBase)Activator.CreateInstance(type);
         }

         return Empty;
      }
   }
}
