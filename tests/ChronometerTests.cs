/*
 * Drives the Chronometer form in xUnit tests through its internal controls, clicking buttons and
 * pumping the message loop so that its WinForms timers tick on the test thread. The counter
 * intervals are cut to 10 ms so that counts of dozens of seconds finish quickly. Results are read
 * from both the counter labels and the digit panels. The tests cover the clock display, counting
 * up with reset, pause and continue, and the countdown to the alarm.
 */
namespace Chronometer.Tests {
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    public class ChronometerTests
    {
        // Pumps the form's messages until klaar holds or the time runs out.
        private static void Pomp(Func<bool> klaar, int milliseconden = 5000)
        {
            // Returns on timeout without failing, so each test asserts the outcome afterwards.
            Stopwatch klok = Stopwatch.StartNew();
            while (!klaar() && klok.ElapsedMilliseconds < milliseconden)
            {
                Application.DoEvents();
            }
        }

        private static string Lees(Panel display)
        {
            // Orders the panel's labels from left to right so that the digits and the separator
            // read as on screen, e.g. "01.05".
            return string.Concat(display.Controls.Cast<Control>().OrderBy(c => c.Left).Select(c => c.Text));
        }

        private static void Klik(Label lijst)
        {
            // Label has no PerformClick, so the protected OnClick is invoked by reflection to
            // raise the Click event that the form wired up.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lijst, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void KlokToontDatumEnTijd()
        {
            using (Chronometer form = new Chronometer())
            {
                form.Show();
                Pomp(() => form.tijd0.Text != "");
                DateTime getoond = DateTime.ParseExact(form.tijd0.Text, "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                // Allows up to two seconds, since the text drops fractions of a second and the
                // clock only updates on timer ticks.
                Assert.InRange((DateTime.Now - getoond).TotalSeconds, 0, 2);
                // After 1.5 s the shown second must have moved on, which proves that tTijd keeps
                // updating.
                Pomp(() => false, 1500);
                Assert.True(DateTime.ParseExact(form.tijd0.Text, "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture) > getoond);
            }
        }

        [Fact]
        public void StijgendTeltOpEnStopZetTerug()
        {
            using (Chronometer form = new Chronometer())
            {
                form.Show();
                form.btStijgend.PerformClick();
                Assert.True(form.btStart.Visible && form.btStop.Visible && !form.btStijgend.Visible && !form.btDalend.Visible);
                // 65 ticks cross a minute boundary, which checks the carry into the minutes digit.
                form.tChronoSec1.Interval = 10;
                form.btStart.PerformClick();
                Pomp(() => form.lbTel.Text == "65");
                Assert.Equal("65", form.lbTel.Text);
                Assert.Equal("01.05", Lees(form.Panel1));
                form.btStop.PerformClick();
                Assert.Equal("00.00", Lees(form.Panel1));
                Assert.Equal("0", form.lbTel.Text);
                Assert.True(form.btStijgend.Visible && form.btDalend.Visible && !form.btStart.Visible && !form.btStop.Visible);
            }
        }

        [Fact]
        public void PauzeHoudtVastEnVerderGaatDoor()
        {
            using (Chronometer form = new Chronometer())
            {
                form.Show();
                form.btStijgend.PerformClick();
                form.tChronoSec1.Interval = 10;
                // Continue before any Pause must not start counting.
                form.btVerder.PerformClick();
                Pomp(() => false, 200);
                Assert.Equal("0", form.lbTel.Text);
                form.btStart.PerformClick();
                Pomp(() => form.lbTel.Text == "3");
                form.btPauze.PerformClick();
                // No tick can run between the wait and Pause, because the timers fire only while
                // messages are pumped on this thread.
                string vast = form.lbTel.Text;
                Pomp(() => false, 200);
                Assert.Equal(vast, form.lbTel.Text);
                form.btVerder.PerformClick();
                Pomp(() => form.lbTel.Text != vast);
                Assert.NotEqual(vast, form.lbTel.Text);
            }
        }

        [Fact]
        public void DalendTeltAfTotHetAlarm()
        {
            using (Chronometer form = new Chronometer())
            {
                form.Show();
                form.btDalend.PerformClick();
                Assert.True(form.lijstgroep.Visible);
                // The expected 90 seconds follow from the text of lijst3 as parsed by lijst_Click.
                Klik(form.lijst3);
                Assert.False(form.lijstgroep.Visible);
                Assert.Equal("90", form.lbTel1.Text);
                Assert.Equal("01.30", Lees(form.Panel2));
                form.tChronoSec2.Interval = 10;
                form.btStart.PerformClick();
                Pomp(() => form.lbTel1.Text == "0");
                // Extra pumping checks that the countdown stays at zero once its timer has turned
                // itself off.
                Pomp(() => false, 200);
                Assert.Equal("00.00", Lees(form.Panel2));
                Assert.Equal(Path.Combine(Application.StartupPath, "alarm.wav"), form.audio.URL);
                // A second Start at zero must not restart the countdown.
                form.btStart.PerformClick();
                Pomp(() => false, 200);
                Assert.Equal("0", form.lbTel1.Text);
            }
        }
    }
}
