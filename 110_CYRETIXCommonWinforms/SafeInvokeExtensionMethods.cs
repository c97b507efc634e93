using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

namespace CYRETIX.Common.Winforms
{
  public static class SafeInvokeExtensionMethods
  {      

    #region Async Invoke methods

      public static void SafeInvokeAsync<T>(this Control target, Action<T> methodToCall, T param1)
      {
        if (target.InvokeRequired)
        {
          target.BeginInvoke(methodToCall, param1);
        }
        else
        {
          methodToCall(param1);
        }
      }

      public static void SafeInvokeAsync<T1, T2>(this Control target, Action<T1, T2> methodToCall, T1 param1, T2 param2)
      {
        if (target.InvokeRequired)
        {
          target.BeginInvoke(methodToCall, param1, param2);
        }
        else
        {
          methodToCall(param1, param2);
        }
      }

      public static void SafeInvokeAsync<T1, T2, T3>(this Control target, Action<T1, T2, T3> methodToCall, T1 param1, T2 param2, T3 param3)
      {
        if (target.InvokeRequired)
        {
          target.BeginInvoke(methodToCall, param1, param2, param3);
        }
        else
        {
          methodToCall(param1, param2, param3);
        }
      }

      public static void SafeInvokeAsync<T1, T2, T3, T4>(this Control target, Action<T1, T2, T3, T4> methodToCall, T1 param1, T2 param2, T3 param3, T4 param4)
      {
        if (target.InvokeRequired)
        {
          target.BeginInvoke(methodToCall, param1, param2, param3, param4);
        }
        else
        {
          methodToCall(param1, param2, param3, param4);
        }
      }

    /// <summary>
    /// Can be applied to any object inheriting ISynchronizeInvoke.
    /// (e.g. Forms, Controls), which is used when calling the object
    /// with .Invoke(), .BeginInvoke() etc.
    /// </summary>
    /// <typeparam name="T">Target control type</typeparam>
    /// <typeparam name="TResult">Return type of delegate</typeparam>
    /// <param name="target">The target control</param>
    /// <param name="methodToCall">The delegate to execute. This delegate returns a generic result type.</param>
    /// <returns>Result of the delegate's execution</returns>
    public static TResult SafeInvokeAsync<T, TResult>(this T target, Func<T, TResult> methodToCall)
      where T : ISynchronizeInvoke
    {
      if (target.InvokeRequired)
      {
        IAsyncResult result = target.BeginInvoke(methodToCall, new object[] { target });
        return (TResult)target.EndInvoke(result);
      }
      return methodToCall(target);
    }

    public static void SafeInvokeAsync<T>(this T target, Action<T> methodToCall)
      where T : ISynchronizeInvoke
    {
      if (target.InvokeRequired)
      {
        target.BeginInvoke(methodToCall, new object[] { target });
      }
      else
      {
        methodToCall(target);
      }
    }

    /// <summary>
    /// Invokes the specified delegate on the control's thread. Helps to
    /// prevents cross-thread exceptions when attempting to update the
    /// UI from a worker-thread.    
    /// </summary>
    /// <param name="target">The control being acted upon.</param>
    /// <param name="methodToCall">The void, non-argument delegate to execute.</param>
    public static void SafeInvokeAsync(this Control target, Action methodToCall)
    {
      if (target.InvokeRequired)
      {
        target.BeginInvoke(methodToCall);
      }
      else
      {
        methodToCall();
      }
    }

    #endregion Async Invoke methods


    #region Sync Invoke methods

    public static void SafeInvokeSync<T>(this Control target, Action<T> methodToCall, T param1)
    {
      if (target.InvokeRequired)
      {
        target.Invoke(methodToCall, param1);
      }
      else
      {
        methodToCall(param1);
      }
    }

    public static void SafeInvokeSync<T1, T2>(this Control target, Action<T1, T2> methodToCall, T1 param1, T2 param2)
    {
      if (target.InvokeRequired)
      {
        target.Invoke(methodToCall, param1, param2);
      }
      else
      {
        methodToCall(param1, param2);
      }
    }

    public static void SafeInvokeSync<T1, T2, T3>(this Control target, Action<T1, T2, T3> methodToCall, T1 param1, T2 param2, T3 param3)
    {
      if (target.InvokeRequired)
      {
        target.Invoke(methodToCall, param1, param2, param3);
      }
      else
      {
        methodToCall(param1, param2, param3);
      }
    }

