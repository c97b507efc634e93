/*
 * Final step of a fluent log call, attaching an exception.
 */
using System;

namespace CYRETIX.Common.Logging
{
    public interface IFluentLoggingExceptionDetail
    {
        void Exception(Exception exception);
    }
}
