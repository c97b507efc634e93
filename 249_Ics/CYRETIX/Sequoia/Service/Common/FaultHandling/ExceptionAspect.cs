// Written for the build: the aspect that the ICS message processor's operations (IcsMessageProcessor) are marked with and
// that no file held, under the name they use: 246's ErrorHandlerAspect, which logs an unexpected exception of the operation
// it marks. PostSharp is not woven here (stubs/PostSharp): an aspect runs only when code hands it an args object.
using System;
using CYRETIX.Sequoia.Common.AopPatterns.ErrorHandling;

namespace CYRETIX.Sequoia.Service.Common.FaultHandling
{
    [Serializable]
    public class ExceptionAspect : ErrorHandlerAspectAttribute
    {
    }
}
