// Stand-in for the DevExpress editor's commands (v11.2), which no registry here serves: only the
// commands the exam program runs, each working at the control's caret.
namespace DevExpress.XtraRichEdit.Commands
{
    public abstract class RichEditCommand
    {
        protected RichEditCommand(RichEditControl control)
        {
            Control = control;
        }

        protected RichEditControl Control { get; private set; }

        public abstract void Execute();
    }

    public class EndOfDocumentCommand : RichEditCommand
    {
        public EndOfDocumentCommand(RichEditControl control) : base(control) { }

        public override void Execute()
        {
            Control.Select(Control.TextLength, 0);
        }
    }

    public class InsertLineBreakCommand : RichEditCommand
    {
        public InsertLineBreakCommand(RichEditControl control) : base(control) { }

        public override void Execute()
        {
            Control.SelectedText = "\n";
        }
    }

    public class InsertPageBreakCommand : RichEditCommand
    {
        public InsertPageBreakCommand(RichEditControl control) : base(control) { }

        public override void Execute()
        {
            Control.SelectedText = "\f";
        }
    }

    public class ClearFormattingCommand : RichEditCommand
    {
        public ClearFormattingCommand(RichEditControl control) : base(control) { }

        public override void Execute()
        {
            Control.SelectionFont = Control.Font;
        }
    }
}
