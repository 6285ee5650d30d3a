// Stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer),
// which this machine lacks. It plays nothing: setting URL writes "audio: <URL>" to standard output.
namespace AxWMPLib {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private string url;

        public AxHost.State OcxState { get; set; }

        public string URL
        {
            get { return this.url; }
            set
            {
                this.url = value;
                Console.WriteLine("audio: " + value);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
