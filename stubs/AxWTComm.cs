// Stand-in for the weighing scale's WTComm ActiveX driver: Mono hosts no ActiveX control, and there is no
// scale here. The scale's line COM<port> is a file in the working directory, a plain file or a FIFO, that
// holds one weight a line (invariant culture) in the scale's raw unit; lines added later are read as
// they come.
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace AxWTComm_OCX
{
    public class AxWTComm : Control, ISupportInitialize
    {
        private volatile object session;
        private double rawWeight;
        private double zeroWeight;

        public AxHost.State OcxState { get; set; }

        public event EventHandler OnScaleComm;

        /// <summary>1 when a new reading has come.</summary>
        public short ScaleCommEvent { get; private set; }

        /// <summary>The reading, less the zero that ZeroScale set.</summary>
        public double Wt { get; private set; }

        /// <summary>-1 while the reading is 0, else 0.</summary>
        public short AtZero { get; private set; }

        /// <summary>1 while the scale is open, else 0.</summary>
        public short ConnectStatus { get; private set; }

        /// <summary>The port's settings: baud, parity, data bits, stop bits, as "9600,N,8,1".</summary>
        public string Settings { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// A port above 0 opens the scale on COM&lt;port&gt;; port 0 closes it.
        /// </summary>
        public void ScaleOpen(ref short port)
        {
            session = null;
            ConnectStatus = 0;
            string path = "COM" + port;
            if (port <= 0 || !File.Exists(path)) return;

            object current = new object();
            session = current;
            ConnectStatus = 1;
            Thread reader = new Thread(() => ReadScale(path, current));
            reader.IsBackground = true;
            reader.Start();
        }

        public void ZeroScale()
        {
            zeroWeight = rawWeight;
            Report(rawWeight);
        }

        private void ReadScale(string path, object current)
        {
            using (StreamReader line = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                while (session == current)
                {
                    string text = line.ReadLine();
                    double weight;
                    if (text == null) Thread.Sleep(50);
                    else if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out weight))
                    {
                        try
                        {
                            BeginInvoke((MethodInvoker)delegate
                            {
                                if (session == current) Report(weight);
                            });
                        }
                        catch (InvalidOperationException)
                        {
                            return; // the form closed while this reading came
                        }
                    }
                }
            }
        }

        private void Report(double weight)
        {
            rawWeight = weight;
            Wt = weight - zeroWeight;
            AtZero = (short)(Wt == 0 ? -1 : 0);
            ScaleCommEvent = 1;
            OnScaleComm?.Invoke(this, EventArgs.Empty);
        }
    }
}
