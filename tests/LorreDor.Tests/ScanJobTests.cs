/*
 * Runs the wedge end to end: a socat pseudo-terminal pair plays the serial scanner. The settings
 * point the form at one end with auto start, the test writes scan bytes to the other end, and the
 * test captures what the form types through Console.Out. TypedFromScan holds that setup. The tests
 * check GS1 and HIBC templates, conditional and pause markers, scans split across writes, codes of
 * no supported standard, and a port that cannot be opened.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LorreDor.Tests
{
    /// <summary>
    /// A pair of pseudo-terminals from socat stands for the scanner: the wedge opens one end and
    /// the test writes scans to the other.
    /// </summary>
    sealed class Scanner : IDisposable
    {
        /// <summary>
        /// A fresh random folder under the temp path holds both links, so separate runs never share
        /// a link name.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Process socat;

        public Scanner()
        {
            Directory.CreateDirectory(folder);
            // raw and echo=0 keep the terminals from changing or echoing the bytes, and each link
            // names one end of the pair.
            socat = Process.Start("socat", $"pty,raw,echo=0,link={folder}/scanner pty,raw,echo=0,link={folder}/wedge");
            // Process.Start returns before socat has made the links, so the constructor waits
            // until both exist before the wedge may open Port.
            Assert.True(Ui.WaitFor(() => File.Exists(ScannerEnd) && File.Exists(Port)));
        }

        private string ScannerEnd => Path.Combine(folder, "scanner");

        public string Port => Path.Combine(folder, "wedge");

        public void Scan(string code)
        {
            // Each call opens and closes the scanner end, writing its bytes in one write.
            using (var stream = new FileStream(ScannerEnd, FileMode.Open, FileAccess.Write))
            {
                byte[] bytes = Encoding.ASCII.GetBytes(code);
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        public void Dispose()
        {
            socat.Kill();
            // The test waits for socat to exit before the folder and its links are deleted.
            socat.WaitForExit();
            Directory.Delete(folder, true);
        }
    }

    public class ScanJobTests
    {
        /// <summary>
        /// Starts the wedge on the scanner's port with the template, sends one scan, in the parts
        /// given, and returns what was typed, with the form for a look at its status.
        /// </summary>
        private static string TypedFromScan(string template, Settings.LKWSettingsClass.SendType sendType, Action<MainForm> inspect, params string[] scan)
        {
            string typed = null;
            Ui.Run(() =>
            {
                using (var scanner = new Scanner())
                {
                    Ui.SaveSettings(settings =>
                    {
                        settings.COMPortInputEnabled = true;
                        settings.COMPort = scanner.Port;
                        settings.AutoStart = true;
                        settings.OutputFormattingString = template;
                        settings.KeyboardEmulationType = sendType;
                    });
                    // In these tests the form types to the console; the old writer is kept so it
                    // can be restored.
                    TextWriter console = Console.Out;
                    var output = new StringWriter();
                    // The wrapper serialises the form's writes with the test's ToString reads.
                    Console.SetOut(TextWriter.Synchronized(output));
                    try
                    {
                        using (var form = new MainForm())
                        {
                            for (int part = 0; part < scan.Length; part++)
                            {
                                // A 300 ms gap between parts makes them reach the port separately.
                                if (part > 0)
                                    Thread.Sleep(300);
                                scanner.Scan(scan[part]);
                            }
                            // The templates end with \n, so a trailing newline marks the whole
                            // scan as typed.
                            Assert.True(Ui.WaitFor(() => output.ToString().EndsWith("\n")));
                            typed = output.ToString();
                            inspect?.Invoke(form);
                        }
                    }
                    finally
                    {
                        // The writer is restored in finally, so a failing test leaves the console
                        // as it was.
                        Console.SetOut(console);
                    }
                }
            });
            return typed;
        }

        [Theory]
        [InlineData(Settings.LKWSettingsClass.SendType.SendKey, "GTIN:7611711502696 LOT:0049185 EXP:231200 (1+1)\r\n")]
        [InlineData(Settings.LKWSettingsClass.SendType.SimInput, "GTIN:7611711502696 LOT:0049185 EXP:231200 (1+1)\n")]
        public void GS1ScanIsTypedAsTheTemplateSays(Settings.LKWSettingsClass.SendType sendType, string expected)
        {
            var clock = Stopwatch.StartNew();

            // The scan holds 01 07611711502696, then 10 0049185 ended by GS, then 17 231200. LOT
            // exists, so " LOT:" is typed; SN does not, so its block is dropped; $PAUSE[500] waits
            // half a second. SendKey types the template's \n as \r\n, and SimInput types it as \n.
            string typed = TypedFromScan("GTIN:$GS1{01}$IFEXISTS[ LOT:$GS1{10}]$IFEXISTS[ SN:$GS1{21}]$PAUSE[500] EXP:$GS1{17} (1+1)\n",
                sendType, null, "0107611711502696100049185\u001D17231200\r\n");

            Assert.Equal(expected, typed);
            // The pause makes the whole run take at least 500 ms.
            Assert.True(clock.ElapsedMilliseconds >= 500);
        }

        [Fact]
        public void HibcScanFillsHibcKeys()
        {
            // A HIBC scan fills no GS1 values, so $GS1{01} stays as literal text, and with no
            // expiration date the $IFEXISTS block is dropped.
            string typed = TypedFromScan("$HIBC{LIC}|$HIBC{PCN}|$HIBC{LOT}|$HIBC{SERIAL}|$HIBC{PROD_DATE}|$HIBC{QUANTITY}$IFEXISTS[|$HIBC{EXPIRATION_DATE}]|$GS1{01}\n",
                Settings.LKWSettingsClass.SendType.SendKey, null, "+J015201361071/$LOTSTEVKA/S6285470266/16D20210202/Q06Q\r\n");

            Assert.Equal("J015|20136107|LOTSTEVKA|6285470266|20210202|06|$GS1{01}\r\n", typed);
        }

        [Fact]
        public void ScanArrivingInPartsIsTypedOnce()
        {
            // The scan is written in two parts 300 ms apart, and the output must hold one typed
            // template, not one for each part.
            string typed = TypedFromScan("GTIN:$GS1{01} EXP:$GS1{17}\n", Settings.LKWSettingsClass.SendType.SendKey, null,
                "0107611711502696", "17231200\r\n");

            Assert.Equal("GTIN:7611711502696 EXP:231200\r\n", typed);
        }

        [Theory]
        [InlineData("NEKAKODA\r\n", "Prebrana koda ne ustreza nobenemu podprtemu standardu.")]
        [InlineData("+A99912345/$$X1Z\r\n", "Izgleda hot standard HIBC vendar ima napako: InvalidDate")]
        public void CodeOfNeitherStandardIsTypedRawWithMessage(string scan, string message)
        {
            string shown = null;
            // The check runs while the form is still open and waits until the output box shows the
            // message.
            string typed = TypedFromScan("$GS1{01}\n", Settings.LKWSettingsClass.SendType.SendKey,
                form => Assert.True(Ui.WaitFor(() => (shown = Ui.Field<TextBox>(form, "seOutput").Text).Contains(message))), scan);

            // A code that fits neither standard is typed exactly as scanned, line ending included.
            Assert.Equal(scan, typed);
            Assert.Contains(message, shown);
        }

        [Fact]
        public void PortThatCannotBeOpenedIsReported()
        {
            Ui.Run(() =>
            {
                Ui.SaveSettings(settings =>
                {
                    settings.COMPortInputEnabled = true;
                    // No Scanner is made here, so this port does not exist.
                    settings.COMPort = "/dev/ni-tega-porta";
                    settings.AutoStart = true;
                });
                using (var form = new MainForm())
                {
                    // The failure appears in both the output box and the status bar.
                    Assert.Contains("Napaka pri priklopu na COM port /dev/ni-tega-porta", Ui.Field<TextBox>(form, "seOutput").Text);
                    Assert.Equal("Wedge status: Napaka", Ui.Field<ToolStripStatusLabel>(form, "toolStripStatusLabel").Text);
                }
            });
        }
    }
}
