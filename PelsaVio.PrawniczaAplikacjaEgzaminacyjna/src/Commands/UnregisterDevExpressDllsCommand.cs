namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Commands
{
    using System.Diagnostics;

    /// <summary>
    /// Removes the editor component libraries that RegisterDevExpressDllsCommand installs from the
    /// global assembly cache, one gacutil call per library.
    /// </summary>
    public class UnregisterDevExpressDllsCommand : AuthorizationCommandBase
    {
        private static readonly string[] AssemblyNames =
        {
            "DevExpress.BonusSkins.v11.2",
            "DevExpress.Data.v11.2",
            "DevExpress.Printing.v11.2.Core",
            "DevExpress.RichEdit.v11.2.Core",
            "DevExpress.Utils.v11.2",
            "DevExpress.XtraBars.v11.2",
            "DevExpress.XtraEditors.v11.2",
            "DevExpress.XtraPrinting.v11.2",
            "DevExpress.XtraRichEdit.v11.2",
            "DevExpress.XtraRichEdit.v11.2.Extensions",
            "DevExpress.XtraRichEdit.v11.2.Printing"
        };

        protected override void DoExecute(CommandExecutor commandExecutor)
        {
            foreach (string assemblyName in AssemblyNames)
            {
                ProcessStartInfo gacUninstallInfo = new ProcessStartInfo("gacutil.exe", "/u " + assemblyName)
                {
                    CreateNoWindow = true,
                    RedirectStandardError = true,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    UseShellExecute = false
                };
                Process.Start(gacUninstallInfo).WaitForExit();
            }
        }
    }
}
