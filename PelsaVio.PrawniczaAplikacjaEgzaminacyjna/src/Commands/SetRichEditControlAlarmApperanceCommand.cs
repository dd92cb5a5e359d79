namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Commands
{
    using DevExpress.XtraRichEdit;
    using System.Drawing;
    using System.Windows.Forms;


    public class SetRichEditControlAlarmApperanceCommand : CommandBase
    {
        private RichEditControl controller;
      

        public SetRichEditControlAlarmApperanceCommand(RichEditControl controller)
        {
            this.controller = controller;
        }

        protected override void DoExecute(CommandExecutor commandExecutor)
        {
            Color color = Color.Red;
            // Both views are coloured so the alarm stays visible if the user switches between
            // draft and print layout.
            controller.Views.DraftView.BackColor = color;
            controller.Views.PrintLayoutView.BackColor = color;
            // ActiveView is set as well, in case it is neither of the two views above.
            controller.ActiveView.BackColor = color;
            ((Control)controller).GetContainerControl().ActiveControl.BackColor = color;
        }
    }
}
