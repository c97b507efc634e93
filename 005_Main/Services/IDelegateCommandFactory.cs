/*
 * Builds typed delegate commands. The four overloads cover every pairing of an optional
 * can-execute predicate with an optional action URI. T is the command parameter type that both
 * delegates receive.
 */
using System;
using CYRETIX.Sequoia.Composite.WinForms.Commands;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public interface IDelegateCommandFactory
    {
        DelegateCommand<T> CreateDelegateCommand<T>(Action<T> executeMethod, Func<T, bool> canExecuteMethod, string actionUri);

        DelegateCommand<T> CreateDelegateCommand<T>(Action<T> executeMethod, Func<T, bool> canExecuteMethod);

        DelegateCommand<T> CreateDelegateCommand<T>(Action<T> executeMethod, string actionUri);

        DelegateCommand<T> CreateDelegateCommand<T>(Action<T> executeMethod);
    }
}