    public static void SafeInvokeSync<T1, T2, T3, T4>(this Control target, Action<T1, T2, T3, T4> methodToCall, T1 param1, T2 param2, T3 param3, T4 param4)
    {
      if (target.InvokeRequired)
      {
        target.Invoke(methodToCall, param1, param2, param3, param4);
      }
      else
      {
        methodToCall(param1, param2, param3, param4);
      }
    }

    /// <summary>
    /// Can be applied to any object inheriting ISynchronizeInvoke.
    /// (e.g. Forms, Controls), which is used when calling the object
    /// with .Invoke(), .BeginInvoke() etc.
    /// </summary>
    /// <typeparam name="T">Target control type</typeparam>
    /// <typeparam name="TResult">Return type of delegate</typeparam>
    /// <param name="target">The target control</param>
    /// <param name="methodToCall">The delegate to execute. This delegate returns a generic result type.</param>
    /// <returns>Result of the delegate's execution</returns>
    public static TResult SafeInvokeSync<T, TResult>(this T target, Func<T, TResult> methodToCall)
      where T : ISynchronizeInvoke
    {
      if (target.InvokeRequired)
      {
        return (TResult)target.Invoke(methodToCall, new object[] { target });
      }
      return methodToCall(target);
    }

    public static void SafeInvokeSync<T>(this T target, Action<T> methodToCall)
      where T : ISynchronizeInvoke
    {
      if (target.InvokeRequired)
      {
        target.Invoke(methodToCall, new object[] { target });
      }
      else
      {
        methodToCall(target);
      }
    }

    /// <summary>
    /// Invokes the specified delegate on the control's thread. Helps to
    /// prevents cross-thread exceptions when attempting to update the
    /// UI from a worker-thread.    
    /// </summary>
    /// <param name="target">The control being acted upon.</param>
    /// <param name="methodToCall">The void, non-argument delegate to execute.</param>
    ///
    /// Because this method is overloaded we have to explicitly specify 
    /// the Target type not be using inference. Because we are passing in null for the object[]
    /// it would not infer the type.
    public static void SafeInvokeSync<T>(this T target, Action methodToCall)
      where T : ISynchronizeInvoke
    {
      if (target.InvokeRequired)
      {
        target.Invoke(methodToCall, null);
      }
      else
      {
        methodToCall();
      }
    }
    #endregion Sync Invoke methods


    #region Obsolete methods

    /// <summary>
    /// Calls Invoke on the control for the specified action.
    /// Use the callback function to pass parameters to the thread action
    /// being invoked on your control. See comments in above overloads.
    /// </summary>
    /// <typeparam name="T">The type of parameter to be passed.</typeparam>
    /// <param name="target">The control being cross-threaded-called.</param>
    /// <param name="methodToCall">The action to be performed.</param>
    /// <param name="param1">The parameter to be passed to the callback function.</param>
    [Obsolete("Use Sync / Aync versions of this method instead")]
    public static void SafeInvoke<T>(this Control target, Action<T> methodToCall, T param1)
    {
      if (target.InvokeRequired)
      {
        target.Invoke(methodToCall, param1);
      }
      else
      {
        methodToCall(param1);
      }
    }

    /// <summary>
    /// Calls Invoke on the control for the specified action.
    /// Use the callback function to pass parameters to the thread action
    /// being invoked on your control. See comments in above overloads.
    /// </summary>
    /// <typeparam name="T1">Type of the first parameter to pass.</typeparam>
    /// <typeparam name="T2">Type of the second parameter to pass.</typeparam>
    /// <param name="target">The control being cross-threaded-called.</param>
    /// <param name="methodToCall">The action to be performed.</param>
    /// <param name="param1">The parameter to be passed to the callback function.</param>
    /// <param name="param2">The parameter to be passed to the callback function.</param>
    [Obsolete("Use Sync / Aync versions of this method instead")]
    public static void SafeInvoke<T1, T2>(this Control target, Action<T1, T2> methodToCall, T1 param1, T2 param2)
    {
      if (target.InvokeRequired)
      {
        target.Invoke(methodToCall, param1, param2);
      }
      else
      {
        methodToCall(param1, param2);
      }
    }

