// Written for the build: plain stand-ins for the aspect attributes that the customs warehousing service's operations and
// implementation classes are marked with and that no file holds (PostSharp aspects of the original; nothing is woven here,
// see stubs/PostSharp): each carries the settings its callers give it and does nothing by itself.
using System;
using System.Transactions;

namespace CYRETIX.Sequoia.CustomsWarehousingService
{
    /// <summary>Translates the entity identifiers of a request's DTOs to domain identifiers (with <see cref="TranslateEntityMethod"/>).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class TranslateDtosToDomainAttribute : Attribute
    {
        public Type TranslateEntityMethod { get; set; }
    }

    /// <summary>Translates the domain identifiers of a response back to DTO identifiers (with <see cref="TranslateEntityMethod"/>).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class TranslateDomainToDtosAttribute : Attribute
    {
        public Type TranslateEntityMethod { get; set; }
    }

    /// <summary>The identifier translation that <see cref="TranslateDtosToDomainAttribute"/> and <see cref="TranslateDomainToDtosAttribute"/> name.</summary>
    public class IdTranslator
    {
    }

    /// <summary>Turns Sequoia rule violations raised by the operation into faults.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class SequoiaRuleViolationOperationBehaviorAttribute : Attribute
    {
    }

    /// <summary>Marks an operation whose request is not validated by the Sequoia rules.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class NotValidatedBySequoiaRulesAttribute : Attribute
    {
    }

    /// <summary>Runs the operation in a transaction scope of the given option and isolation level.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionScopeOption scopeOption)
        {
            ScopeOption = scopeOption;
        }

        public TransactionScopeOption ScopeOption { get; }

        public IsolationLevel IsolationLevel { get; set; }
    }

    /// <summary>Checks the request's arguments (and that it came over HTTP) and logs the request and response.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ValidateMethodArgumentsAttribute : Attribute
    {
        public bool HttpRequestRequired { get; set; }

        public bool RequestResponseLogging { get; set; }
    }

    /// <summary>Provides the name of the user who sent the request to the operation.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ProvideRequestUsernameAttribute : Attribute
    {
    }
}

namespace CYRETIX.Sequoia.CustomsWarehousingService.ImplementationAspects
{
    /// <summary>Logs the execution time of a stock record maintenance after its transaction.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MaintainStockRecordPostTransactionDebugExecutionTimeAttribute : Attribute
    {
    }

    /// <summary>Logs the execution time of an offline import declaration's maintenance after its transaction.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MaintainOfflineImportDeclarationPostTransactionDebugExecutionTimeAttribute : Attribute
    {
    }

    /// <summary>Logs and rethrows unexpected exceptions of a stock record maintenance.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MaintainStockRecordExceptionHandlingAttribute : Attribute
    {
    }

    /// <summary>Logs the transient operations of a stock record maintenance.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MaintainStockRecordTransientOperationLoggingAttribute : Attribute
    {
    }

    /// <summary>Handles the custom exceptions of a stock record maintenance.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MaintainStockRecordCustomExceptionHandlingAttribute : Attribute
    {
    }

    /// <summary>Retries a stock record maintenance on transient exceptions.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MaintainStockRecordRetryLogicTransientExceptionHandlingAttribute : Attribute
    {
    }

    /// <summary>Runs a stock record maintenance in a transaction.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class MaintainStockRecordTransactionAttribute : Attribute
    {
    }

    /// <summary>Writes the error state of the removals to the database when the marked method fails.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class UpdateRemovalErrorStateToDatabaseAttribute : Attribute
    {
    }
}
