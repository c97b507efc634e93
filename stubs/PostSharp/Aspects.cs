// Stand-in for PostSharp (PostSharp.Aspects): aspect base types and their args; nothing is woven,
// so an aspect's advice runs only when code builds the args object and calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using PostSharp.Extensibility;

namespace PostSharp.Aspects
{
    public interface IAspect
    {
    }

    [Serializable]
    public abstract class Aspect : MulticastAttribute, IAspect
    {
        public int AspectPriority { get; set; }
    }

    [Serializable]
    public abstract class TypeLevelAspect : Aspect
    {
    }

    [Serializable]
    public abstract class InstanceLevelAspect : TypeLevelAspect
    {
        [NonSerialized]
        private object m_Instance;

        public object Instance
        {
            get { return m_Instance; }
            set { m_Instance = value; }
        }
    }

    [Serializable]
    public abstract class MethodLevelAspect : Aspect
    {
    }

    [Serializable]
    public abstract class LocationLevelAspect : Aspect
    {
    }

    public enum FlowBehavior
    {
        Default,
        Continue,
        RethrowException,
        Return,
        ThrowException,
        Yield
    }

    /// <summary>The arguments of a method call.</summary>
    public class Arguments : IEnumerable<object>
    {
        private readonly object[] m_Values;

        public Arguments(params object[] values)
        {
            m_Values = values ?? new object[0];
        }

        public int Count
        {
            get { return m_Values.Length; }
        }

        public object this[int index]
        {
            get { return m_Values[index]; }
            set { m_Values[index] = value; }
        }

        public object GetArgument(int index)
        {
            return m_Values[index];
        }

        public void SetArgument(int index, object value)
        {
            m_Values[index] = value;
        }

        public object[] ToArray()
        {
            return (object[])m_Values.Clone();
        }

        public IEnumerator<object> GetEnumerator()
        {
            return ((IEnumerable<object>)m_Values).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class AdviceArgs
    {
        public AdviceArgs(object instance)
        {
            Instance = instance;
        }

        public object Instance { get; set; }
    }

    public class MethodExecutionArgs : AdviceArgs
    {
        public MethodExecutionArgs(object instance, Arguments arguments)
            : base(instance)
        {
            Arguments = arguments;
        }

        public MethodBase Method { get; set; }
        public Arguments Arguments { get; private set; }
        public object ReturnValue { get; set; }
        public Exception Exception { get; set; }
        /// <summary>
        /// Nothing in this stub reads FlowBehavior or ReturnValue after the advice returns. In
        /// PostSharp the woven method acts on them: for example, it returns ReturnValue instead of
        /// rethrowing when OnException sets FlowBehavior.Return.
        /// </summary>
        public FlowBehavior FlowBehavior { get; set; }
        public object MethodExecutionTag { get; set; }
    }

    [Serializable]
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Event, AllowMultiple = true, Inherited = false)]
    [MulticastAttributeUsage(MulticastTargets.Method | MulticastTargets.InstanceConstructor | MulticastTargets.StaticConstructor)]
    public abstract class OnMethodBoundaryAspect : MethodLevelAspect
    {
        public virtual void OnEntry(MethodExecutionArgs args)
        {
        }

        public virtual void OnSuccess(MethodExecutionArgs args)
        {
        }

        public virtual void OnException(MethodExecutionArgs args)
        {
        }

        public virtual void OnExit(MethodExecutionArgs args)
        {
        }
    }

    [Serializable]
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Event, AllowMultiple = true, Inherited = false)]
    [MulticastAttributeUsage(MulticastTargets.Method | MulticastTargets.InstanceConstructor | MulticastTargets.StaticConstructor)]
    public abstract class OnExceptionAspect : MethodLevelAspect
    {
        public virtual void OnException(MethodExecutionArgs args)
        {
        }
    }

    /// <summary>The arguments of an intercepted method: <see cref="Proceed"/> calls the method itself.</summary>
    public class MethodInterceptionArgs : AdviceArgs
    {
        private readonly Func<object, Arguments, object> m_Body;

        public MethodInterceptionArgs(object instance, MethodBase method, Arguments arguments, Func<object, Arguments, object> body)
            : base(instance)
        {
            Method = method;
            Arguments = arguments;
            m_Body = body;
        }

        public MethodBase Method { get; set; }
        public Arguments Arguments { get; private set; }
        public object ReturnValue { get; set; }

        public void Proceed()
        {
            ReturnValue = m_Body(Instance, Arguments);
        }

        public object Invoke(Arguments arguments)
        {
            return m_Body(Instance, arguments);
        }
    }

    [Serializable]
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event, AllowMultiple = true, Inherited = false)]
    [MulticastAttributeUsage(MulticastTargets.Method)]
    public abstract class MethodInterceptionAspect : MethodLevelAspect, IMethodInterceptionAspect
    {
        public virtual void OnInvoke(MethodInterceptionArgs args)
        {
            args.Proceed();
        }
    }

    /// <summary>A field or property an aspect intercepts.</summary>
    public class LocationInfo
    {
        public LocationInfo(PropertyInfo propertyInfo)
        {
            PropertyInfo = propertyInfo;
        }

        public LocationInfo(FieldInfo fieldInfo)
        {
            FieldInfo = fieldInfo;
        }

        public PropertyInfo PropertyInfo { get; private set; }
        public FieldInfo FieldInfo { get; private set; }

        public string Name
        {
            get { return PropertyInfo != null ? PropertyInfo.Name : FieldInfo.Name; }
        }

        public Type LocationType
        {
            get { return PropertyInfo != null ? PropertyInfo.PropertyType : FieldInfo.FieldType; }
        }

        public Type DeclaringType
        {
            get { return PropertyInfo != null ? PropertyInfo.DeclaringType : FieldInfo.DeclaringType; }
        }

        public object GetValue(object instance)
        {
            return PropertyInfo != null ? PropertyInfo.GetValue(instance, null) : FieldInfo.GetValue(instance);
        }

        public void SetValue(object instance, object value)
        {
            if (PropertyInfo != null)
                PropertyInfo.SetValue(instance, value, null);
            else
                FieldInfo.SetValue(instance, value);
        }
    }

    /// <summary>The arguments of an intercepted get or set; the Proceed methods reach the location itself.</summary>
    public class LocationInterceptionArgs : AdviceArgs
    {
        public LocationInterceptionArgs(object instance, LocationInfo location, object value)
            : base(instance)
        {
            Location = location;
            Value = value;
        }

        public LocationInfo Location { get; private set; }

        public string LocationName
        {
            get { return Location.Name; }
        }

        public object Value { get; set; }

        public object GetCurrentValue()
        {
            return Location.GetValue(Instance);
        }

        public void ProceedGetValue()
        {
            Value = Location.GetValue(Instance);
        }

        public void ProceedSetValue()
        {
            Location.SetValue(Instance, Value);
        }

        public void SetNewValue(object value)
        {
            Location.SetValue(Instance, value);
        }
    }

    [Serializable]
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true, Inherited = false)]
    [MulticastAttributeUsage(MulticastTargets.Field | MulticastTargets.Property)]
    public abstract class LocationInterceptionAspect : LocationLevelAspect
    {
        public virtual void OnGetValue(LocationInterceptionArgs args)
        {
            args.ProceedGetValue();
        }

        public virtual void OnSetValue(LocationInterceptionArgs args)
        {
            args.ProceedSetValue();
        }
    }
}
