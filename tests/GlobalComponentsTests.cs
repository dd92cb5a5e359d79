using System.Diagnostics;
using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Logic;
using Xunit;

namespace Tests
{
    public class GlobalComponentsTests
    {
        private const string Editor = "DevExpress.XtraRichEdit.v11.2";

        [Fact]
        public void RegisterPutsTheEditorIntoTheGacAndUnregisterTakesItOut()
        {
            var businessLogic = new BusinessLogic();
            try
            {
                businessLogic.RegisterGlobalComponents();
                Assert.Contains(Editor + ", Version=", GacList());
            }
            finally
            {
                businessLogic.UnregisterGlobalComponents();
            }
            Assert.DoesNotContain(Editor + ", Version=", GacList());
        }

        private static string GacList()
        {
            var gacutil = Process.Start(new ProcessStartInfo("gacutil", "-l " + Editor) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = gacutil.StandardOutput.ReadToEnd();
            gacutil.WaitForExit();
            return output;
        }
    }
}
