using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Ncts.UnloadingRemarks
{
}
