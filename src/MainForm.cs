using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using WindowsInput;

namespace LorreDor {
    public partial class MainForm : Form {
        private bool settingsChanged;
        /// <summary>
        /// While true, the template and delay handlers do not mark settings as changed during
        /// loading.
        /// </summary>
        public bool initialFill { get; private set; } // Used to track if we are in initial fill cycle, to prevent asking user to shrani nastavitve
        public Settings appSettings = new Settings();
        private readonly SynchronizationContext _context; // Used to run inside bacgkround threads
        public string fakeInput { get; private set; } = ""; // Used to simulate input for debugging purposes
        private string receivedInput = ""; // Port bytes of a scan not yet ended by a line break
        private InputSimulator sim = new InputSimulator(); // InputSimulator class instance
        private IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShell();

        public MainForm() {
            InitializeComponent();
            // Captured before the port opens, so the serial event thread can post UI updates
            // through it.
            _context = SynchronizationContext.Current;
            
            appSettings = appSettings.LoadSettings();
            FillSettings();
            seOutputSettings.Styler = new EasyScintilla.Stylers.CSharpStyler();
            
            cbAutoStart.Checked = appSettings.LKWSettings.AutoStart;

            if (appSettings.LKWSettings.AutoStart)
            {
                StartInputCommunication();
            }
        }

        /* Checks if we have checked / unchecked serialport input checkbox
         * Enables / disables port and baud rate selection
         * Initializes available COM ports in combobox
         */
        private void cbUseSerialInput_CheckedChanged(object sender, EventArgs e) {
            // Comparing first keeps FillSettings' programmatic assignment from counting as a user
            // change.
            if (appSettings.LKWSettings.COMPortInputEnabled != cbUseSerialInput.Checked) {
                appSettings.LKWSettings.COMPortInputEnabled = cbUseSerialInput.Checked;
                settingsChanged = true;
            }
            if (cbUseSerialInput.Checked) {
                var ports = SerialPort.GetPortNames();
                cbSerialPort.DataSource = ports;
                cbSerialPort.Enabled = true;
                // The port shown first is taken as chosen, unless the settings are being filled.
                if (!initialFill && cbSerialPort.SelectedItem != null)
                    comboBoxSerialPort_SelectionChangeCommitted(sender, e);

                cbCOMBaudRates.DataSource = CommonFunctions.SupportedBaudRates;
                cbCOMBaudRates.Enabled = true;
                cbCOMBaudRates.SelectedIndex = cbCOMBaudRates.FindStringExact(appSettings.LKWSettings.COMPortBaudRate.ToString());
            } else {
                cbSerialPort.Enabled = false;
                cbCOMBaudRates.Enabled = false;
            }
        }

        /* Starts process of communication when tab control tab changes
         */
        private void LKWTabControl_SelectedIndexChanged(object sender, EventArgs e) {
            // Entering the settings tab closes the port. Leaving it restarts the port with the
            // in-memory settings, whether or not the user chose to save.
            if (LKWTabControl.SelectedTab == tabSettings) {
                StopInputCommunication();
            } else {
                if (settingsChanged) { // if settings changed ask user to save settings
                    DialogResult result = MessageBox.Show("Nastavitve so bile spremenjene." + Environment.NewLine + "Shranim spremembe?", "Nastavitve", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        SaveSettings();
                    }
                }
                StartInputCommunication();
            }
        }

