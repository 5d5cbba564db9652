/*
 * Drives Form1 through its public surface, as a user would. Each test writes scale readings to a
 * COM file in the working directory and adds or leaves out the driver's uninstall entry. It then
 * builds the form from "name:value" arguments and pumps the message loop until labels and the
 * weight box show the expected text. Console.Out is redirected to a buffer so Done and Cancel
 * output can be compared, and Dispose undoes the console, form, file and registry changes so no
 * test leaves state for the next. Unit conversion is also checked through Form1's static methods,
 * whose unit choices the constructor's arguments set too.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using AxWTComm_OCX;
using Microsoft.Win32;
using WTCommTest;
using Xunit;

// Each test runs Form1 as Program.Main makes it, with the scale's stand-in reading a COM file of its own
// and with its own entries in Mono's registry (MONO_REGISTRY_PATH points it at a temporary folder).
public class Form1Tests : IDisposable
{
    private const string UninstallList = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
    private const string Wow6432List = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
    /// <summary>
    /// Kept so Dispose can put back the process-wide console after the test swaps it.
    /// </summary>
    private readonly TextWriter console = Console.Out;
    private readonly StringWriter output = new StringWriter();
    private Form1 form;
    private string comFile;

    public Form1Tests()
    {
        // Redirected before any form exists, so everything Done or Cancel prints lands in output.
        Console.SetOut(output);
        // Both uninstall lists exist on Windows, each with entries of other programs.
        Entry(UninstallList, "OtherProgram", "Other Program");
        Entry(Wow6432List, "OtherProgram", "Other Program");
    }

    public void Dispose()
    {
        Console.SetOut(console);
        if (form != null) form.Dispose();
        if (comFile != null) File.Delete(comFile);
        foreach (string list in new[] { UninstallList, Wow6432List })
        {
            // The false argument stops an exception when the key is already gone, which happens
            // after the test that deletes the whole Wow6432 list or in tests that never add
            // WTCommOcx.
            Registry.LocalMachine.DeleteSubKeyTree(list + @"\OtherProgram", false);
            Registry.LocalMachine.DeleteSubKeyTree(list + @"\WTCommOcx", false);
        }
    }

    private static void Entry(string list, string name, string displayName)
    {
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(list + @"\" + name))
        {
            key.SetValue("DisplayName", displayName);
        }
    }

    private void Scale(int port, string readings)
    {
        comFile = "COM" + port;
        // Each test uses its own port number, so no test reads another's lines.
        File.WriteAllText(comFile, readings);
    }

    private void Open(params string[] args)
    {
        form = new Form1(args);
        form.Show();
        // Lets the form's load-time handlers run before the test inspects any control.
        Application.DoEvents();
    }

    private T Find<T>(string name) where T : Control
    {
        // Searches nested controls too; indexing [0] throws if no control has that name.
        return (T)form.Controls.Find(name, true)[0];
    }

    private static void Until(Func<bool> done)
    {
        Stopwatch watch = Stopwatch.StartNew();
        // Readings reach the form through a reader thread and BeginInvoke, so the loop must pump
        // messages; it gives up after 5000 ms.
        while (!done() && watch.ElapsedMilliseconds < 5000)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        // Checked once more so a timeout fails the test instead of passing silently.
        Assert.True(done());
    }

    [Fact]
    public void ArgumentsSetTitleAndUnits()
    {
        // The form is never shown; the asserts show that the title argument does not replace
        // programName as the caption.
        form = new Form1(new[] { "programName:Packing", "unitRaw:Grams", "unitConvert:Kilograms", "title:Other" });

        Assert.Equal("Packing", form.Text);
        Assert.Equal(1.5m, Form1.ConvertUnit(1500));
    }

    [Fact]
    public void ConvertUnitRoundsOnlyOuncesAndTakesPoundsForUnknownNames()
    {
        Form1.FindRawUnit("Ounces");
        Form1.FindConvertUnit("Pounds");
        // 35 oz / 16 = 2.1875 lb, which comes back rounded to 2.19.
        Assert.Equal(2.19m, Form1.ConvertUnit(35));

        Form1.FindRawUnit("Pounds");
        Form1.FindConvertUnit("Kilograms");
        // 2 lb × 0.453592 = 0.907184 kg, returned unrounded.
        Assert.Equal(0.907184m, Form1.ConvertUnit(2));

        // The lowercase name matches no unit, so Pounds is used and 2 lb stays 2.
        Form1.FindConvertUnit("kilograms");
        Assert.Equal(2m, Form1.ConvertUnit(2));
    }

    [Fact]
    public void ReadingShowsConvertedWeightAndZeroMarker()
    {
        Entry(UninstallList, "WTCommOcx", "WTComm OCX 2.0");
        Scale(41, "1500\n");
        Open("weightScaleCommPort:41", "unitRaw:Grams", "unitConvert:Kilograms");

        Assert.Equal("Connected: COM41 9600,N,8,1", Find<Label>("labelStatus").Text);
        Assert.Equal("kg", Find<Label>("labelUnit").Text);
        Assert.Equal("g", Find<Label>("labelRawUnit").Text);
        Until(() => Find<Label>("labelRawWeight").Text == "1500");
        Assert.Equal("1.5", Find<TextBox>("txtWeight").Text);
        Assert.False(Find<Label>("lblZero").Visible);

        // The reader picks up lines appended later; a 0 reading sets AtZero and shows the marker.
        File.AppendAllText(comFile, "0\n");
        Until(() => Find<Label>("lblZero").Visible);
        Assert.Equal("0", Find<TextBox>("txtWeight").Text);
    }

    [Fact]
    public void ZeroZeroesTheReadingOnlyWhileConnected()
    {
        Entry(UninstallList, "WTCommOcx", "WTComm OCX");
        Scale(42, "40\n");
        Open("weightScaleCommPort:42", "unitRaw:Ounces", "unitConvert:Pounds");
        // 40 oz / 16 = 2.5 lb.
        Until(() => Find<TextBox>("txtWeight").Text == "2.5");

        // Zeroing takes the current raw 40 as the zero, so the shown weight becomes 0.
        Find<Button>("buttonZero").PerformClick();
        Assert.Equal("0", Find<TextBox>("txtWeight").Text);
        Assert.True(Find<Label>("lblZero").Visible);
        form.Dispose();

        // No COM43 file exists, so the scale never opens and Zero leaves the placeholder text.
        Open("weightScaleCommPort:43", "unitRaw:Ounces", "unitConvert:Pounds");
        Assert.Equal("Not connected: COM43", Find<Label>("labelStatus").Text);
        Find<Button>("buttonZero").PerformClick();
        Application.DoEvents();
        Assert.Equal("x.xx", Find<TextBox>("txtWeight").Text);
    }

    [Fact]
    public void ScaleStaysClosedWhenTheDriverIsNotInstalled()
    {
        // The COM file exists, but without a WTCommOcx entry the form must not open it.
        Scale(44, "40\n");
        Open("weightScaleCommPort:44");

        Assert.Contains("not installed", Find<Label>("labelStatus").Text);
        Assert.Equal(0, Find<AxWTComm>("axWTComm").ConnectStatus);
    }

    [Fact]
    public void CheckDllRegisteredLooksInBothUninstallLists()
    {
        Assert.False(Form1.CheckDllRegistered());

        // With one list missing altogether, the check still returns false instead of failing.
        Registry.LocalMachine.DeleteSubKeyTree(Wow6432List);
        Assert.False(Form1.CheckDllRegistered());

        Entry(Wow6432List, "WTCommOcx", "WTComm OCX");
        Assert.True(Form1.CheckDllRegistered());
    }

    [Fact]
    public void ClosingReleasesTheScale()
    {
        Entry(UninstallList, "WTCommOcx", "WTComm OCX");
        Scale(45, "40\n");
        Open("weightScaleCommPort:45");
        AxWTComm scale = Find<AxWTComm>("axWTComm");
        Assert.Equal(1, scale.ConnectStatus);

        form.Close();
        // The scale reports closed as soon as Close returns.
        Assert.Equal(0, scale.ConnectStatus);
    }

    [Fact]
    public void DonePrintsTheWeightForTheCallerAndCloses()
    {
        Entry(UninstallList, "WTCommOcx", "WTComm OCX");
        Scale(46, "40\n");
        Open("weightScaleCommPort:46", "unitRaw:Ounces", "unitConvert:Pounds");
        Until(() => Find<TextBox>("txtWeight").Text == "2.5");

        Find<Button>("buttonDone").PerformClick();
        // Carriage returns are stripped so the comparison holds on any line-ending convention.
        Assert.Equal("isContinue:true\nWeight:2.5\nCache Follows\n", output.ToString().Replace("\r", ""));
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void CancelPrintsTheWeightBoxTextEvenWhenItIsNoNumber()
    {
        // Neither a COM47 file nor a driver entry exists, so the box keeps "x.xx".
        Open("weightScaleCommPort:47");

        Find<Button>("buttonCancel").PerformClick();
        Assert.Equal("isContinue:false\nWeight:x.xx\nCache Follows\n", output.ToString().Replace("\r", ""));
        Assert.True(form.IsDisposed);
    }
}
