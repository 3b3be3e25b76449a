using System.ComponentModel;
using System.Windows.Forms;


namespace LorreDor
{
    public partial class InsertMnemonic
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            dataGridMnemonicsGS1 = new DataGridView();
            tabControlItems = new TabControl();
            tabPageGS1 = new TabPage();
            tabPageHIBC = new TabPage();
            dataGridMnemonicsHIBC = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)dataGridMnemonicsGS1).BeginInit();
            tabControlItems.SuspendLayout();
            tabPageGS1.SuspendLayout();
            tabPageHIBC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridMnemonicsHIBC).BeginInit();
            this.SuspendLayout();
            dataGridMnemonicsGS1.AllowUserToAddRows = false;
            dataGridMnemonicsGS1.AllowUserToDeleteRows = false;
            dataGridMnemonicsGS1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridMnemonicsGS1.Dock = DockStyle.Fill;
            dataGridMnemonicsGS1.Location = new System.Drawing.Point(3, 3);
            dataGridMnemonicsGS1.Name = "dataGridMnemonicsGS1";
            dataGridMnemonicsGS1.ReadOnly = true;
            dataGridMnemonicsGS1.RowHeadersVisible = false;
            dataGridMnemonicsGS1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridMnemonicsGS1.Size = new System.Drawing.Size(384, 394);
            dataGridMnemonicsGS1.TabIndex = 1;
            dataGridMnemonicsGS1.CellDoubleClick += dataGridMnemonicsGS1_CellDoubleClick;
            tabControlItems.Controls.Add(tabPageGS1);
            tabControlItems.Controls.Add(tabPageHIBC);
            tabControlItems.Dock = DockStyle.Fill;
            tabControlItems.Location = new System.Drawing.Point(0, 0);
            tabControlItems.Name = "tabControlItems";
            tabControlItems.SelectedIndex = 0;
            tabControlItems.Size = new System.Drawing.Size(398, 426);
            tabControlItems.TabIndex = 2;
            tabPageGS1.Controls.Add(dataGridMnemonicsGS1);
            tabPageGS1.Location = new System.Drawing.Point(4, 22);
            tabPageGS1.Name = "tabPageGS1";
            tabPageGS1.Padding = new Padding(3);
            tabPageGS1.Size = new System.Drawing.Size(390, 400);
            tabPageGS1.TabIndex = 0;
            tabPageGS1.Text = "GS1";
            tabPageGS1.UseVisualStyleBackColor = true;
            tabPageHIBC.Controls.Add(dataGridMnemonicsHIBC);
            tabPageHIBC.Location = new System.Drawing.Point(4, 22);
            tabPageHIBC.Name = "tabPageHIBC";
            tabPageHIBC.Padding = new Padding(3);
            tabPageHIBC.Size = new System.Drawing.Size(390, 400);
            tabPageHIBC.TabIndex = 1;
            tabPageHIBC.Text = "HIBC";
            tabPageHIBC.UseVisualStyleBackColor = true;
            dataGridMnemonicsHIBC.AllowUserToAddRows = false;
            dataGridMnemonicsHIBC.AllowUserToDeleteRows = false;
            dataGridMnemonicsHIBC.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridMnemonicsHIBC.Dock = DockStyle.Fill;
            dataGridMnemonicsHIBC.Location = new System.Drawing.Point(3, 3);
            dataGridMnemonicsHIBC.Name = "dataGridMnemonicsHIBC";
            dataGridMnemonicsHIBC.ReadOnly = true;
            dataGridMnemonicsHIBC.RowHeadersVisible = false;
            dataGridMnemonicsHIBC.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridMnemonicsHIBC.Size = new System.Drawing.Size(384, 394);
            dataGridMnemonicsHIBC.TabIndex = 2;
            dataGridMnemonicsHIBC.CellDoubleClick += dataGridMnemonicsHIBC_CellDoubleClick;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 426);
            this.Controls.Add(tabControlItems);
            this.Name = "InsertMnemonic";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "izberite identifikator";
            this.Load += InsertMnemonic_Load;
            ((System.ComponentModel.ISupportInitialize)dataGridMnemonicsGS1).EndInit();
            tabControlItems.ResumeLayout(false);
            tabPageGS1.ResumeLayout(false);
            tabPageHIBC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridMnemonicsHIBC).EndInit();
            this.ResumeLayout(false);
        }

        private DataGridView dataGridMnemonicsGS1;
        private TabControl tabControlItems;
        private TabPage tabPageGS1;
        private TabPage tabPageHIBC;
        private DataGridView dataGridMnemonicsHIBC;
    }
}
