/*
 * Runs a WinForms stopwatch that either counts up from zero or counts down from a time picked in a
 * list, next to a clock that shows the current date and time. All counter state lives in label
 * text: lbTel holds the elapsed seconds and lbTel1 the remaining seconds. Each tick parses one of
 * these labels, changes it by one and redraws four digit labels through ToonTijd. The user first
 * picks a direction, which swaps the direction buttons for Start and Stop. Start then enables the
 * matching timer, Pause and Continue stop and re-enable whichever timer was running, and Stop
 * resets everything.
 */
namespace Chronometer {
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;

    public partial class Chronometer : Form
    {
        private IContainer components;
        internal Label lbTel1;
        internal Label lbTel;
        internal Button btVerder;
        internal Button btPauze;
        internal Label tijd0;
        internal Button btStop;
        internal Button btStart;
        internal Button btStijgend;
        internal Button btDalend;
        internal Panel Panel1;
        internal Label tijdsec1;
        internal Label tijdsec10;
        internal Label tijdmin1;
        internal Label punt1;
        internal Label tijdmin10;
        internal Panel Panel2;
        internal Label seconde1;
        internal Label seconde10;
        internal Label minuut1;
        internal Label punt2;
        internal Label minuut10;
        internal Timer tTijd;
        internal Timer tChronoSec1;
        internal Timer tChronoSec2;
        internal Timer tChronoSec3;
        internal Timer tChronoSec4;
        internal Panel lijstgroep;
        internal Label lijst7;
        internal Label lijst1;
        internal Label lijst3;
        internal Label lijst10;
        internal Label lijst2;
        internal Label lijst9;
        internal Label lijst4;
        internal Label lijst12;
        internal Label lijst5;
        internal Label lijst11;
        internal Label lijst6;
        internal Label lijst8;
        internal AxWMPLib.AxWindowsMediaPlayer audio;
        internal Timer Timer10;
        internal Timer Timer1100;
        /// <summary>
        /// True after a countdown time was picked in the list; Start reads it to choose tChronoSec2
        /// (down) over tChronoSec1 (up).
        /// </summary>
        private bool dalend;
        /// <summary>
        /// The counter timer stopped by Pause, kept so that Continue re-enables the same one; null
        /// when nothing is paused.
        /// </summary>
        private Timer gepauzeerd;

