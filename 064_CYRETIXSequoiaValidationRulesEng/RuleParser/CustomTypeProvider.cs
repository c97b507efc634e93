/*
 * Supplies Dynamic LINQ with a fixed set of custom types given at construction instead of
 * discovered ones; a null array gives an empty set.
 */
using System;
using System.Collections.Generic;
using System.Linq.Dynamic.Core.CustomTypeProviders;

namespace CYRETIX.Sequoia.ValidationRulesEngine.RuleParser
{
    public class CustomTypeProvider : DefaultDynamicLinqCustomTypeProvider
    {
        private HashSet<Type> _types;

        public CustomTypeProvider(Type[] types):base(true)
        {
            _types = new HashSet<Type>(types ?? new Type[0]);
        }

        public override HashSet<Type> GetCustomTypes()
        {
            return _types;
        }
    }
}
