/*
 * Gives the UI one entry point: component registration goes through the shared command executor,
 * exam start and stop go to a new CurrentSessionLogic on each call, and the version text is built
 * from the executing assembly's version. The class holds no state, so StopExam's session logic is
 * not the instance that StartExam used.
 */
using System;
using System.Reflection;

using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.UI;

using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Commands;
using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Logging;
using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.SystemRequirements;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Logic
{
    public class BusinessLogic
    {
        public void RegisterGlobalComponents()
        {
            CommandExecutor commandExecutor = CommandExecutorFactory.GetCurrent();
            commandExecutor.Execute(new RegisterDevExpressDllsCommand());     
        }

        public void UnregisterGlobalComponents()
        {
            CommandExecutor commandExecutor = CommandExecutorFactory.GetCurrent();
            commandExecutor.Execute(new UnregisterDevExpressDllsCommand());
        }

        public void StartExam(String examNumber, RichEditBarController examBodyController,RichEditControl examEditorControl)
        {
            var currentSessionLogic = new CurrentSessionLogic();
            currentSessionLogic.StartExamAndInitializeSession(examNumber,examBodyController, examEditorControl);
        }

        public void StopExam()
        {
            var currentSessionLogic = new CurrentSessionLogic();
            currentSessionLogic.StopExam();
        }

        public String GetApplicationVersion()
        {
            String compiledVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            int minorEnd = compiledVersion.IndexOf('.', compiledVersion.IndexOf('.') + 1);

            return String.Format("{0}.{1}", compiledVersion.Substring(0, minorEnd), compiledVersion.Substring(minorEnd + 1));
        }

        public String GetApplicationVersionFullName()
        {
            String compiledFullNameVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            int minorEnd = compiledFullNameVersion.IndexOf('.', compiledFullNameVersion.IndexOf('.') + 1);

            // Uses the same split after the minor part as GetApplicationVersion, with a prefix
            // and trailing spaces added.
            return String.Format("AZEP {0}.{1}   ", compiledFullNameVersion.Substring(0, minorEnd), compiledFullNameVersion.Substring(minorEnd + 1));
        }
    }
}
