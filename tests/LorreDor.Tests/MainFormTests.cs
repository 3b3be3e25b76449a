/*
 * Drives MainForm through its private handlers and checks the template editor, the serial port
 * settings, saving, the tray icon and exit. Every test runs inside Ui.Run. Most tests start from
 * ShownMainForm, which first stores the two-character template "AB", so caret positions in the
 * tests count from a known text. Saved results are checked by loading a fresh Settings, so the
 * tests depend on the form writing to storage and not only to its in-memory settings.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LorreDor.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// The template is saved before the form is built so the form loads "AB"; DoEvents lets
        /// pending window messages be handled so the form has finished showing before the test
        /// acts.
        /// </summary>
        private static MainForm ShownMainForm()
        {
            Ui.SaveSettings(settings => settings.OutputFormattingString = "AB");
            var form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void ToolButtonsInsertAtTheCaret()
        {
            Ui.Run(() =>
            {
                using (MainForm form = ShownMainForm())
                {
                    var editor = Ui.Field<EasyScintilla.SimpleEditor>(form, "seOutputSettings");

                    // Caret 1 lies between A and B, so the If snippet lands there.
                    editor.CurrentPosition = 1;
                    Ui.Call(form, "btnInsertIf_Click", null, EventArgs.Empty);
                    Assert.Equal("A$IFEXISTS[]B", editor.Text);

                    // Position 11 is just inside the brackets of $IFEXISTS[] (A at 0, $ at 1, [ at
                    // 10), so the pause is nested in the condition.
                    editor.CurrentPosition = 11;
                    Ui.Call(form, "btnInsertPause_Click", null, EventArgs.Empty);
                    Assert.Equal("A$IFEXISTS[$PAUSE[1000]]B", editor.Text);

                    editor.CurrentPosition = 1;
                    // Double-clicking row 3 of the GS1 mnemonic grid in the dialog that opens is
                    // expected to pick AI 10, which is inserted as $GS1{10} at the caret.
                    Ui.OnNextDialog(dialog => Ui.Call(dialog, "dataGridMnemonicsGS1_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 3)));
                    Ui.Call(form, "btnGS1AI_Click", null, EventArgs.Empty);
                    Assert.Equal("A$GS1{10}$IFEXISTS[$PAUSE[1000]]B", editor.Text);
                    // Edits made through the buttons must also reach the form's settings.
                    Assert.Equal(editor.Text, form.appSettings.LKWSettings.OutputFormattingString);
                }
            });
        }

        [Fact]
        public void TemplateWithCrLfBreaksIsLoadedUnchanged()
        {
            Ui.Run(() =>
            {
                Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings"));
                // &#xD;&#xA; are XML character references, which an XML reader keeps as CR LF
                // instead of normalising them to a single LF as it would a literal line break.
                File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings", "LKWSettings.xml"),
                    "<Settings><LKWSettings><OutputFormattingString>A&#xD;&#xA;B</OutputFormattingString></LKWSettings></Settings>");
                // The form is never shown, so the editor must hold the template from construction
                // alone.
                using (var form = new MainForm())
                    Assert.Equal("A\r\nB", Ui.Field<EasyScintilla.SimpleEditor>(form, "seOutputSettings").Text);
            });
        }

        [Fact]
        public void TickingSerialInputTakesTheShownPortAndSpeed()
        {
            Ui.Run(() =>
            {
                // The Scanner makes a real pseudo-terminal, so at least one port exists for the
                // combo box to list.
                using (new Scanner())
                using (MainForm form = ShownMainForm())
                {
                    // Ticking the box should copy the port shown in the combo into the settings
                    // and leave the speed at 115200.
                    Ui.Field<CheckBox>(form, "cbUseSerialInput").Checked = true;

                    Assert.NotEqual("", form.appSettings.LKWSettings.COMPort);
                    Assert.Equal(Ui.Field<ComboBox>(form, "cbSerialPort").Text, form.appSettings.LKWSettings.COMPort);
                    Assert.Equal("115200", Ui.Field<ComboBox>(form, "cbCOMBaudRates").Text);
                }
            });
        }

        [Fact]
        public void SaveMenuWritesTheChangedTemplate()
        {
            Ui.Run(() =>
            {
                using (MainForm form = ShownMainForm())
                {
                    Ui.Field<EasyScintilla.SimpleEditor>(form, "seOutputSettings").Text = "$GS1{21}";

                    Ui.Call(form, "menuItemSave_Click", null, EventArgs.Empty);

                    // A fresh Settings reads from storage, which proves the menu wrote the
                    // template out.
                    Assert.Equal("$GS1{21}", new Settings().LoadSettings().LKWSettings.OutputFormattingString);
                }
            });
        }

        [Fact]
        public void MinimiseHidesToTrayAndDoubleClickRestores()
        {
            Ui.Run(() =>
            {
                using (MainForm form = ShownMainForm())
                {
                    var trayIcon = Ui.Field<NotifyIcon>(form, "notifyIconMinimise");

                    // This handler only changes WindowState; hiding to the tray is checked after
                    // Resize.
                    Ui.Call(form, "menuItemMinimise_Click", null, EventArgs.Empty);
                    Assert.Equal(FormWindowState.Minimized, form.WindowState);
                    // Mono raises no Resize for a minimised window without a window manager, so
                    // the test raises it as Windows would.
                    Ui.Call(form, "MainForm_Resize", form, EventArgs.Empty);
                    Assert.False(form.Visible);
                    Assert.True(trayIcon.Visible);

                    // The double-click handler is called with a null sender and null args, so it
                    // must work without them.
                    Ui.Call(form, "notifyIconMinimise_MouseDoubleClick", null, null);
                    Assert.True(form.Visible);
                    Assert.Equal(FormWindowState.Normal, form.WindowState);
                    Assert.False(trayIcon.Visible);

                    // Closing the window only minimises it.
                    form.Close();
                    // Closing leaves the form alive and minimised.
                    Assert.Equal(FormWindowState.Minimized, form.WindowState);
                    Assert.False(form.IsDisposed);
                }
            });
        }

        [Fact]
        public void ExitAsksThenStopsAndSavesChangedSettings()
        {
            Ui.Run(() =>
            {
                // This form is not in a using block, because the exit path disposes it.
                MainForm form = ShownMainForm();
                Ui.Field<EasyScintilla.SimpleEditor>(form, "seOutputSettings").Text = "$GS1{17}";

                // Two answers are queued: the exit question is answered Yes, and the save question
                // that follows it is answered Yes as well.
                Ui.OnNextDialog(exitQuestion => Ui.OnNextDialog(saveQuestion => saveQuestion.DialogResult = DialogResult.Yes));
                Ui.OnNextDialog(exitQuestion => exitQuestion.DialogResult = DialogResult.Yes);
                Ui.Call(form, "menuItemExit_Click", null, EventArgs.Empty);

                // The test waits until the form is disposed, which ends the exit path, before it
                // reads the saved template.
                Assert.True(Ui.WaitFor(() => form.IsDisposed));
                Assert.Equal("$GS1{17}", new Settings().LoadSettings().LKWSettings.OutputFormattingString);
            });
        }
    }
}
