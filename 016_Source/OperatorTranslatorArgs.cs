using System;

namespace CYRETIX.Sequoia.Common.Query
{
    /// <summary>
    /// Class that contains supporting arguments to help translate operators to sql 
    /// </summary>
    internal class OperatorTranslatorArgs
    {
        /// <summary>
        /// The current time used to determine weeks or monhts (usually time.now)
        /// </summary>
        public DateTime CurrentTime { get; set; }     
    }
}
