using System;
using System.Windows.Forms;

using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Commands;
using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Logic;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna
{
    static class Program
    {
        /// <summary>
        /// "register" or "unregister" only installs or removes the editor components. Otherwise the
        /// machine is checked, touch input tamed and special keys locked while the window is open.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            var businessLogic = new BusinessLogic();
            foreach (string arg in args)
            {
                if (string.Equals(arg, "register", StringComparison.InvariantCultureIgnoreCase))
                {
                    businessLogic.RegisterGlobalComponents();
                    return;
                }
                if (string.Equals(arg, "unregister", StringComparison.InvariantCultureIgnoreCase))
                {
                    businessLogic.UnregisterGlobalComponents();
                    return;
                }
            }

            CommandExecutor commandExecutor = CommandExecutorFactory.GetCurrent();
            commandExecutor.Execute(new ValidateAdministrativeRightsCommand(false, true));
            commandExecutor.Execute(new ValidateNetFxVersionCommand(false, true));
            commandExecutor.Execute(new DisableTouchScreenWindows7Command());
            commandExecutor.Execute(new EnableTouchScreenWindows8Command("HID-compliant touch screen"));

            SpecialKeysLogic.RegisterHooks();
            Application.Run(new MainForm());
            SpecialKeysLogic.UnregisterHooks();
        }
    }
}
