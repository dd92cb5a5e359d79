using System.Threading;
using Xunit;

namespace Tests
{
    public class ExplorerManagerTests
    {
        [Fact]
        public void RestartReplacesTheRunningShellAndOtherArgumentsLeaveItAlone()
        {
            string oldPid = Stand.StartExplorer();
            try
            {
                ExplorerManager.Program.Main(new[] { "status" });
                Thread.Sleep(500);
                Assert.Equal(oldPid, Stand.ExplorerPid());
                Assert.True(Stand.IsRunning(oldPid));

                ExplorerManager.Program.Main(new[] { "Restart" });
                Assert.NotNull(Stand.WaitForExplorerOtherThan(oldPid));
                Assert.False(Stand.IsRunning(oldPid));
            }
            finally
            {
                Stand.StopExplorer();
            }
        }
    }
}
