using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LorreDor {
    partial class MainForm {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LorreDor.MainForm));
            this.LKWTabControl = new System.Windows.Forms.TabControl();
            this.tabInsight = new System.Windows.Forms.TabPage();
            this.btnTestHIBC = new System.Windows.Forms.Button();
            this.btnTestGS1 = new System.Windows.Forms.Button();
            this.seOutput = new EasyScintilla.SimpleEditor();
            this.pnlInsightControl = new System.Windows.Forms.Panel();
            this.cbAutoStart = new System.Windows.Forms.CheckBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.gbOutputSettings = new System.Windows.Forms.GroupBox();
            this.seOutputSettings = new EasyScintilla.SimpleEditor();
            this.pnlDelay = new System.Windows.Forms.Panel();
            this.gbKeyboardEmulationType = new System.Windows.Forms.GroupBox();
            this.rbUseSendKey = new System.Windows.Forms.RadioButton();
            this.rbUseInputSim = new System.Windows.Forms.RadioButton();
            this.numericDelay = new System.Windows.Forms.NumericUpDown();
            this.lblDelayBetweenChars = new System.Windows.Forms.Label();
            this.pnlTools = new System.Windows.Forms.Panel();
            this.btnInsertPause = new System.Windows.Forms.Button();
            this.btnInsertIf = new System.Windows.Forms.Button();
            this.btnGS1AI = new System.Windows.Forms.Button();
            this.gbInputSettings = new System.Windows.Forms.GroupBox();
            this.cbCOMBaudRates = new System.Windows.Forms.ComboBox();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.cbSerialPort = new System.Windows.Forms.ComboBox();
            this.cbUseSerialInput = new System.Windows.Forms.CheckBox();
            this.menuStripStatus = new System.Windows.Forms.MenuStrip();
            this.datotekaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSaveSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemMinimise = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.serialPortCom = new System.IO.Ports.SerialPort(this.components);
            this.notifyIconMinimise = new System.Windows.Forms.NotifyIcon(this.components);
            this.statusapplication = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.LKWTabControl.SuspendLayout();
            this.tabInsight.SuspendLayout();
            this.pnlInsightControl.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.gbOutputSettings.SuspendLayout();
            this.pnlDelay.SuspendLayout();
            this.gbKeyboardEmulationType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericDelay)).BeginInit();
            this.pnlTools.SuspendLayout();
            this.gbInputSettings.SuspendLayout();
            this.menuStripStatus.SuspendLayout();
            this.statusapplication.SuspendLayout();
            this.SuspendLayout();
            // 
            // LKWTabControl
            // 
            this.LKWTabControl.Controls.Add(this.tabInsight);
            this.LKWTabControl.Controls.Add(this.tabSettings);
            this.LKWTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LKWTabControl.Location = new System.Drawing.Point(0, 24);
            this.LKWTabControl.Name = "LKWTabControl";
            this.LKWTabControl.SelectedIndex = 0;
            this.LKWTabControl.Size = new System.Drawing.Size(571, 431);
            this.LKWTabControl.TabIndex = 2;
            this.LKWTabControl.SelectedIndexChanged += new System.EventHandler(this.LKWTabControl_SelectedIndexChanged);
            // 
            // tabInsight
            // 
            this.tabInsight.Controls.Add(this.btnTestHIBC);
            this.tabInsight.Controls.Add(this.btnTestGS1);
            this.tabInsight.Controls.Add(this.seOutput);
            this.tabInsight.Controls.Add(this.pnlInsightControl);
            this.tabInsight.Location = new System.Drawing.Point(4, 22);
            this.tabInsight.Name = "tabInsight";
            this.tabInsight.Padding = new System.Windows.Forms.Padding(3);
            this.tabInsight.Size = new System.Drawing.Size(563, 405);
            this.tabInsight.TabIndex = 0;
            this.tabInsight.Text = "Vpogled";
            this.tabInsight.UseVisualStyleBackColor = true;
            // 
            // btnTestHIBC
            // 
            this.btnTestHIBC.Location = new System.Drawing.Point(482, 244);
            this.btnTestHIBC.Name = "btnTestHIBC";
            this.btnTestHIBC.Size = new System.Drawing.Size(75, 23);
            this.btnTestHIBC.TabIndex = 9;
            this.btnTestHIBC.Text = "HIBC TEST";
            this.btnTestHIBC.UseVisualStyleBackColor = true;
            this.btnTestHIBC.Visible = false;
            this.btnTestHIBC.Click += new System.EventHandler(this.btnTestHIBC_Click);
            // 
            // btnTestGS1
            // 
            this.btnTestGS1.Location = new System.Drawing.Point(482, 273);
            this.btnTestGS1.Name = "btnTestGS1";
            this.btnTestGS1.Size = new System.Drawing.Size(75, 23);
            this.btnTestGS1.TabIndex = 7;
            this.btnTestGS1.Text = "GS1 TEST";
            this.btnTestGS1.UseVisualStyleBackColor = true;
            this.btnTestGS1.Visible = false;
            this.btnTestGS1.Click += new System.EventHandler(this.btnTestGS1_Click);
            // 
            // seOutput
            // 
            this.seOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.seOutput.IndentationGuides = ScintillaNET.IndentView.LookBoth;
            this.seOutput.Location = new System.Drawing.Point(3, 31);
            this.seOutput.Name = "seOutput";
            this.seOutput.Size = new System.Drawing.Size(557, 371);
            this.seOutput.Styler = null;
            this.seOutput.TabIndex = 8;
            this.seOutput.UseTabs = true;
            this.seOutput.ViewEol = true;
            this.seOutput.ViewWhitespace = ScintillaNET.WhitespaceMode.VisibleAlways;
            // 
            // pnlInsightControl
            // 
            this.pnlInsightControl.Controls.Add(this.cbAutoStart);
            this.pnlInsightControl.Controls.Add(this.btnStart);
            this.pnlInsightControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInsightControl.Location = new System.Drawing.Point(3, 3);
            this.pnlInsightControl.Name = "pnlInsightControl";
            this.pnlInsightControl.Size = new System.Drawing.Size(557, 28);
            this.pnlInsightControl.TabIndex = 4;
            // 
            // cbAutoStart
            // 
            this.cbAutoStart.AutoSize = true;
            this.cbAutoStart.Location = new System.Drawing.Point(40, 5);
            this.cbAutoStart.Name = "cbAutoStart";
            this.cbAutoStart.Size = new System.Drawing.Size(101, 17);
            this.cbAutoStart.TabIndex = 1;
            this.cbAutoStart.Text = "Start ob zagonu";
            this.cbAutoStart.UseVisualStyleBackColor = true;
            this.cbAutoStart.CheckedChanged += new System.EventHandler(this.cbAutoStart_CheckedChanged);
            // 
            // btnStart
            // 
            this.btnStart.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnStart.FlatAppearance.BorderSize = 0;
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.Image = ((System.Drawing.Image)(resources.GetObject("btnStart.Image")));
            this.btnStart.Location = new System.Drawing.Point(0, 0);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(33, 28);
            this.btnStart.TabIndex = 0;
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.gbOutputSettings);
            this.tabSettings.Controls.Add(this.gbInputSettings);
            this.tabSettings.Location = new System.Drawing.Point(4, 22);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabSettings.Size = new System.Drawing.Size(563, 405);
            this.tabSettings.TabIndex = 1;
            this.tabSettings.Text = "Nastavitve";
            this.tabSettings.UseVisualStyleBackColor = true;
            // 
            // gbOutputSettings
            // 
            this.gbOutputSettings.Controls.Add(this.seOutputSettings);
            this.gbOutputSettings.Controls.Add(this.pnlDelay);
            this.gbOutputSettings.Controls.Add(this.pnlTools);
            this.gbOutputSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOutputSettings.Location = new System.Drawing.Point(3, 101);
            this.gbOutputSettings.Name = "gbOutputSettings";
            this.gbOutputSettings.Size = new System.Drawing.Size(557, 301);
            this.gbOutputSettings.TabIndex = 1;
            this.gbOutputSettings.TabStop = false;
            this.gbOutputSettings.Text = "Izhodne nastavitve (Formatiranje)";
            // 
            // seOutputSettings
            // 
            this.seOutputSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.seOutputSettings.HScrollBar = false;
            this.seOutputSettings.IndentationGuides = ScintillaNET.IndentView.LookBoth;
            this.seOutputSettings.Location = new System.Drawing.Point(3, 44);
            this.seOutputSettings.Name = "seOutputSettings";
            this.seOutputSettings.Size = new System.Drawing.Size(551, 177);
            this.seOutputSettings.Styler = null;
            this.seOutputSettings.TabIndex = 2;
            this.seOutputSettings.UseTabs = true;
            this.seOutputSettings.ViewEol = true;
            this.seOutputSettings.ViewWhitespace = ScintillaNET.WhitespaceMode.VisibleAlways;
            this.seOutputSettings.TextChanged += new System.EventHandler(this.seOutputSettings_TextChanged);
            // 
            // pnlDelay
            // 
            this.pnlDelay.Controls.Add(this.gbKeyboardEmulationType);
            this.pnlDelay.Controls.Add(this.numericDelay);
            this.pnlDelay.Controls.Add(this.lblDelayBetweenChars);
            this.pnlDelay.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDelay.Location = new System.Drawing.Point(3, 221);
            this.pnlDelay.Name = "pnlDelay";
            this.pnlDelay.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.pnlDelay.Size = new System.Drawing.Size(551, 77);
            this.pnlDelay.TabIndex = 4;
            // 
            // gbKeyboardEmulationType
            // 
            this.gbKeyboardEmulationType.Controls.Add(this.rbUseSendKey);
            this.gbKeyboardEmulationType.Controls.Add(this.rbUseInputSim);
            this.gbKeyboardEmulationType.Location = new System.Drawing.Point(0, 31);
            this.gbKeyboardEmulationType.Name = "gbKeyboardEmulationType";
            this.gbKeyboardEmulationType.Size = new System.Drawing.Size(548, 43);
            this.gbKeyboardEmulationType.TabIndex = 4;
            this.gbKeyboardEmulationType.TabStop = false;
            this.gbKeyboardEmulationType.Text = "Način delovanja izhoda";
            // 
            // rbUseSendKey
            // 
            this.rbUseSendKey.AutoSize = true;
            this.rbUseSendKey.Location = new System.Drawing.Point(6, 20);
            this.rbUseSendKey.Name = "rbUseSendKey";
            this.rbUseSendKey.Size = new System.Drawing.Size(68, 17);
            this.rbUseSendKey.TabIndex = 4;
            this.rbUseSendKey.TabStop = true;
            this.rbUseSendKey.Text = "SendKey";
            this.rbUseSendKey.UseVisualStyleBackColor = true;
            this.rbUseSendKey.CheckedChanged += new System.EventHandler(this.rbKeyboardEmulationType_CheckedChanged);
            // 
            // rbUseInputSim
            // 
            this.rbUseInputSim.AutoSize = true;
            this.rbUseInputSim.Location = new System.Drawing.Point(80, 20);
            this.rbUseInputSim.Name = "rbUseInputSim";
            this.rbUseInputSim.Size = new System.Drawing.Size(66, 17);
            this.rbUseInputSim.TabIndex = 3;
            this.rbUseInputSim.TabStop = true;
            this.rbUseInputSim.Text = "InputSim";
            this.rbUseInputSim.UseVisualStyleBackColor = true;
            this.rbUseInputSim.CheckedChanged += new System.EventHandler(this.rbKeyboardEmulationType_CheckedChanged);
            // 
            // numericDelay
            // 
            this.numericDelay.Dock = System.Windows.Forms.DockStyle.Left;
            this.numericDelay.Location = new System.Drawing.Point(189, 5);
            this.numericDelay.Name = "numericDelay";
            this.numericDelay.Size = new System.Drawing.Size(58, 20);
            this.numericDelay.TabIndex = 2;
            this.numericDelay.ValueChanged += new System.EventHandler(this.numericDelay_ValueChanged);
            // 
            // lblDelayBetweenChars
            // 
            this.lblDelayBetweenChars.AutoSize = true;
            this.lblDelayBetweenChars.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDelayBetweenChars.Location = new System.Drawing.Point(0, 5);
            this.lblDelayBetweenChars.Name = "lblDelayBetweenChars";
            this.lblDelayBetweenChars.Size = new System.Drawing.Size(189, 13);
            this.lblDelayBetweenChars.TabIndex = 1;
            this.lblDelayBetweenChars.Text = "Pavza me pošiljanjem karakterjev (ms):";
            // 
            // pnlTools
            // 
            this.pnlTools.Controls.Add(this.btnInsertPause);
            this.pnlTools.Controls.Add(this.btnInsertIf);
            this.pnlTools.Controls.Add(this.btnGS1AI);
            this.pnlTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTools.Location = new System.Drawing.Point(3, 16);
            this.pnlTools.Name = "pnlTools";
            this.pnlTools.Size = new System.Drawing.Size(551, 28);
            this.pnlTools.TabIndex = 3;
            // 
            // btnInsertPause
            // 
            this.btnInsertPause.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnInsertPause.FlatAppearance.BorderSize = 0;
            this.btnInsertPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInsertPause.Image = ((System.Drawing.Image)(resources.GetObject("btnInsertPause.Image")));
            this.btnInsertPause.Location = new System.Drawing.Point(452, 0);
            this.btnInsertPause.Name = "btnInsertPause";
            this.btnInsertPause.Size = new System.Drawing.Size(33, 28);
            this.btnInsertPause.TabIndex = 2;
            this.btnInsertPause.UseVisualStyleBackColor = true;
            this.btnInsertPause.Click += new System.EventHandler(this.btnInsertPause_Click);
            // 
            // btnInsertIf
            // 
            this.btnInsertIf.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnInsertIf.FlatAppearance.BorderSize = 0;
            this.btnInsertIf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInsertIf.Image = ((System.Drawing.Image)(resources.GetObject("btnInsertIf.Image")));
            this.btnInsertIf.Location = new System.Drawing.Point(485, 0);
            this.btnInsertIf.Name = "btnInsertIf";
            this.btnInsertIf.Size = new System.Drawing.Size(33, 28);
            this.btnInsertIf.TabIndex = 1;
            this.btnInsertIf.UseVisualStyleBackColor = true;
            this.btnInsertIf.Click += new System.EventHandler(this.btnInsertIf_Click);
            // 
            // btnGS1AI
            // 
            this.btnGS1AI.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnGS1AI.FlatAppearance.BorderSize = 0;
            this.btnGS1AI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGS1AI.Image = ((System.Drawing.Image)(resources.GetObject("btnGS1AI.Image")));
            this.btnGS1AI.Location = new System.Drawing.Point(518, 0);
            this.btnGS1AI.Name = "btnGS1AI";
            this.btnGS1AI.Size = new System.Drawing.Size(33, 28);
            this.btnGS1AI.TabIndex = 0;
            this.btnGS1AI.UseVisualStyleBackColor = true;
            this.btnGS1AI.Click += new System.EventHandler(this.btnGS1AI_Click);
            // 
            // gbInputSettings
            // 
            this.gbInputSettings.Controls.Add(this.cbCOMBaudRates);
            this.gbInputSettings.Controls.Add(this.lblBaudRate);
            this.gbInputSettings.Controls.Add(this.cbSerialPort);
            this.gbInputSettings.Controls.Add(this.cbUseSerialInput);
            this.gbInputSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbInputSettings.Location = new System.Drawing.Point(3, 3);
            this.gbInputSettings.Name = "gbInputSettings";
            this.gbInputSettings.Size = new System.Drawing.Size(557, 98);
            this.gbInputSettings.TabIndex = 0;
            this.gbInputSettings.TabStop = false;
            this.gbInputSettings.Text = "Vhodne nastavitve";
            // 
            // cbCOMBaudRates
            // 
            this.cbCOMBaudRates.FormattingEnabled = true;
            this.cbCOMBaudRates.Location = new System.Drawing.Point(350, 17);
            this.cbCOMBaudRates.Name = "cbCOMBaudRates";
            this.cbCOMBaudRates.Size = new System.Drawing.Size(121, 21);
            this.cbCOMBaudRates.TabIndex = 3;
            this.cbCOMBaudRates.SelectionChangeCommitted += new System.EventHandler(this.cbCOMBaudRates_SelectionChangeCommitted);
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.AutoSize = true;
            this.lblBaudRate.Location = new System.Drawing.Point(263, 20);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(81, 13);
            this.lblBaudRate.TabIndex = 2;
            this.lblBaudRate.Text = "Hitrost prenosa:";
            // 
            // cbSerialPort
            // 
            this.cbSerialPort.FormattingEnabled = true;
            this.cbSerialPort.Location = new System.Drawing.Point(136, 17);
            this.cbSerialPort.Name = "cbSerialPort";
            this.cbSerialPort.Size = new System.Drawing.Size(121, 21);
            this.cbSerialPort.TabIndex = 1;
            this.cbSerialPort.SelectionChangeCommitted += new System.EventHandler(this.comboBoxSerialPort_SelectionChangeCommitted);
            // 
            // cbUseSerialInput
            // 
            this.cbUseSerialInput.AutoSize = true;
            this.cbUseSerialInput.Location = new System.Drawing.Point(6, 19);
            this.cbUseSerialInput.Name = "cbUseSerialInput";
            this.cbUseSerialInput.Size = new System.Drawing.Size(124, 17);
            this.cbUseSerialInput.TabIndex = 0;
            this.cbUseSerialInput.Text = "Uporabi serijski vhod";
            this.cbUseSerialInput.UseVisualStyleBackColor = true;
            this.cbUseSerialInput.CheckedChanged += new System.EventHandler(this.cbUseSerialInput_CheckedChanged);
            // 
            // menuStripStatus
            // 
            this.menuStripStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.datotekaToolStripMenuItem});
            this.menuStripStatus.Location = new System.Drawing.Point(0, 0);
            this.menuStripStatus.Name = "menuStripStatus";
            this.menuStripStatus.Size = new System.Drawing.Size(571, 24);
            this.menuStripStatus.TabIndex = 3;
            this.menuStripStatus.Text = "menuStrip1";
            // 
            // datotekaToolStripMenuItem
            // 
            this.datotekaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemSaveSettings,
            this.menuItemMinimise,
            this.menuItemExit});
            this.datotekaToolStripMenuItem.Name = "datotekaToolStripMenuItem";
            this.datotekaToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
            this.datotekaToolStripMenuItem.Text = "Datoteka";
            // 
            // menuItemSaveSettings
            // 
            this.menuItemSaveSettings.Name = "menuItemSaveSettings";
            this.menuItemSaveSettings.Size = new System.Drawing.Size(179, 22);
            this.menuItemSaveSettings.Text = "Shrani nastavitve";
            this.menuItemSaveSettings.Click += new System.EventHandler(this.menuItemSave_Click);
            // 
            // menuItemMinimise
            // 
            this.menuItemMinimise.Name = "menuItemMinimise";
            this.menuItemMinimise.Size = new System.Drawing.Size(179, 22);
            this.menuItemMinimise.Text = "Minimiziraj v ozadje";
            this.menuItemMinimise.Click += new System.EventHandler(this.menuItemMinimise_Click);
            // 
            // menuItemExit
            // 
            this.menuItemExit.Name = "menuItemExit";
            this.menuItemExit.Size = new System.Drawing.Size(179, 22);
            this.menuItemExit.Text = "Izhod";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // serialPortCom
            // 
            this.serialPortCom.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPortCom_DataReceived);
            // 
            // notifyIconMinimise
            // 
            this.notifyIconMinimise.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIconMinimise.BalloonTipText = "Aplikacije še vedno teče";
            this.notifyIconMinimise.BalloonTipTitle = "QUANEVEL Keyboard Wedge";
            this.notifyIconMinimise.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconMinimise.Icon")));
            this.notifyIconMinimise.Text = "QUANEVEL Keyboard Wedge";
            this.notifyIconMinimise.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIconMinimise_MouseDoubleClick);
            // 
            // statusapplication
            // 
            this.statusapplication.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusapplication.Location = new System.Drawing.Point(0, 455);
            this.statusapplication.Name = "statusapplication";
            this.statusapplication.Size = new System.Drawing.Size(571, 22);
            this.statusapplication.TabIndex = 4;
            this.statusapplication.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(142, 17);
            this.toolStripStatusLabel.Text = "Wedge status: zaustavljen";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 477);
            this.Controls.Add(this.LKWTabControl);
            this.Controls.Add(this.statusapplication);
            this.Controls.Add(this.menuStripStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "QUANEVEL Keyboard Wedge";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.LKWTabControl.ResumeLayout(false);
            this.tabInsight.ResumeLayout(false);
            this.pnlInsightControl.ResumeLayout(false);
            this.pnlInsightControl.PerformLayout();
            this.tabSettings.ResumeLayout(false);
            this.gbOutputSettings.ResumeLayout(false);
            this.pnlDelay.ResumeLayout(false);
            this.pnlDelay.PerformLayout();
            this.gbKeyboardEmulationType.ResumeLayout(false);
            this.gbKeyboardEmulationType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericDelay)).EndInit();
            this.pnlTools.ResumeLayout(false);
            this.gbInputSettings.ResumeLayout(false);
            this.gbInputSettings.PerformLayout();
            this.menuStripStatus.ResumeLayout(false);
            this.menuStripStatus.PerformLayout();
            this.statusapplication.ResumeLayout(false);
            this.statusapplication.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private TabControl LKWTabControl;
        private TabPage tabInsight;
        private TabPage tabSettings;
        private GroupBox gbOutputSettings;
        private GroupBox gbInputSettings;
        private ComboBox cbSerialPort;
        private CheckBox cbUseSerialInput;
        private MenuStrip menuStripStatus;
        private ToolStripMenuItem datotekaToolStripMenuItem;
        private ToolStripMenuItem menuItemSaveSettings;
        private ToolStripMenuItem menuItemMinimise;
        private ToolStripMenuItem menuItemExit;
        private System.IO.Ports.SerialPort serialPortCom;
        private NotifyIcon notifyIconMinimise;
        private EasyScintilla.SimpleEditor seOutputSettings;
        private Panel pnlTools;
        private Button btnGS1AI;
        private StatusStrip statusapplication;
        private ToolStripStatusLabel toolStripStatusLabel;
        private Label lblBaudRate;
        private ComboBox cbCOMBaudRates;
        private Panel pnlInsightControl;
        private Button btnStart;
        private CheckBox cbAutoStart;
        private Panel pnlDelay;
        private NumericUpDown numericDelay;
        private Label lblDelayBetweenChars;
        private Button btnTestGS1;
        private Button btnInsertIf;
        private EasyScintilla.SimpleEditor seOutput;
        private Button btnInsertPause;
        private Button btnTestHIBC;
        private GroupBox gbKeyboardEmulationType;
        private RadioButton rbUseSendKey;
        private RadioButton rbUseInputSim;
    }
}
