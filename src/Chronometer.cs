namespace Chronometer {
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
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

        public Chronometer()
        {
            this.InitializeComponent();
            this.Timer10.Tick += new EventHandler(this.Timer10_Tick);
            this.tTijd.Tick += new EventHandler(this.tTijd_Tick);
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
    }
}
