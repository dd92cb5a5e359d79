using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using PelsaVio.PrawniczaAplikacjaEgzaminacyjna;
using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Logic;
using Xunit;

namespace Tests
{
    public class ExamTests
    {
        [Fact]
        public void AnExamEndsWithItsLogAfterAPageBreakInARedEditor()
        {
            string examNumber = "E" + DateTime.Now.Ticks;
            using (var form = new MainForm())
            {
                form.Show();
                Application.DoEvents();
                var editor = (RichEditControl)form.Controls.Find("richEditControl", true).Single();
                Font candidateFont = editor.Font;
                form.Controls.Find("examNumberTextBox", true).Single().Text = examNumber;

                Click(form, "startButton");
                editor.SelectedText = "Odpowiedz zdajacego";
                Click(form, "stopButton");

                string[] log = File.ReadAllLines(Directory.GetFiles(".", "zdajacy_" + examNumber + "_*.log.txt").Single());
                Assert.Equal(2, log.Length);
                Assert.StartsWith("Start egzaminu nr " + examNumber, log[0]);
                Assert.StartsWith("Koniec egzaminu nr " + examNumber, log[1]);
                string written = "Odpowiedz zdajacego\n\n\f\n\n";
                Assert.Equal(written + log[0] + "\n" + log[1] + "\n", editor.Text);

                editor.Select(0, written.Length);
                Assert.Equal(candidateFont, editor.SelectionFont);
                editor.Select(written.Length, editor.TextLength - written.Length);
                Assert.Equal(new Font("Arial", 9), editor.SelectionFont);
                Assert.Equal(Color.Red, editor.BackColor);

                // A second Stop finds no exam in progress and changes nothing.
                Click(form, "stopButton");
                Assert.Equal(written + log[0] + "\n" + log[1] + "\n", editor.Text);
            }
        }

        [Fact]
        public void VersionTextsFollowTheAssemblyVersion()
        {
            var businessLogic = new BusinessLogic();
            Assert.Equal("1.0.0.0", businessLogic.GetApplicationVersion());
            Assert.Equal("AZEP 1.0.0.0   ", businessLogic.GetApplicationVersionFullName());
        }

        private static void Click(Form form, string buttonName)
        {
            ((Button)form.Controls.Find(buttonName, true).Single()).PerformClick();
        }
    }
}
