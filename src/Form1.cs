/*
 * Shows live readings from a serial weighing scale through the WTComm ActiveX control and converts
 * each reading to a chosen display unit. Command-line arguments given to the constructor set the
 * serial line settings, the window title and the raw and display units. On Load the form looks for
 * WTComm in the registry's uninstall lists and opens the port; after that, each OnScaleComm event
 * with code 1 updates the raw and converted weights. The unit fields are static and shared by
 * every conversion method, so FindRawUnit and FindConvertUnit have to run before readings arrive.
 * Done and Cancel store the weight, print it to standard output and close the form.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace WTCommTest
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Static, so every Form1 shares it; each constructor replaces it, and Done or Cancel fill
        /// it in just before closing.
        /// </summary>
        private static cWeightScaleResult mResult;
        /// <summary>
        /// Display unit used by the ConvertUnit_ methods. Only FindConvertUnit assigns it, so
        /// without a unitConvert argument it keeps its current static value.
        /// </summary>
        private static cWeightConvertTo mUnit;
        /// <summary>
        /// Unit the scale reports in. ConvertUnit uses it to choose which ConvertUnit_ method runs.
        /// </summary>
        private static cWeightConvertTo mUnitRaw;
        /// <summary>
        /// These four strings are joined with commas on Load to build the control's Settings value,
        /// for example "9600,N,8,1".
        /// </summary>
        private string WeightScaleBaudRate;
        private string WeightScaleParityBit;
        private string WeightScaleDataBits;
        private string WeightScaleStopBits;
        private string WeightScaleCommPort;
        /// <summary>
        /// COM port number. It is passed by ref to ScaleOpen and shown in the status text.
        /// </summary>
        private short serialPort = 1;

        /// <summary>
        /// Sets the line defaults 9600,N,8,1 and ounces as the raw unit. mUnit is left untouched
        /// here.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            mResult = new cWeightScaleResult();
            WeightScaleBaudRate = "9600";
            WeightScaleParityBit = "N";
            WeightScaleDataBits = "8";
            WeightScaleStopBits = "1";
            mUnitRaw = cWeightConvertTo.Ounces;
            Text = "";
        }

        /// <summary>
        /// Applies the same defaults as the parameterless constructor and then lets the arguments
        /// override them.
        /// </summary>
        public Form1(string[] args)
        {
            InitializeComponent();
            mResult = new cWeightScaleResult();
            WeightScaleBaudRate = "9600";
            WeightScaleParityBit = "N";
            WeightScaleDataBits = "8";
            WeightScaleStopBits = "1";
            mUnitRaw = cWeightConvertTo.Ounces;
            Text = "";

            // Each argument is matched by prefix and its value is the text after the prefix, so
            // "weightScaleBaudRate:19200" gives "19200". Arguments that match no prefix are
            // ignored, and a repeated key ends with the value of the last one.
            foreach (string _arg in args)
            {
                if (_arg.StartsWith("weightScaleCommPort:"))
                {
                    WeightScaleCommPort = _arg.Replace("weightScaleCommPort:", "");
                }
                else if (_arg.StartsWith("weightScaleBaudRate:"))
                {
                    WeightScaleBaudRate = _arg.Replace("weightScaleBaudRate:", "");
                }
                else if (_arg.StartsWith("weightScaleParityBit:"))
                {
                    WeightScaleParityBit = _arg.Replace("weightScaleParityBit:", "");
                }
                else if (_arg.StartsWith("weightScaleDataBits:"))
                {
                    WeightScaleDataBits = _arg.Replace("weightScaleDataBits:", "");
                }
                else if (_arg.StartsWith("weightScaleStopBits:"))
                {
                    WeightScaleStopBits = _arg.Replace("weightScaleStopBits:", "");
                }
                else if (_arg.StartsWith("programName:"))
                {
                    Text = _arg.Replace("programName:", "");
                }
                else if (_arg.StartsWith("unitRaw:"))
                {
                    // An unrecognised unit name, for example "unitRaw:Stone", falls to the default
                    // branch and becomes Pounds.
                    FindRawUnit(_arg.Replace("unitRaw:", ""));
                }
                else if (_arg.StartsWith("unitConvert:"))
                {
                    FindConvertUnit(_arg.Replace("unitConvert:", ""));
                }
            }
        }

        /// <summary>
        /// Two-step dispatch. mUnitRaw picks the source-unit method, and that method then switches
        /// on mUnit for the target unit. Any raw unit other than Pounds, Kilograms or Grams is
        /// handled as ounces.
        /// </summary>
        public static decimal ConvertUnit(decimal pInput)
        {
            decimal result = pInput;
            try
            {
                switch (mUnitRaw)
                {
                    case cWeightConvertTo.Pounds:
                        result = ConvertUnit_Pounds(result);
                        break;
                    case cWeightConvertTo.Kilograms:
                        result = ConvertUnit_Kilograms(result);
                        break;
                    case cWeightConvertTo.Grams:
                        result = ConvertUnit_Grams(result);
                        break;
                    default:
                        result = ConvertUnit_Ounces(result);
                        break;
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Divides by 16 for pounds and by 35.27396195 for kilograms. For example, 32 oz gives 2 lb
        /// and 35.27396195 oz gives 1 kg. Of the four source-unit methods, this is the only one
        /// that rounds to two decimal places.
        /// </summary>
        public static decimal ConvertUnit_Ounces(decimal pInput)
        {
            decimal result = pInput;
            try
            {
                switch (mUnit)
                {
                    case cWeightConvertTo.Pounds:
                        result = pInput / 16;
                        break;
                    case cWeightConvertTo.Ounces:
                        break;
                    case cWeightConvertTo.Kilograms:
                        result = pInput / Convert.ToDecimal(35.27396195);
                        break;
                    case cWeightConvertTo.Grams:
                        // Grams are reached through kilograms: 35.27396195 oz → 1 kg → 1000 g.
                        result = pInput / Convert.ToDecimal(35.27396195);
                        result *= 1000;
                        break;
                }

                result = Decimal.Round(result, 2);
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Multiplies by fixed factors, so 2 lb gives 32 oz, 0.907184 kg or 907.184 g. The result
        /// is not rounded.
        /// </summary>
        public static decimal ConvertUnit_Pounds(decimal pInput)
        {
            decimal result = pInput;
            try
            {
                switch (mUnit)
                {
                    case cWeightConvertTo.Pounds:
                        break;
                    case cWeightConvertTo.Ounces:
                        result = pInput * 16;
                        break;
                    case cWeightConvertTo.Kilograms:
                        result = pInput * Convert.ToDecimal(.453592);
                        break;
                    case cWeightConvertTo.Grams:
                        result = pInput * Convert.ToDecimal(453.592);
                        break;
                }
            }
            catch
            {
            }

            return result;
        }
        /// <summary>
        /// For example, 1 kg gives 2.20462 lb, 35.27396195 oz or 1000 g.
        /// </summary>
        public static decimal ConvertUnit_Kilograms(decimal pInput)
        {
            decimal result = pInput;
            try
            {
                switch (mUnit)
                {
                    case cWeightConvertTo.Pounds:
                        result = pInput * Convert.ToDecimal(2.20462);
                        break;
                    case cWeightConvertTo.Ounces:
                        result = pInput * Convert.ToDecimal(35.27396195);
                        break;
                    case cWeightConvertTo.Kilograms:
                        break;
                    case cWeightConvertTo.Grams:
                        result = pInput * 1000;
                        break;
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// For example, 500 g gives 1.10231 lb or 0.5 kg.
        /// </summary>
        public static decimal ConvertUnit_Grams(decimal pInput)
        {
            decimal result = pInput;
            try
            {
                switch (mUnit)
                {
                    case cWeightConvertTo.Pounds:
                        result = pInput * Convert.ToDecimal(.00220462);
                        break;
                    case cWeightConvertTo.Ounces:
                        result = pInput * Convert.ToDecimal(.03527396195);
                        break;
                    case cWeightConvertTo.Kilograms:
                        result = pInput / 1000;
                        break;
                    case cWeightConvertTo.Grams:
                        break;
                }
            }
            catch
            {
            }
            return result;
        }


        /// <summary>
        /// Maps the unitConvert argument text to mUnit. Matching is exact and case-sensitive, so
        /// "pounds" in lower case also reaches the Pounds default.
        /// </summary>
        public static void FindConvertUnit(string sUnit)
        {
            switch (sUnit)
            {
                case "Pounds":
                    mUnit = cWeightConvertTo.Pounds;
                    break;
                case "Kilograms":
                    mUnit = cWeightConvertTo.Kilograms;
                    break;
                case "Ounces":
                    mUnit = cWeightConvertTo.Ounces;
                    break;
                case "Grams":
                    mUnit = cWeightConvertTo.Grams;
                    break;
                default:
                    mUnit = cWeightConvertTo.Pounds;
                    break;
            }
        }

        /// <summary>
        /// Same mapping as FindConvertUnit, but it sets the raw unit the scale reports in.
        /// </summary>
        public static void FindRawUnit(string sUnit)
        {
            switch (sUnit)
            {
                case "Pounds":
                    mUnitRaw = cWeightConvertTo.Pounds;
                    break;
                case "Kilograms":
                    mUnitRaw = cWeightConvertTo.Kilograms;
                    break;
                case "Ounces":
                    mUnitRaw = cWeightConvertTo.Ounces;
                    break;
                case "Grams":
                    mUnitRaw = cWeightConvertTo.Grams;
                    break;
                default:
                    mUnitRaw = cWeightConvertTo.Pounds;
                    break;
            }
        }

        /// <summary>
        /// Buttons are disabled first so no further click can start a second close. isContinue
        /// false marks the weight as cancelled.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            SetButtonEnabled(false);
            mResult.isContinue = false;
            try
            {
                // The "x.xx" placeholder shown before any reading, or any other non-numeric text,
                // fails to convert and stores 0.
                mResult.Weight = Convert.ToDecimal(txtWeight.Text);
            }
            catch
            {
                mResult.Weight = 0;
            }
            Console.WriteLine("isContinue:false");
            // The printed weight is the raw text box content, not the parsed decimal, so "x.xx"
            // can appear here while mResult.Weight holds 0.
            Console.WriteLine("Weight:" + txtWeight.Text);
            Console.WriteLine("Cache Follows");
            Close();
        }

        private void buttonDone_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            SetButtonEnabled(false);
            // Same sequence as Cancel, except that isContinue is set to true.
            mResult.isContinue = true;
            try
            {
                mResult.Weight = Convert.ToDecimal(txtWeight.Text);
            }
            catch
            {
                mResult.Weight = 0;
            }
            Console.WriteLine("isContinue:true");
            Console.WriteLine("Weight:" + txtWeight.Text);
            Console.WriteLine("Cache Follows");
            Close();
        }

        /// <summary>
        /// Only event code 1 is acted on; codes 2 to 5 and any others fall through without effect.
        /// The raw value is shown unconverted, and its text is then parsed back and converted for
        /// the main weight box.
        /// </summary>
        private void axWTComm_OnScaleComm(object sender, EventArgs e)
        {
            switch (axWTComm.ScaleCommEvent)
            {
                case 1:
                    labelRawWeight.Text = axWTComm.Wt.ToString();
                    txtWeight.Text = ConvertUnit(Convert.ToDecimal(labelRawWeight.Text)).ToString();

                    // The ">0<" marker is shown only when AtZero is -1; any other value hides it.
                    if (axWTComm.AtZero == -1) lblZero.Visible = true;
                    else lblZero.Visible = false;
                    break;
                case 2:
                    break;
                case 3:
                    break;
                case 4:
                    break;
                case 5:
                    break;
                default:
                    break;
            }
        }

        private void xWeightScalePrompt_Load(object sender, EventArgs e)
        {
            // Unit captions are set before the registry check, so they appear even when the
            // control is missing.
            labelUnit.Text = UnitName(mUnit);
            labelRawUnit.Text = UnitName(mUnitRaw);
            if (!CheckDllRegistered())
            {
                labelStatus.Text = "WTComm OCX is not installed. Please install it.";
                // Returning here leaves the port unopened, so no OnScaleComm readings are expected
                // and ZERO does nothing unless ConnectStatus is 1.
                return;
            }

            // The port stays 1 unless a weightScaleCommPort argument gave one.
            if (WeightScaleCommPort != null) serialPort = Convert.ToInt16(WeightScaleCommPort);
            string settings = WeightScaleBaudRate + "," + WeightScaleParityBit + "," + WeightScaleDataBits + "," + WeightScaleStopBits;
            axWTComm.Settings = settings;
            axWTComm.ScaleOpen(ref serialPort);
            // A ConnectStatus of 1 counts as connected, for example "Connected: COM1 9600,N,8,1".
            // Any other status shows only the port number.
            if (axWTComm.ConnectStatus == 1) labelStatus.Text = "Connected: COM" + serialPort + " " + settings;
            else labelStatus.Text = "Not connected: COM" + serialPort;
        }

        /// <summary>
        /// Any unit other than ounces, kilograms or grams is labelled "lbs".
        /// </summary>
        private static string UnitName(cWeightConvertTo pUnit)
        {
            switch (pUnit)
            {
                case cWeightConvertTo.Ounces:
                    return "oz";
                case cWeightConvertTo.Kilograms:
                    return "kg";
                case cWeightConvertTo.Grams:
                    return "g";
                default:
                    return "lbs";
            }
        }

        private void xWeightScalePrompt_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Calls ScaleOpen again with port 0 as the form closes.
            short _port = 0;
            axWTComm.ScaleOpen(ref _port);
        }

        private void buttonZero_Click(object sender, EventArgs e)
        {
            // Zeroing is sent only while ConnectStatus is 1; otherwise the click does nothing.
            if (axWTComm.ConnectStatus == 1)
            {
                axWTComm.ZeroScale();
            }
        }

        /// <summary>
        /// Check if OCX DLL library is registered inside system registry. Please install OCX properly if failed.
        /// </summary>
        public static bool CheckDllRegistered()
        {
            // The 64-bit uninstall list is checked first. Wow6432Node holds the entries of 32-bit
            // programs on 64-bit Windows, so it is searched only when the first list has no match.
            bool isHasToolLib = CheckDllRegistered(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall");
            if (!isHasToolLib)
            {
                isHasToolLib = CheckDllRegistered(@"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall");
            }

            return isHasToolLib;
        }

        /// <summary>
        /// Check if OCX DLL library is registered inside system registry. Please install OCX properly if failed.
        /// </summary>
        public static bool CheckDllRegistered(string registry_key)
        {
            bool isHasToolLib = false;
            RegistryKey root = Registry.LocalMachine.OpenSubKey(registry_key);
            // A missing key means nothing to search and counts as not installed.
            if (root == null) return isHasToolLib;
            using (root)
            {
                foreach (string item in root.GetSubKeyNames())
                {
                    RegistryKey subkey = root.OpenSubKey(item);
                    using (subkey)
                    {
                        // Convert.ToString turns a missing DisplayName into an empty string, so
                        // such entries never match. Contains is case-sensitive, and the loop stops
                        // at the first match.
                        var displayName = Convert.ToString(subkey.GetValue("DisplayName"));
                        if (displayName.Contains("WTComm"))
                        {
                            isHasToolLib = true;
                            break;
                        }
                    }
                }
            }

            return isHasToolLib;
        }

        private void SetButtonEnabled(bool status)
        {
            buttonDone.Enabled = status;
            buttonCancel.Enabled = status;
            buttonZero.Enabled = status;

            // Refresh repaints immediately, so the disabled buttons show before Close runs on the
            // same thread.
            Refresh();
        }
    }
}
