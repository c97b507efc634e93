// Stand-in for PostSharp: the types that PostSharp-woven code calls (PostSharp.Aspects.Internals, PostSharp.Reflection).
// Nothing is woven: woven code that builds these args and hands them to an aspect runs that aspect as it stands.
using System;

namespace PostSharp.Aspects
{
    /// <summary>An aspect that runs in place of the method it intercepts.</summary>
    public interface IMethodInterceptionAspect : IAspect
    {
        void OnInvoke(MethodInterceptionArgs args);
    }
}

namespace PostSharp.Reflection
{
    /// <summary>The weaver's identifier of a declaration.</summary>
    [Serializable]
    public struct DeclarationIdentifier
    {
        public DeclarationIdentifier(long value)
        {
            Value = value;
        }

        public long Value { get; private set; }
    }
}

namespace PostSharp.Aspects.Internals
{
    using PostSharp.Reflection;

    /// <summary>Calls the body of an intercepted method (what <see cref="MethodInterceptionArgs.Proceed"/> runs).</summary>
    public abstract class MethodBinding<TReturn>
    {
        public abstract TReturn Invoke(ref object instance, Arguments arguments, object aspectArgs);
    }

    public class Arguments<T0> : Arguments
    {
        public Arguments()
            : base(new object[1])
        {
        }

        public T0 Arg0
        {
            get { return (T0)(this[0] ?? default(T0)); }
            set { this[0] = value; }
        }
    }

    public class Arguments<T0, T1> : Arguments
    {
        public Arguments()
            : base(new object[2])
        {
        }

        public T0 Arg0
        {
            get { return (T0)(this[0] ?? default(T0)); }
            set { this[0] = value; }
        }

        public T1 Arg1
        {
            get { return (T1)(this[1] ?? default(T1)); }
            set { this[1] = value; }
        }
    }

    /// <summary>The args of an intercepted method with a typed return value; <see cref="MethodInterceptionArgs.Proceed"/> calls <see cref="TypedBinding"/>.</summary>
    public class MethodInterceptionArgsImpl<TReturn> : MethodInterceptionArgs
    {
        private readonly BindingHolder m_Holder;

        public MethodInterceptionArgsImpl(object instance, Arguments arguments)
            : this(instance, arguments, new BindingHolder())
        {
        }

        private MethodInterceptionArgsImpl(object instance, Arguments arguments, BindingHolder holder)
            : base(instance, null, arguments, holder.Invoke)
        {
            m_Holder = holder;
        }

        public DeclarationIdentifier DeclarationIdentifier { get; set; }

        public MethodBinding<TReturn> TypedBinding
        {
            get { return m_Holder.Binding; }
            set { m_Holder.Binding = value; }
        }

        public TReturn TypedReturnValue
        {
            get { return ReturnValue == null ? default(TReturn) : (TReturn)ReturnValue; }
            set { ReturnValue = value; }
        }

        private sealed class BindingHolder
        {
            public MethodBinding<TReturn> Binding;

            public object Invoke(object instance, Arguments arguments)
            {
                return Binding.Invoke(ref instance, arguments, null);
            }
        }
    }

    /// <summary>Marks a method as the target of woven code (for the debugger).</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property)]
    public sealed class DebuggerTargetMethodAttribute : Attribute
    {
        public DebuggerTargetMethodAttribute(int token)
        {
        }
    }

    /// <summary>Marks a method as calling an aspect binding (for the debugger).</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property)]
    public sealed class DebuggerBindingMethodAttribute : Attribute
    {
        public DebuggerBindingMethodAttribute(int token)
        {
        }
    }

    /// <summary>Marks code the weaver generated (for the debugger).</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class DebuggerAspectGeneratedCodeAttribute : Attribute
    {
    }
}
