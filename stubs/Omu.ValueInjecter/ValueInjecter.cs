// Stand-in for Omu.ValueInjecter: the injection entry points (InjectFrom, ValueInjecter.Inject).
using Omu.ValueInjecter.Injections;

namespace Omu.ValueInjecter
{
    /// <summary>Maps values of a source object onto a target object.</summary>
    public interface IValueInjection
    {
        object Map(object source, object target);
    }

    public static class StaticValueInjecter
    {
        /// <summary>Copies the properties of each source that have the same name and type as a target property.</summary>
        public static object InjectFrom(this object target, params object[] source)
        {
            return target.InjectFrom(new LoopInjection(), source);
        }

        public static object InjectFrom<T>(this object target, params object[] source) where T : IValueInjection, new()
        {
            return target.InjectFrom(new T(), source);
        }

        public static object InjectFrom(this object target, IValueInjection injection, params object[] source)
        {
            foreach (var item in source)
            {
                injection.Map(item, target);
            }

            return target;
        }
    }

    public class ValueInjecter
    {
        public object Inject(object target, params object[] source)
        {
            return target.InjectFrom(source);
        }

        public object Inject<T>(object target, params object[] source) where T : IValueInjection, new()
        {
            return target.InjectFrom<T>(source);
        }
    }
}