        /* Starts input communication from selected communication interface (e.g. RS232)
         */
        private void StartInputCommunication() {
            seOutput.Text = $@"Poizkus vklopa ob: {DateTime.Now}{Environment.NewLine}";
            bool greska = false; // ce bo prislo do izjeme pri priklopu na port se bo na dopisalo v napako

            // With no port configured, nothing is opened and the attempt still reports success.
            if (appSettings.LKWSettings.COMPortInputEnabled && appSettings.LKWSettings.COMPort != "") { // check settings if needed to open port
                // SerialPort rejects a PortName change while it is open, so it is closed first.
                if (serialPortCom.IsOpen) {
                    serialPortCom.Close();
                }
                try {
                    serialPortCom.PortName = appSettings.LKWSettings.COMPort;
                    serialPortCom.BaudRate = appSettings.LKWSettings.COMPortBaudRate;
                    serialPortCom.Open();
                } catch (Exception exNapakaCom) {
                    seOutput.Text += "Napaka pri priklopu na COM port "+ appSettings.LKWSettings.COMPort + " " + Environment.NewLine+  "Napaka:"+ exNapakaCom.Message;
                    greska = true;
                }
            }
            if (greska) {
                toolStripStatusLabel.Text = "Wedge status: Napaka";
                
            } else {
                // On success the attempt line is cleared. On failure it stays, with the error text
                // appended.
                seOutput.Clear();
                seOutput.Text = "Čakam podatke na izbranem vhodu...";
                toolStripStatusLabel.Text = $"Wedge status: VKLOPLJEN ob {DateTime.Now}";
            }
        }

        /* Any open serial communication input is stopped, also serial port input communication
         */
        private void StopInputCommunication() {
            // COM port listener
            if (appSettings.LKWSettings.COMPortInputEnabled && appSettings.LKWSettings.COMPort != "") {
                if (serialPortCom.IsOpen) {
                    serialPortCom.Close();
                }
            }
            toolStripStatusLabel.Text = "Wedge status: izklopljen";
        }

        /* Fills all settings appSettings object to specified controls and settings object
         */
        private void FillSettings() {
            initialFill = true; // disable shrani nastavitve metodo
            
            cbUseSerialInput.Checked = appSettings.LKWSettings.COMPortInputEnabled;
            if (cbUseSerialInput.Checked)
            {
                var ports = SerialPort.GetPortNames();
                cbSerialPort.DataSource = ports;
                cbSerialPort.Enabled = true;
                // FindStringExact returns -1 when the saved port is not present, leaving nothing
                // selected.
                cbSerialPort.SelectedIndex = cbSerialPort.FindStringExact(appSettings.LKWSettings.COMPort);
                cbCOMBaudRates.DataSource = CommonFunctions.SupportedBaudRates;
                cbCOMBaudRates.Enabled = true;
                cbCOMBaudRates.SelectedIndex = cbCOMBaudRates.FindStringExact(appSettings.LKWSettings.COMPortBaudRate.ToString());
            } else {
                cbSerialPort.Enabled = false;
                cbCOMBaudRates.Enabled = false;
            }

            // The typing loop sends Enter only for '\r', so lone '\n' line breaks are widened to
            // CRLF before editing; CRLF breaks stay as they are.
            appSettings.LKWSettings.OutputFormattingString = appSettings.LKWSettings.OutputFormattingString.Replace("\r\n", "\n").Replace("\n", "\r\n");
            seOutputSettings.Text = appSettings.LKWSettings.OutputFormattingString;
            cbAutoStart.Checked = appSettings.LKWSettings.AutoStart;

            // NumericUpDown throws if the saved delay lies outside its Minimum–Maximum range.
            numericDelay.Value = appSettings.LKWSettings.DelayBetweenSendkey;

            if (appSettings.LKWSettings.KeyboardEmulationType == Settings.LKWSettingsClass.SendType.SendKey) {
                rbUseSendKey.Checked = true; 
            }
            else
            {
                rbUseInputSim.Checked = true;
            }
            
            initialFill = false; // enable shrani nastavitve metodo
        }

        /* Menu item save application settings
         */
        private void menuItemSave_Click(object sender, EventArgs e) {
            SaveSettings();
        }

        /* Save application settings
         */
        private void SaveSettings() {
            appSettings.SaveSettings();
            settingsChanged = false; // after saving we have no settings chagned anymore
        }

        /* Saves settings after SelectedItem changed
         */
        private void comboBoxSerialPort_SelectionChangeCommitted(object sender, EventArgs e) {
            if (appSettings.LKWSettings.COMPort != cbSerialPort.SelectedItem.ToString()) {
                appSettings.LKWSettings.COMPort = cbSerialPort.SelectedItem.ToString();
                settingsChanged = true;
            }
        }

