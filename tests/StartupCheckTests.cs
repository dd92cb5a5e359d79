using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Commands;
using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.ErrorHandler;
using Xunit;

namespace Tests
{
    public class StartupCheckTests
    {
        private const string NetFx35Key = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v3.5";
        private const string NetFxMessage = "Nieprawidłowa wersja Microsoft .NET Framework. Należy zainstalować .NET 3.5 SP1.";

        [Fact]
        public void NetFxCheckPassesWithSp1AndLogsItsMessageWithoutTheKey()
        {
            CommandExecutor commandExecutor = CommandExecutorFactory.GetCurrent();
            int logged = LinesInLogs(NetFxMessage);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(NetFx35Key))
            {
                key.SetValue("SP", 1);
            }
            commandExecutor.Execute(new ValidateNetFxVersionCommand(true, false));
            Assert.Equal(logged, LinesInLogs(NetFxMessage));

            Registry.LocalMachine.DeleteSubKeyTree(NetFx35Key);
            commandExecutor.Execute(new ValidateNetFxVersionCommand(true, false));
            Assert.Equal(logged + 1, LinesInLogs(NetFxMessage));
        }

        [Fact]
        public void AFailingCommandEndsInAzepExceptionsThatReachTheEventLog()
        {
            var failure = Assert.Throws<AzepExceptions>(() => CommandExecutorFactory.GetCurrent().Execute(new FailingCommand()));
            Assert.Contains(typeof(FailingCommand).ToString(), failure.Message);
            Assert.Equal("awaria polecenia", Assert.IsType<InvalidOperationException>(failure.InnerException).Message);

            string eventLog = Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE").Substring("local:".Length);
            Assert.Contains(Directory.GetFiles(eventLog, "*", SearchOption.AllDirectories), file =>
                File.ReadAllText(file).Contains(typeof(AzepExceptions).FullName) && File.ReadAllText(file).Contains("awaria polecenia"));
        }

        private static int LinesInLogs(string message)
        {
            return Directory.GetFiles(".", "zdajacy_*.log.txt").Sum(file => File.ReadAllLines(file).Count(line => line == message));
        }

        private class FailingCommand : ICommand
        {
            public void Execute(CommandExecutor commandExecutor)
            {
                throw new InvalidOperationException("awaria polecenia");
            }
        }
    }
}
