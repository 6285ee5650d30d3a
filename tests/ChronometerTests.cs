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
            Stopwatch klok = Stopwatch.StartNew();
            while (!klaar() && klok.ElapsedMilliseconds < milliseconden)
            {
                Application.DoEvents();
            }
        }

        private static string Lees(Panel display)
        {
            return string.Concat(display.Controls.Cast<Control>().OrderBy(c => c.Left).Select(c => c.Text));
        }

        private static void Klik(Label lijst)
        {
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
                Assert.InRange((DateTime.Now - getoond).TotalSeconds, 0, 2);
                Pomp(() => false, 1500);
                Assert.True(DateTime.ParseExact(form.tijd0.Text, "dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture) > getoond);
            }
        }
    }
}
