using System;
using CYRETIX.Sequoia.Common;
using Xunit;

namespace Backend.Tests.SequoiaCommon
{
    public class ScriptHelperTests
    {
        [Fact]
        public void ValidationScriptRunsAsPythonOverItsTwoNamedParameters()
        {
            // the business object model's validation rules run their Python script through this helper
            Assert.True(ServiceLocator.ScriptHelper.ExecuteScript<bool>("BusinessObject > Helper", 5, "BusinessObject", 3, "Helper"));
            Assert.Throws<InvalidOperationException>(() => ServiceLocator.ScriptHelper.ExecuteScript<bool>("BusinessObject + Helper", 5, "BusinessObject", 3, "Helper"));
        }
    }
}