        /* Saves settings after SelectedItem changed
         */
        private void cbCOMBaudRates_SelectionChangeCommitted(object sender, EventArgs e) {
            if (appSettings.LKWSettings.COMPortBaudRate.ToString() != cbCOMBaudRates.SelectedItem.ToString()) {
                appSettings.LKWSettings.COMPortBaudRate = Convert.ToInt32(cbCOMBaudRates.SelectedItem.ToString());
                settingsChanged = true;
            }
        }

        /* Minimises window to tray
         */
        private void menuItemMinimise_Click(object sender, EventArgs e) {
            MinimiseToTray();
        }

        private void MinimiseToTray() {
            CheckIfSettingsChanged();
            WindowState = FormWindowState.Minimized;
        }

        //Ask to save settings if any settings where changed
        private void CheckIfSettingsChanged() {
            if (settingsChanged) {
                DialogResult result = MessageBox.Show("Nastavitve so bile spremenjene." + Environment.NewLine + "Shranim spremembe?", "Nastavitve", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes) {
                    SaveSettings();
                }
            }
        }

        /* On application resize (minimise) hides to tray the form and show minimisebox
         */
        private void MainForm_Resize(object sender, EventArgs e) {
            if (WindowState == FormWindowState.Minimized) {
                Hide();
                notifyIconMinimise.Visible = true;
                notifyIconMinimise.ShowBalloonTip(1000);
            }
        }

        /* Form showing on doubble click on minimised form
         */
        private void notifyIconMinimise_MouseDoubleClick(object sender, MouseEventArgs e) {
            // The state is restored before Show, or the resize that Show raises while still
            // minimised hides the form again.
            WindowState = FormWindowState.Normal;
            Show();
            notifyIconMinimise.Visible = false;
        }

        /* Menu item exit application
         */
        private void menuItemExit_Click(object sender, EventArgs e) {
            DialogResult result = MessageBox.Show("Ali ste prepričani da želite zapustiti aplikacijo?", "Izhod", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes) {
                Application.Exit();
            }
        }

        /* Closing with X button hides app to tray; otherwise stops communication and closes app
         */
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            // Only a user close is turned into minimise-to-tray. Application.Exit closes with a
            // different reason and reaches the shutdown branch.
            if (e.CloseReason == CloseReason.UserClosing) {
                e.Cancel = true;
                MinimiseToTray();

            } else {
                StopInputCommunication();
                CheckIfSettingsChanged();
                notifyIconMinimise.Visible = false;
            }
        }

