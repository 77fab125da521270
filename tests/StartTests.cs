/*
 * Opens the window and checks its starting state: the three tab titles in order and the two chart
 * titles with no points plotted. It also checks the terminology text on the Help tab, the help
 * page beside the program's assembly, and an image set on the Diagram tab.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Gigasoft.ProEssentials;
using Xunit;

namespace LoopFilterCalculator.Tests
{
    public class StartTests
    {
        [Fact]
        public void WindowOpensWithThreeTabsAndEmptyCharts()
        {
            using (CalculatorWindow window = new CalculatorWindow())
            {
                TabControl tabs = window.Get<TabControl>("myTabs");
                Assert.Equal(new[] { "Analysis", "Help", "Diagram" }, tabs.TabPages.Cast<TabPage>().Select(page => page.Text));
                Pesgo gain = window.Get<Pesgo>("plotGain"), noise = window.Get<Pesgo>("plotNoise");
                Assert.Equal("Gain/Phase Plot", gain.PeString.MainTitle);
                Assert.Equal("Phase Noise Plot", noise.PeString.MainTitle);
                Assert.Equal(0, gain.PeData.Points);
                Assert.Equal(0, noise.PeData.Points);
            }
        }

        [Fact]
        public void HelpTabHoldsTerminologyAndTheHelpPageStandsWhereTheButtonLooks()
        {
            using (CalculatorWindow window = new CalculatorWindow())
            {
                Assert.Contains("Phase Margin", window["textBox1"]);
                Assert.Contains("Kvco", window["textBox1"]);
                // btn_help_page_Click opens the page from the program's folder.
                string page = Path.Combine(Path.GetDirectoryName(window.Form.GetType().Assembly.Location), "loop_filter_help.html");
                // File.ReadAllText throws when the page was not copied beside the assembly, which
                // fails the test.
                Assert.Contains("Update Plots", File.ReadAllText(page));
            }
        }

        [Fact]
        public void DiagramTabShowsThePicture()
        {
            // This only checks that some image is set, not which one.
            using (CalculatorWindow window = new CalculatorWindow())
                Assert.NotNull(window.Get<PictureBox>("picBox_receiver").Image);
        }
    }
}