        public Chronometer()
        {
            this.InitializeComponent();
            this.Timer10.Tick += new EventHandler(this.Timer10_Tick);
            this.tTijd.Tick += new EventHandler(this.tTijd_Tick);
            this.btStijgend.Click += new EventHandler(this.btStijgend_Click);
            this.btDalend.Click += new EventHandler(this.btDalend_Click);
            this.btStart.Click += new EventHandler(this.btStart_Click);
            this.btPauze.Click += new EventHandler(this.btPauze_Click);
            this.btVerder.Click += new EventHandler(this.btVerder_Click);
            this.btStop.Click += new EventHandler(this.btStop_Click);
            this.tChronoSec1.Tick += new EventHandler(this.tChronoSec1_Tick);
            this.tChronoSec2.Tick += new EventHandler(this.tChronoSec2_Tick);
            // Every control inside lijstgroep becomes a list choice, so each must be a Label whose
            // text begins with a minutes.seconds value, because lijst_Click casts and parses it.
            foreach (Control lijst in this.lijstgroep.Controls)
            {
                lijst.Click += new EventHandler(this.lijst_Click);
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// One-shot start of the clock: it turns itself off, fills tijd0 at once, and leaves
        /// further updates to the repeating tTijd.
        /// </summary>
        private void Timer10_Tick(object sender, EventArgs e)
        {
            this.Timer10.Enabled = false;
            this.tTijd_Tick(sender, e);
            this.tTijd.Enabled = true;
        }

        private void tTijd_Tick(object sender, EventArgs e)
        {
            this.tijd0.Text = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss");
        }

        private void ToonTijd(int seconden, Label minuut10, Label minuut1, Label seconde10, Label seconde1)
        {
            // Splits a second count into mm.ss digits. For example, 65 gives minutes 1, so the
            // labels read 0, 1, 0 and 5. From 100 minutes on, minuut10 shows two digits.
            int minuten = seconden / 60;
            minuut10.Text = Conversions.ToString(minuten / 10);
            minuut1.Text = Conversions.ToString(minuten % 10);
            seconde10.Text = Conversions.ToString(seconden % 60 / 10);
            seconde1.Text = Conversions.ToString(seconden % 10);
        }

        /// <summary>
        /// Switches between choosing a direction (zichtbaar false) and running a count (true); the
        /// two button pairs are never shown together.
        /// </summary>
        private void ToonStartStop(bool zichtbaar)
        {
            this.btStart.Visible = zichtbaar;
            this.btStop.Visible = zichtbaar;
            this.btStijgend.Visible = !zichtbaar;
            this.btDalend.Visible = !zichtbaar;
        }

        private void btStijgend_Click(object sender, EventArgs e)
        {
            this.dalend = false;
            this.ToonStartStop(true);
        }

        private void btDalend_Click(object sender, EventArgs e)
        {
            // Only opens the list; the countdown mode and its start value are set when an entry is
            // clicked.
            this.lijstgroep.Visible = true;
        }

        private void lijst_Click(object sender, EventArgs e)
        {
            // Takes the first space-separated word of the clicked label and splits it on '.', so a
            // text starting with "01.30" gives 1 * 60 + 30 = 90 seconds; the word must contain
            // both parts.
            string[] delen = ((Label) sender).Text.Split(' ')[0].Split('.');
            int seconden = (Conversions.ToInteger(delen[0]) * 60) + Conversions.ToInteger(delen[1]);
            this.lbTel1.Text = Conversions.ToString(seconden);
            this.ToonTijd(seconden, this.minuut10, this.minuut1, this.seconde10, this.seconde1);
            this.lijstgroep.Visible = false;
            this.dalend = true;
            this.ToonStartStop(true);
        }

        private void btStart_Click(object sender, EventArgs e)
        {
            if (this.dalend)
            {
                // A countdown only starts when seconds remain, so pressing Start again after the
                // alarm, with lbTel1 at 0, leaves the timer off.
                this.tChronoSec2.Enabled = Conversions.ToInteger(this.lbTel1.Text) > 0;
            }
            else
            {
                this.tChronoSec1.Enabled = true;
            }
        }

        private void btPauze_Click(object sender, EventArgs e)
        {
            // Stops whichever counter is running and remembers it; if neither is running,
            // gepauzeerd keeps its earlier value.
            foreach (Timer teller in new Timer[] { this.tChronoSec1, this.tChronoSec2 })
            {
                if (teller.Enabled)
                {
                    teller.Enabled = false;
                    this.gepauzeerd = teller;
                }
            }
        }

        private void btVerder_Click(object sender, EventArgs e)
        {
            // Without an earlier Pause nothing happens; clearing the field keeps a second Continue
            // from acting again.
            if (this.gepauzeerd != null)
            {
                this.gepauzeerd.Enabled = true;
                this.gepauzeerd = null;
            }
        }

        private void btStop_Click(object sender, EventArgs e)
        {
            // Resets both modes at once, whichever was active, clears any pause, and returns to
            // the direction choice.
            this.tChronoSec1.Enabled = false;
            this.tChronoSec2.Enabled = false;
            this.gepauzeerd = null;
            this.lbTel.Text = "0";
            this.lbTel1.Text = "0";
            this.ToonTijd(0, this.tijdmin10, this.tijdmin1, this.tijdsec10, this.tijdsec1);
            this.ToonTijd(0, this.minuut10, this.minuut1, this.seconde10, this.seconde1);
            this.ToonStartStop(false);
        }

        private void tChronoSec1_Tick(object sender, EventArgs e)
        {
            // The elapsed seconds exist only as lbTel text, which is parsed and rewritten on each
            // tick.
            int seconden = Conversions.ToInteger(this.lbTel.Text) + 1;
            this.lbTel.Text = Conversions.ToString(seconden);
            this.ToonTijd(seconden, this.tijdmin10, this.tijdmin1, this.tijdsec10, this.tijdsec1);
        }

        private void tChronoSec2_Tick(object sender, EventArgs e)
        {
            int seconden = Conversions.ToInteger(this.lbTel1.Text) - 1;
            this.lbTel1.Text = Conversions.ToString(seconden);
            this.ToonTijd(seconden, this.minuut10, this.minuut1, this.seconde10, this.seconde1);
            // Stopping at zero keeps the count from going negative, and the player is then pointed
            // at alarm.wav in the program's start folder.
            if (seconden == 0)
            {
                this.tChronoSec2.Enabled = false;
                this.audio.URL = Path.Combine(Application.StartupPath, "alarm.wav");
            }
        }
    }
}
