/*
 * Drives the calculator window through CalculatorWindow. Each test opens a fresh window, writes
 * input boxes by field name and clicks buttons. It then checks the text boxes, the message-box
 * texts that Click collects, and the data held by the two Pesgo charts. The using blocks dispose
 * each form, so no window state carries between tests. Tests also run one at a time under the
 * assembly's CollectionBehavior setting, which matters for the culture switch in InputRules.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Gigasoft.ProEssentials;
using Xunit;

namespace LoopFilterCalculator.Tests
{
    public class AnalysisTests
    {
        /// <summary>
        /// Both arrays list the seven components in the same order, so index i names the calculated
        /// box and the user box for one part. The loop in the first test walks them together with
        /// its seven expected strings.
        /// </summary>
        static readonly string[] Ideal = { "tBox_c1_calc", "tBox_R2_calc", "tBox_c2_calc", "tBox_R3_calc", "tBox_c3_calc", "tBox_R4_calc", "tBox_c4_calc" };
        static readonly string[] User = { "tBox_c1_user", "tBox_R2_user", "tBox_c2_user", "tBox_R3_user", "tBox_c3_user", "tBox_R4_user", "tBox_c4_user" };

        [Fact]
        public void CalcAndPlotOnTheIntegerDefaults()
        {
            using (CalculatorWindow window = new CalculatorWindow())
            {
                // An empty list means the click opened no message box.
                Assert.Empty(window.Click("btn_calc"));

                // The values are compared as text, so the rounding to two decimals is part of the
                // check. The two trailing zeros show that the integer type leaves R4 and c4
                // unused, unlike the fractional case below.
                string[] expected = { "37.79", "12566", "689.18", "12566", "9.25", "0", "0" };
                for (int i = 0; i < expected.Length; i++)
                {
                    Assert.Equal(expected[i], window[Ideal[i]]);
                    // After Calc each User Defined box holds the same text as its Ideal box.
                    Assert.Equal(expected[i], window[User[i]]);
                }
                Assert.InRange(double.Parse(window["tBox_BW_actual"]), 78, 82);
                Assert.InRange(double.Parse(window["tBox_PM_actual"]), 58, 62);

                PeData gain = window.Get<Pesgo>("plotGain").PeData;
                Assert.Equal(6, gain.Subsets);
                Assert.Equal(10000, gain.Points);
                // Index 79 is 80 kHz, the crossover: both phase-margin curves read about 60 there.
                Assert.Equal(80000, gain.X[4, 79]);
                Assert.InRange(gain.Y[4, 79], 58, 62);
                Assert.Equal(80000, gain.X[5, 79]);
                Assert.InRange(gain.Y[5, 79], 58, 62);
                Assert.Equal(10000, window.Get<Pesgo>("plotNoise").PeData.Points);
                Assert.True(double.Parse(window["tBox_noise_integral"]) < 0);
            }
        }

        [Fact]
        public void UpdatePlotsFollowsAnEditedUserValue()
        {
            using (CalculatorWindow window = new CalculatorWindow())
            {
                window.Click("btn_calc");
                double bw = double.Parse(window["tBox_BW_actual"]), pm = double.Parse(window["tBox_PM_actual"]);

                // This is roughly half the ideal 12566, and the test expects it to pull the
                // crossover at least 10 below the ideal bandwidth.
                window["tBox_R2_user"] = "6283";
                Assert.Empty(window.Click("btn_rev_plot"));

                Assert.InRange(double.Parse(window["tBox_BW_actual"]), 1, bw - 10);
                Assert.NotEqual(pm, double.Parse(window["tBox_PM_actual"]));
                // Update Plots reads the User Defined boxes and leaves the Ideal results
                // untouched.
                Assert.Equal("12566", window["tBox_R2_calc"]);
                PeData gain = window.Get<Pesgo>("plotGain").PeData;
                // Subsets 0 and 1 are expected to part once a user value differs from its ideal
                // one.
                Assert.NotEqual(gain.Y[0, 79], gain.Y[1, 79]);

                // A loop gain under 0 dB over the whole sweep has no crossover to report.
                window["tBox_Icp"] = "0.00001";
                // Exactly one message is expected, so the box is shown once per click and not at
                // each sweep point; otherwise Click would throw after 20.
                Assert.Equal(new[] { "The open loop gain does not cross 0 dB between 1 kHz and 10 MHz." }, window.Click("btn_rev_plot"));
                Assert.Equal("", window["tBox_BW_actual"]);
            }
        }

        [Fact]
        public void UpdateNoiseRedrawsTheFourIntegerCurves()
        {
            using (CalculatorWindow window = new CalculatorWindow())
            {
                window.Click("btn_calc");
                double integrated = double.Parse(window["tBox_noise_integral"]);

                // This floor is expected to raise the integrated noise above the value Calc left.
                window["tBox_vco_noise_floor"] = "-145";
                Assert.Empty(window.Click("btn_plot_noise"));

                Pesgo noise = window.Get<Pesgo>("plotNoise");
                // The integer type draws four noise curves, and the fractional test expects a
                // fifth.
                Assert.Equal(4, noise.PeData.Subsets);
                Assert.Equal("vco noise", noise.PeString.SubsetLabels[3]);
                Assert.True(double.Parse(window["tBox_noise_integral"]) > integrated);
            }
        }

        [Fact]
        public void FractionalTypeSetsRAndAddsTheFourthPoleAndModNoise()
        {
            using (CalculatorWindow window = new CalculatorWindow())
            {
                ComboBox type = window.Get<ComboBox>("cmbBx_pll_type");
                // Index 1 picks the fractional type, which resets tBox_Ratio to 1; index 0 sets it
                // back to 25.
                type.SelectedIndex = 1;
                Assert.Equal("1", window["tBox_Ratio"]);

                Assert.Empty(window.Click("btn_calc"));
                Assert.NotEqual("0", window["tBox_R4_calc"]);
                // In the fractional design the fourth pole copies the third, so R4 and c4 match R3
                // and c3 as text.
                Assert.Equal(window["tBox_R3_calc"], window["tBox_R4_calc"]);
                Assert.Equal(window["tBox_c3_calc"], window["tBox_c4_calc"]);
                Pesgo noise = window.Get<Pesgo>("plotNoise");
                Assert.Equal(5, noise.PeData.Subsets);
                Assert.Equal("Mod noise", noise.PeString.SubsetLabels[4]);
                // Sweep point 99 of the modulator noise must be a level between -400 and 0.
                Assert.InRange(noise.PeData.Y[4, 99], -400f, 0f);

                type.SelectedIndex = 0;
                Assert.Equal("25", window["tBox_Ratio"]);
            }
        }

        [Fact]
        public void BackToAnalysisResetsBeforeAPlotAndRedrawsAfterOne()
        {
            using (CalculatorWindow window = new CalculatorWindow())
            {
                TabControl tabs = window.Get<TabControl>("myTabs");
                Pesgo gain = window.Get<Pesgo>("plotGain"), noise = window.Get<Pesgo>("plotNoise");
                // Moving to Help and back before any Calc must leave the charts empty and keep
                // their titles.
                tabs.SelectedIndex = 1;
                tabs.SelectedIndex = 0;
                Assert.Equal(0, gain.PeData.Points);
                Assert.Equal("Gain/Phase Plot", gain.PeString.MainTitle);

                window.Click("btn_calc");
                // Emptying the charts by hand shows that returning to Analysis redraws both from
                // the last results.
                gain.PeData.Points = 0;
                noise.PeData.Points = 0;
                tabs.SelectedIndex = 2;
                tabs.SelectedIndex = 0;
                Assert.Equal(10000, gain.PeData.Points);
                Assert.Equal(10000, noise.PeData.Points);
            }
        }

        [Fact]
        public void InputRules()
        {
            using (CalculatorWindow window = new CalculatorWindow())
            {
                // Before any Calc the Ideal boxes are empty.
                Assert.Equal(new[] { "Check the input value(s). It is not a number." }, window.Click("btn_rev_plot"));
                Assert.Equal("", window["tBox_BW_actual"]);
                Assert.Equal(0, window.Get<Pesgo>("plotGain").PeData.Points);
                // Update Noise stops at the first empty User Defined box, with one message.
                Assert.Equal(new[] { "Check the input value(s). It is not a number." }, window.Click("btn_plot_noise"));

                window["tBox_Icp"] = "0";
                Assert.Equal(new[] { "Input parameters can not be zero." }, window.Click("btn_calc"));
                // The rejected Calc leaves the Ideal boxes empty.
                Assert.Equal("", window["tBox_R2_calc"]);

                // Hex needs the upper-case 0X prefix.
                window["tBox_Icp"] = "2";
                // 0X50 is 80, and the results equal those of the first test.
                window["tBox_BW"] = "0X50";
                Assert.Empty(window.Click("btn_calc"));
                Assert.Equal("12566", window["tBox_R2_calc"]);
                Assert.Equal("689.18", window["tBox_c2_calc"]);

                // A lone minus passes the pattern but is no number; a letter is no decimal point.
                window["tBox_BW"] = "-";
                // Each bad value yields exactly one message, and the two cases give different
                // texts.
                Assert.Equal(new[] { "Please enter a valid integer number (-2147483648 to 2147483647)" }, window.Click("btn_calc"));
                window["tBox_BW"] = "8a0";
                Assert.Equal(new[] { "Check the input value(s). It is not a number." }, window.Click("btn_calc"));

                // The decimal point is '.' in a culture that writes a comma.
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                // The culture is restored in finally, so a failing assertion cannot leave de-DE
                // set for the tests that follow.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    window["tBox_BW"] = "80";
                    window["tBox_Icp"] = "2.0";
                    Assert.Empty(window.Click("btn_calc"));
                    Assert.Equal("12566", window["tBox_R2_calc"]);
                    Assert.Equal("689.18", window["tBox_c2_user"]);
                    // The output keeps '.' as well, so it is parsed with the invariant culture.
                    Assert.InRange(double.Parse(window["tBox_PM_actual"], CultureInfo.InvariantCulture), 58, 62);
                }
                finally { Thread.CurrentThread.CurrentCulture = culture; }
            }
        }
    }
}
