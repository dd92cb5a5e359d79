using System;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.UI;

using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Commands;
using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Entities;
using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Logging;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Logic
{
    public class CurrentSessionLogic
    {
        private const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        public void StartExamAndInitializeSession(String examNumber, RichEditBarController examBodyController, RichEditControl examEditorControl)
        {
            var session = new ExamSession
            {
                ExamNumber = examNumber,
                StartTime = DateTime.Now,
                State = ExamState.InProgress,
                Controller = examBodyController,
                Editor = examEditorControl
            };
            CommandExecutorFactory.GetCurrent().Session = session;

            LoggingFactory.StartExamLogging(examNumber);
            LoggingFactory.WriteCriticalEvent(LoggingCategory.StartEgzaminu,
                String.Format("Start egzaminu nr {0}: {1}", examNumber, session.StartTime.ToString(TimeFormat)));
        }

        /// <summary>
        /// Ends the exam in progress: logs its end, turns the editor red and appends the log to the
        /// document. With no exam in progress nothing changes.
        /// </summary>
        public void StopExam()
        {
            CommandExecutor commandExecutor = CommandExecutorFactory.GetCurrent();
            ExamSession session = commandExecutor.Session;
            if (session.State != ExamState.InProgress)
            {
                return;
            }
            session.State = ExamState.Finished;
            session.StopTime = DateTime.Now;

            LoggingFactory.WriteCriticalEvent(LoggingCategory.KoniecEgzaminu,
                String.Format("Koniec egzaminu nr {0}: {1}", session.ExamNumber, session.StopTime.ToString(TimeFormat)));

            commandExecutor.Execute(new SetRichEditControlAlarmApperanceCommand(session.Editor));
            commandExecutor.Execute(new AppendLogEntriesCommand(session.ExamNumber, session.Controller));
        }
    }
}
