/*
 * Turns a RichEditControl's background red. Both the draft and print-layout views are set, so the
 * colour stays if the control switches between them. The active view and the container's active
 * control are set as well, so the change shows at once.
 */
namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Commands
{
    using DevExpress.XtraRichEdit;
    using System.Drawing;


    public class SetRichEditControlAlarmApperanceCommand : CommandBase
    {
        private RichEditControl richEditControl;
      

        public SetRichEditControlAlarmApperanceCommand(RichEditControl richEditControl)
        {
            this.richEditControl = richEditControl;
        }

        protected override void DoExecute(CommandExecutor commandExecutor)
        {
            Color color = Color.Red;
            richEditControl.Views.DraftView.BackColor = color;
            richEditControl.Views.PrintLayoutView.BackColor = color;
            richEditControl.ActiveView.BackColor = color;
            richEditControl.GetContainerControl().ActiveControl.BackColor = color;
        }
    }
}
