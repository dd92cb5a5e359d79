/*
 * Installs eleven DevExpress assemblies into the Global Assembly Cache by running gacutil.exe once
 * per assembly. The install runs as the command's DoExecute step. Each assembly is handled in full
 * before the next one starts, because the helper waits for its gacutil process to exit. The .dll
 * files are looked up in the process's current working directory, which need not be the folder
 * holding the executable.
 */
namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Commands
{
    using System;
    using Entities;
    using System.Diagnostics;
    using System.IO;

    public class RegisterDevExpressDllsCommand : AuthorizationCommandBase
    {
        protected override void DoExecute(CommandExecutor commandExecutor)
        {
            // The names carry no extension; the helper adds ".dll".
            RegisterDllInGlobalAssemblyCache("DevExpress.BonusSkins.v11.2");
            RegisterDllInGlobalAssemblyCache("DevExpress.Data.v11.2");
            RegisterDllInGlobalAssemblyCache("DevExpress.Printing.v11.2.Core");
            RegisterDllInGlobalAssemblyCache("DevExpress.RichEdit.v11.2.Core");
            RegisterDllInGlobalAssemblyCache("DevExpress.Utils.v11.2");
            RegisterDllInGlobalAssemblyCache("DevExpress.XtraBars.v11.2");
            RegisterDllInGlobalAssemblyCache("DevExpress.XtraEditors.v11.2");
            RegisterDllInGlobalAssemblyCache("DevExpress.XtraPrinting.v11.2");
            RegisterDllInGlobalAssemblyCache("DevExpress.XtraRichEdit.v11.2");
            RegisterDllInGlobalAssemblyCache("DevExpress.XtraRichEdit.v11.2.Extensions");
            RegisterDllInGlobalAssemblyCache("DevExpress.XtraRichEdit.v11.2.Printing");
        }

        private static void RegisterDllInGlobalAssemblyCache(string assemblyName)
        {
            string currentDirectory = Directory.GetCurrentDirectory();
            // For example, "DevExpress.Data.v11.2" run from C:\App gives
            // C:\App\DevExpress.Data.v11.2.dll.
            string path = Path.Combine(currentDirectory, assemblyName + ".dll");

            // The quotes keep a path with spaces as one argument, giving for example /i
            // "C:\App\DevExpress.Data.v11.2.dll".
            string args = String.Format("/i \"{0}\"", path);
            ProcessStartInfo gacInstallInfo = new ProcessStartInfo("gacutil.exe", args)
            {
                CreateNoWindow = true,
                RedirectStandardError = true,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                UseShellExecute = false
            };

            Process gacInstallProcess = Process.Start(gacInstallInfo);
            gacInstallProcess.WaitForExit();
        }
    }
}
