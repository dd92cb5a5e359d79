using System.Windows.Forms;

using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.UI;

using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Logic;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna
{
    /// <summary>
    /// The exam window: the exam number, Start and Stop, and the editor the candidate writes in.
    /// </summary>
    public class MainForm : Form
    {
        private readonly BusinessLogic businessLogic = new BusinessLogic();
        private readonly TextBox examNumberTextBox = new TextBox { Name = "examNumberTextBox", Width = 150 };
        private readonly RichEditControl richEditControl = new RichEditControl { Name = "richEditControl", Dock = DockStyle.Fill };
        private readonly RichEditBarController richEditBarController = new RichEditBarController();

        public MainForm()
        {
            richEditBarController.RichEditControl = richEditControl;

            var startButton = new Button { Name = "startButton", Text = "Rozpocznij egzamin", AutoSize = true };
            startButton.Click += (sender, e) => businessLogic.StartExam(examNumberTextBox.Text, richEditBarController, richEditControl);
            var stopButton = new Button { Name = "stopButton", Text = "Zakończ egzamin", AutoSize = true };
            stopButton.Click += (sender, e) => businessLogic.StopExam();

            var toolbar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            toolbar.Controls.AddRange(new Control[] { new Label { Text = "Numer egzaminu:", AutoSize = true }, examNumberTextBox, startButton, stopButton });
            Controls.Add(richEditControl);
            Controls.Add(toolbar);
            Text = businessLogic.GetApplicationVersionFullName();
        }
    }
}