    /// <summary>
    /// Calls Invoke on the control for the specified action.
    /// Use the callback function to pass parameters to the thread action
    /// being invoked on your control. See comments in above overloads.
    /// </summary>
    /// <typeparam name="T1">Type of the first parameter to pass.</typeparam>
    /// <typeparam name="T2">Type of the second parameter to pass.</typeparam>
    /// <typeparam name="T3">Type of the third parameter to pass.</typeparam>
    /// <param name="target">The control being cross-threaded-called.</param>
    /// <param name="methodToCall">The action to be performed.</param>
    /// <param name="param1">The parameter to be passed to the callback function.</param>
    /// <param name="param2">The parameter to be passed to the callback function.</param>
    /// <param name="param3">The parameter to be passed to the callback function.</param>
    [Obsolete("Use Sync / Aync versions of this method instead")]
    public static void SafeInvoke<T1, T2, T3>(this Control target, Action<T1, T2, T3> methodToCall, T1 param1, T2 param2, T3 param3)
    {
      if (target.InvokeRequired)
      {
        target.Invoke(methodToCall, param1, param2, param3);
      }
      else
      {
        methodToCall(param1, param2, param3);
      }
    }

    /// <summary>
    /// Calls Invoke on the control for the specified action.
    /// Use the callback function to pass parameters to the thread action
    /// being invoked on your control. See comments in above overloads.
    /// </summary>
    /// <typeparam name="T1">Type of the first parameter to pass.</typeparam>
    /// <typeparam name="T2">Type of the second parameter to pass.</typeparam>
    /// <typeparam name="T3">Type of the third parameter to pass.</typeparam>
    /// <typeparam name="T4">Type of the fourth parameter to pass.</typeparam>
    /// <param name="target">The control being cross-threaded-called.</param>
    /// <param name="methodToCall">The action to be performed.</param>
    /// <param name="param1">The parameter to be passed to the callback function.</param>
    /// <param name="param2">The parameter to be passed to the callback function.</param>
    /// <param name="param3">The parameter to be passed to the callback function.</param>
    /// <param name="param4">The parameter to be passed to the callback function.</param>
    [Obsolete("Use Sync / Aync versions of this method instead")]
    public static void SafeInvoke<T1, T2, T3, T4>(this Control target, Action<T1, T2, T3, T4> methodToCall, T1 param1, T2 param2, T3 param3, T4 param4)
    {
      if (target.InvokeRequired)
      {
        target.Invoke(methodToCall, param1, param2, param3, param4);
      }
      else
      {
        methodToCall(param1, param2, param3, param4);
      }
    }

    /// <summary>
    /// Can be applied to any object inheriting ISynchronizeInvoke.
    /// (e.g. Forms, Controls), which is used when calling the object
    /// with .Invoke(), .BeginInvoke() etc.
    /// </summary>
    /// <typeparam name="T">Target control type</typeparam>
    /// <typeparam name="TResult">Return type of delegate</typeparam>
    /// <param name="target">The target control</param>
    /// <param name="methodToCall">The delegate to execute. This delegate returns a generic result type.</param>
    /// <returns>Result of the delegate's execution</returns>
    [Obsolete("Use Sync / Aync versions of this method instead")]
    public static TResult SafeInvoke<T, TResult>(this T target, Func<T, TResult> methodToCall)
      where T : ISynchronizeInvoke
    {
      if (target.InvokeRequired)
      {
        IAsyncResult result = target.BeginInvoke(methodToCall, new object[] { target });
        return (TResult)target.EndInvoke(result);
      }
      return methodToCall(target);
    }

    [Obsolete("Use Sync / Aync versions of this method instead")]
    public static void SafeInvoke<T>(this T target, Action<T> methodToCall)
      where T : ISynchronizeInvoke
    {
      if (target.InvokeRequired)
      {
        target.BeginInvoke(methodToCall, new object[] { target });
      }
      else
      {
        methodToCall(target);
      }
    }

    #endregion Obsolete methods


    #region Other methods

    public static void SafeInvokeDelegate(this ISynchronizeInvoke synchronisable, MethodInvoker action)
    {
      if (synchronisable.InvokeRequired)
      {
        synchronisable.Invoke(action, null);
      }
      else
      {
        action();
      }
    }

    #endregion Other methods
  }
}
