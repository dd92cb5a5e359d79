/*
 * Appends the critical log messages to the end of the document in the controller's rich edit
 * control, one message per line. Before them it adds two line breaks, a page break and two more
 * line breaks, and it sets the appended text to Arial 9. The whole edit runs inside one
 * BeginUpdate/EndUpdate pair on the document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.UI;

using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Logging;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Commands
{
    public class AppendLogEntriesCommand : CommandBase
    {
        private String examNumber;
        private RichEditBarController controller;

        public AppendLogEntriesCommand(String examNumber, RichEditBarController controller)
        {
            this.examNumber = examNumber;
            this.controller = controller;
        }

        protected override void DoExecute(CommandExecutor commandExecutor)
        {
            List<LogEntry> logEntries = LoggingFactory.GetCriticalEntries();
            var builder = new StringBuilder();
            foreach (var l in logEntries)
            {
                builder.Append(l.Message);
                builder.Append(Environment.NewLine);
            }

            var doc = controller.RichEditControl.Document;
            doc.BeginUpdate();

            var rich = controller.RichEditControl;
            // The break commands insert at the caret, so the caret is moved to the document end
            // first; otherwise the page break would land wherever the caret last was.
            new EndOfDocumentCommand(rich).Execute();

            new InsertLineBreakCommand(rich).Execute();
            new InsertLineBreakCommand(rich).Execute();
            new InsertPageBreakCommand(rich).Execute();
            new InsertLineBreakCommand(rich).Execute();
            new InsertLineBreakCommand(rich).Execute();


            new ClearFormattingCommand(rich).Execute();
            // With no critical entries the appended string is empty, yet the breaks and the page
            // break above are still added.
            DocumentRange appendedRange = doc.AppendText(builder.ToString());

            var charPropsResult = doc.BeginUpdateCharacters(appendedRange);
            charPropsResult.FontName = "Arial";
            charPropsResult.FontSize = 9;
            doc.EndUpdateCharacters(charPropsResult);
            
            doc.EndUpdate();
        }
    }
}