        /* Inserts selected mnemonic from GS1 AI dialog box to output format setting editor
         */
        private void btnGS1AI_Click(object sender, EventArgs e) {
            InsertMnemonic frm = new InsertMnemonic();
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK) {
                // The text is split at the caret and the mnemonic inserted. Assigning Text raises
                // TextChanged, which marks the settings changed.
                var currentText = seOutputSettings.Text.Substring(0, seOutputSettings.CurrentPosition);
                var forwardText = seOutputSettings.Text.Substring(seOutputSettings.CurrentPosition, seOutputSettings.TextLength - currentText.Length);
                seOutputSettings.Text = currentText + frm.SelectedMnemonic + forwardText;
            }
        }

        private void seOutputSettings_TextChanged(object sender, EventArgs e) {
            // Ignored while loading or when the text equals the stored template.
            if (!(initialFill || seOutputSettings.Text.Equals(appSettings.LKWSettings.OutputFormattingString))) {
                appSettings.LKWSettings.OutputFormattingString = seOutputSettings.Text;
                settingsChanged = true;
            }
        }

        /* Starts communication with devices like serial port
         */
        private void btnStart_Click(object sender, EventArgs e) {
            StopInputCommunication();
            StartInputCommunication();
        }

        /* Event that is fired when COM port data is received 
		 *  or when button debug is clicked, but fakeInput string is non empty
         */
        private void serialPortCom_DataReceived(object sender, SerialDataReceivedEventArgs e) {
            // A non-empty fakeInput takes the place of the port read, so the debug buttons can
            // drive this handler with null arguments; it is reset below so the next real event
            // reads the port again.
            // A scan's bytes may arrive over several events; they are gathered until the
            // scanner's closing line break, and line breaks left before a scan are dropped.
            if (fakeInput == "") {
                receivedInput = (receivedInput + serialPortCom.ReadExisting()).TrimStart('\r', '\n');
                if (!receivedInput.EndsWith("\r") && !receivedInput.EndsWith("\n"))
                    return;
            }
            string input = fakeInput == "" ? receivedInput : fakeInput;
            receivedInput = "";

            // The untrimmed text is kept so that, when neither standard matches, the scan is typed
            // exactly as received, including any trailing CR/LF.
            string originalInput = input;

            input = input.Trim();
            fakeInput = "";
            string printString = appSettings.LKWSettings.OutputFormattingString;
            MatchCollection pausesInString = GetPauses(printString);
            
            string value = ParseInputString(input);
            // An empty result means the code was neither GS1 nor valid HIBC; the raw input is
            // typed instead of the template.
            if (value == "")
                value = originalInput;
            try
            {
                int delayMs = appSettings.LKWSettings.DelayBetweenSendkey;
                int indexNextPause = -1;
                int indexPausesInString = 0;
                
                if (pausesInString.Count > 0)
                {
                    // Pause tokens are searched for in the filled output, not in the template, in
                    // the order they appear in the template. An index of -1 never equals i, so if
                    // a token is missing, no further pauses are honoured.
                    indexNextPause = value.IndexOf(pausesInString[indexPausesInString].Value);
                }
                

                for (int i = 0; i < value.Length; i++)
                {
                    if(i==indexNextPause)
                    {
                        Debug.WriteLine("Pavza");
                        // The wait blocks whichever thread raised the event, which is the UI
                        // thread when a debug button called the handler.
                        Thread.Sleep(getPauseLength(pausesInString[indexPausesInString].Value));
                        // Jumps i to the last character of the token so the loop's i++ lands just
                        // past it. Example: a 12-character "$PAUSE[1000]" at index 4 gives i = 15,
                        // and typing resumes at 16.
                        i = indexNextPause + pausesInString[indexPausesInString].Value.Length - 1;
                        indexPausesInString++;
                        if (pausesInString.Count > indexPausesInString)
                        {
                            // The search starts at the end of the previous token, so a repeated
                            // identical token is matched at its next occurrence rather than the
                            // first one again.
                            indexNextPause = value.IndexOf(pausesInString[indexPausesInString].Value,i);
                        }

                    }
                    else
                    {
                        if (appSettings.LKWSettings.KeyboardEmulationType == Settings.LKWSettingsClass.SendType.SimInput)
                        {
                            // Template line breaks are CRLF (see FillSettings). '\r' becomes a
                            // single Enter and '\n' is dropped, so each line break gives exactly
                            // one Enter.
                            switch (value[i])
                            {
                                case '\n':
                                    break;
                                case '\r':
                                    sim.Keyboard.KeyPress(WindowsInput.Native.VirtualKeyCode.RETURN);
                                    break;
                                default:
                                    sim.Keyboard.TextEntry(value[i].ToString());
                                    break;
                            }
                        }
                        else
                        {
                            string key = value[i].ToString();
                            // These characters have special meaning to SendKeys; braces make them
                            // type literally. Example: "+" is sent as "{+}".
                            if ("+^%~(){}[]".Contains(key))
                                key = "{" + key + "}";
                            shell.SendKeys(key);
                        }
                        // The delay follows every typed character but not a pause token, so a
                        // pause replaces the per-character delay.
                        Thread.Sleep(delayMs);
                    }
                }

            }
            catch (Exception exNapaka)
            {
                // For port events this handler runs off the UI thread, so the error text is posted
                // to the captured UI context.
                _context.Post(status => { seOutput.Text += Environment.NewLine + "Napaka pri posredovanju:" + exNapaka.Message; }, null);
            }
        }

        /* Zamenja pavzo z int in jo poslje v sleep
         */
        private int getPauseLength(string value)
        {
            // "$PAUSE[1000]" gives 1000. A non-numeric body gives 0, so there is no wait, but the
            // token is still skipped.
            string justNumberValue = value.Replace("$PAUSE[", "").Replace("]", "");
            int pauseLength = 0;

            if (Int32.TryParse(justNumberValue, out pauseLength))
            {
                return pauseLength;
            }
            return 0;
        }

        /* Matches pauses in string and returns them in MatchCollection object
         */
        private static MatchCollection GetPauses(string input)
        {
            // The non-greedy match ends at the first ']', so the pause body cannot contain ']'.
            Regex pausesRegEx = new Regex(@"\$PAUSE\[(.*?)\]");
            return pausesRegEx.Matches(input);

        }

        /* Parses input string and fills it into output formatting string
        */
        private string ParseInputString(string input)
        { 
            GS1Parser gs1Parser = new GS1Parser();

            HibcBarcode hibc = null;
            HibcBarcode.ResultCode hibcResult = HibcBarcode.ResultCode.BarcodeNotHibc;
            GS1 gs1 = gs1Parser.parse(input);
            string printString = appSettings.LKWSettings.OutputFormattingString;   
            // GS1 is tried first. HIBC is parsed only when the input is not GS1, so hibc stays
            // null otherwise.
            if (!gs1.isGS1())
            {
                hibc = new HibcBarcode(input);
                hibcResult = hibc.parse();
            }

            // Only one placeholder family is filled per scan. Placeholders of the other family
            // stay in the output as literal text.
            Regex placeholderRegex = null;
            if (gs1.isGS1())
                placeholderRegex = new Regex(@"\$GS1\{\w+\}");
            else if(hibcResult == HibcBarcode.ResultCode.Success)
                placeholderRegex = new Regex(@"\$HIBC\{\w+\}");

            /* Regex pattern for matching parameter from formatting string
             */
            Regex parameterRegex = new Regex(@"\{\w+\}");

            {
                // Singleline lets a conditional block span lines. The block ends at the first ']',
                // so a $PAUSE[..] inside one cuts it short.
                Regex ifRegex = new Regex(@"\$IFEXISTS\[(.*?)\]", RegexOptions.Singleline);
                if (placeholderRegex != null)
                {

                    MatchCollection matches = placeholderRegex.Matches(printString);

                    MatchCollection ifMatches = ifRegex.Matches(printString);
                    //Matching if exists
                    for (int i = 0; i < matches.Count; i++)
                    {
                        // Takes the name between the braces. Example: "$GS1{name}" gives "name".
                        string parameter = parameterRegex.Matches(matches[i].Value)[0].ToString().Trim(new char[] { '{', '}' });
                        for (int j = 0; j < ifMatches.Count; j++)
                        {
                            // A block is kept or dropped only if it contains this placeholder.
                            // Kept blocks lose the "$IFEXISTS[" prefix and every ']' inside them.
                            if (ifMatches[j].ToString().Contains(matches[i].ToString()))
                            {
                                if (gs1.isGS1())
                                {
                                    if (gs1Parser.getValueFromGS1Class(parameter)=="")
                                    {
                                        printString = printString.Replace(ifMatches[j].ToString(), "");
                                    }
                                    else
                                        printString = printString.Replace(ifMatches[j].ToString(), ifMatches[j].ToString().Replace("$IFEXISTS[", "").Replace("]", ""));
                                }
                                if (hibcResult == HibcBarcode.ResultCode.Success)
                                {
                                    if (hibc.getValueFromHIBCClass(parameter) == "")
                                    {
                                        printString = printString.Replace(ifMatches[j].ToString(), "");
                                    }
                                    else
                                        printString = printString.Replace(ifMatches[j].ToString(), ifMatches[j].ToString().Replace("$IFEXISTS[", "").Replace("]", ""));
                                }

                            }
                        }


                        if (gs1.isGS1())
                            printString = printString.Replace(matches[i].ToString(), gs1Parser.getValueFromGS1Class(parameter));
                        else if(hibcResult == HibcBarcode.ResultCode.Success)
                            printString = printString.Replace(matches[i].ToString(), hibc.getValueFromHIBCClass(parameter));

                    }

                    // Blocks that held no placeholder of the recognised family are removed
                    // entirely.
                    ifMatches = ifRegex.Matches(printString);
                    for (int i = 0; i < ifMatches.Count; i++)
                    {
                        printString = printString.Replace(ifMatches[i].ToString(), "");
                    }
                    return printString;
                }
                else
                {
                    // A result other than BarcodeNotHibc means the input looked like HIBC but
                    // failed to parse. This is reported separately from an unrecognised code.
                    if (hibcResult != HibcBarcode.ResultCode.BarcodeNotHibc)
                    {
                        _context.Post(status => {
                            seOutput.Text += "\r\nIzgleda hot standard HIBC vendar ima napako: " + hibcResult.ToString();
                        }, null);
                    }
                    else
                        _context.Post(status => { seOutput.Text += "\r\nPrebrana koda ne ustreza nobenemu podprtemu standardu."; }, null);

                    
                    // The caller treats an empty string as "no match" and types the raw input.
                    return "";
                }
            }
        }

        private void cbAutoStart_CheckedChanged(object sender, EventArgs e)
        {
            if (cbAutoStart.Checked != appSettings.LKWSettings.AutoStart)
            {
                appSettings.LKWSettings.AutoStart = cbAutoStart.Checked;
                settingsChanged = true;
            }
        }

        private void numericDelay_ValueChanged(object sender, EventArgs e)
        {
            if (!initialFill)
            {
                appSettings.LKWSettings.DelayBetweenSendkey = Convert.ToInt32(numericDelay.Value);
                settingsChanged = true;
            }
        }

        private void btnTestGS1_Click(object sender, EventArgs e)
        {
            // Debug purposes
            seOutput.Text = "";
            seOutput.Focus();
            // Drives the receive handler directly; the button is hidden in the designer.
            fakeInput = "0107611711502696100049185\u001D17231200";
            serialPortCom_DataReceived(null, null);
        }
        private void btnTestHIBC_Click(object sender, EventArgs e)
        {
            // Debug purposes
            seOutput.Text = "";
            seOutput.Focus();
            fakeInput = "+J015201361071/$LOTSTEVKA/S6285470266/16D20210202/Q06Q";
            serialPortCom_DataReceived(null, null);
        }

        private void btnInsertIf_Click(object sender, EventArgs e)
        {
            var currentText = seOutputSettings.Text.Substring(0, seOutputSettings.CurrentPosition);
            var forwardText = seOutputSettings.Text.Substring(seOutputSettings.CurrentPosition, seOutputSettings.TextLength - currentText.Length);
            seOutputSettings.Text = currentText + "$IFEXISTS[]" + forwardText;
            
        }

        private void btnInsertPause_Click(object sender, EventArgs e)
        {
            var currentText = seOutputSettings.Text.Substring(0, seOutputSettings.CurrentPosition);
            var forwardText = seOutputSettings.Text.Substring(seOutputSettings.CurrentPosition, seOutputSettings.TextLength - currentText.Length);
            seOutputSettings.Text = currentText + "$PAUSE[1000]" + forwardText;
        }

        private void rbKeyboardEmulationType_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so it runs for the one unchecked and the one
            // checked. The result follows whichever is checked afterwards.
            if (rbUseInputSim.Checked)
                appSettings.LKWSettings.KeyboardEmulationType = Settings.LKWSettingsClass.SendType.SimInput;
            else
                appSettings.LKWSettings.KeyboardEmulationType = Settings.LKWSettingsClass.SendType.SendKey;
            if (!initialFill)
                settingsChanged = true;
        }
    }
}
