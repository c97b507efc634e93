// Stand-in for Omu.ValueInjecter: the default injection, copying properties matched by name and type.
using System;
using System.Reflection;
using Omu.ValueInjecter.Utils;

namespace Omu.ValueInjecter.Injections
{
    public class LoopInjection : IValueInjection
    {
        public object Map(object source, object target)
        {
            if (source == null || target == null)
            {
                return target;
            }

            foreach (var sp in source.GetType().GetProps())
            {
                if (!sp.CanRead || sp.GetIndexParameters().Length > 0)
                {
                    continue;
                }

                var tp = target.GetType().GetProperty(sp.Name, BindingFlags.Public | BindingFlags.Instance);
                if (tp == null || !tp.CanWrite || tp.GetIndexParameters().Length > 0 || !MatchTypes(sp.PropertyType, tp.PropertyType))
                {
                    continue;
                }

                SetValue(source, target, sp, tp);
            }

            return target;
        }

        protected virtual bool MatchTypes(Type source, Type target)
        {
            return source == target;
        }

        protected virtual void SetValue(object source, object target, PropertyInfo sp, PropertyInfo tp)
        {
            tp.SetValue(target, sp.GetValue(source, null), null);
        }
    }
}
