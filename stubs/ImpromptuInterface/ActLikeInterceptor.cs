// Stand-in for ImpromptuInterface: the proxy's interceptor, reading, setting and calling the same-named members of the wrapped object.
using System;
using System.Linq;
using System.Reflection;
using Castle.DynamicProxy;

namespace ImpromptuInterface.Dynamic
{
    public class ActLikeInterceptor : IInterceptor
    {
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance;

        public ActLikeInterceptor(object original)
        {
            Original = original;
        }

        public object Original { get; }

        public void Intercept(IInvocation invocation)
        {
            var method = invocation.Method;
            // The wrapped object's members are found only by reflection over its public instance
            // members, so members of an ExpandoObject or other dynamic object are never found and
            // throw, unlike the real ImpromptuInterface, which binds each call through the dynamic
            // runtime.
            var type = Original.GetType();
            var args = invocation.Arguments;

            if (method.IsSpecialName && method.Name.StartsWith("get_") && args.Length == 0)
            {
                var name = method.Name.Substring(4);
                var property = type.GetProperty(name, Members, null, null, Type.EmptyTypes, null);
                if (property != null)
                {
                    invocation.ReturnValue = ConvertTo(property.GetValue(Original), method.ReturnType);
                    return;
                }

                var field = type.GetField(name, Members);
                if (field != null)
                {
                    invocation.ReturnValue = ConvertTo(field.GetValue(Original), method.ReturnType);
                    return;
                }

                throw new MissingMemberException(type.FullName, name);
            }

            if (method.IsSpecialName && method.Name.StartsWith("set_") && args.Length == 1)
            {
                var name = method.Name.Substring(4);
                var property = type.GetProperty(name, Members, null, null, Type.EmptyTypes, null);
                if (property != null && property.CanWrite)
                {
                    property.SetValue(Original, ConvertTo(args[0], property.PropertyType));
                    return;
                }

                var field = type.GetField(name, Members);
                if (field != null && !field.IsInitOnly)
                {
                    field.SetValue(Original, ConvertTo(args[0], field.FieldType));
                    return;
                }

                throw new MissingMemberException(type.FullName, name);
            }

            // The first same-named method whose arguments are assignable or IConvertible is
            // called, with no best-overload choice as in the real dynamic binding.
            var target = type.GetMethods(Members).FirstOrDefault(m => m.Name == method.Name && Accepts(m.GetParameters(), args))
                         ?? throw new MissingMethodException(type.FullName, method.Name);
            var parameters = target.GetParameters();
            var callArgs = args.Select((a, i) => ConvertTo(a, parameters[i].ParameterType)).ToArray();
            invocation.ReturnValue = ConvertTo(target.Invoke(Original, callArgs), method.ReturnType);
        }

        private static bool Accepts(ParameterInfo[] parameters, object[] args)
        {
            if (parameters.Length != args.Length)
            {
                return false;
            }

            for (var i = 0; i < args.Length; i++)
            {
                var parameterType = parameters[i].ParameterType;
                if (args[i] == null ? parameterType.IsValueType && Nullable.GetUnderlyingType(parameterType) == null : !parameterType.IsInstanceOfType(args[i]) && !(args[i] is IConvertible))
                {
                    return false;
                }
            }

            return true;
        }

        private static object ConvertTo(object value, Type type)
        {
            if (type == typeof(void))
            {
                return null;
            }

            if (value == null)
            {
                if (type.IsValueType && Nullable.GetUnderlyingType(type) == null)
                {
                    throw new InvalidCastException($"Cannot convert null to '{type}'.");
                }

                return null;
            }

            if (type.IsInstanceOfType(value))
            {
                return value;
            }

            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            if (underlying.IsEnum)
            {
                return Enum.ToObject(underlying, value);
            }

            return Convert.ChangeType(value, underlying);
        }
    }
}
