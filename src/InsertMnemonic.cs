/*
 * Dialog that lists GS1 and HIBC identifiers in two read-only grids and lets the user pick one by
 * double-clicking a row. When the form loads, it builds one DataTable per grid from the KnownAIs
 * lists of GS1Parser and HibcBarcode, and stores a ready-made mnemonic string in each row. A
 * double-click sets DialogResult to OK and copies that row's mnemonic into SelectedMnemonic, for
 * the caller to read once the dialog returns.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LorreDor
{
    public partial class InsertMnemonic : Form
    {

        private DataTable dtMnemonicsGS1;
        private DataTable dtMnemonicsHIBC;

        public string SelectedMnemonic { get => selectedMnemonic; set => selectedMnemonic = value; }

        private string selectedMnemonic;
        public InsertMnemonic()
        {
            InitializeComponent();
        }

        private void InsertMnemonic_Load(object sender, EventArgs e)
        {
            LoadMnemonics();
        }

        private void LoadMnemonics()
        {
            dtMnemonicsGS1 = new DataTable("Mnemonics");
            DataColumn colGS1AI = new DataColumn("GS1 AI");
            DataColumn colDesc = new DataColumn("Opis");
            DataColumn colMnemonic = new DataColumn("Mnemonic");
            dtMnemonicsGS1.Columns.Add(colGS1AI);
            dtMnemonicsGS1.Columns.Add(colDesc);
            dtMnemonicsGS1.Columns.Add(colMnemonic);

            // Each info entry is read as code at index 0 and description at index 1. The doubled
            // braces in the interpolated string each emit one literal brace, so code 10 yields
            // $GS1{10}.
            foreach (var info in GS1Parser.KnownAIs())
            {
                DataRow newRow = dtMnemonicsGS1.NewRow();
                newRow["GS1 AI"] = info[0];
                newRow["Opis"] = info[1];
                newRow["Mnemonic"] = $"$GS1{{{info[0]}}}";
                dtMnemonicsGS1.Rows.Add(newRow);
            }
            dataGridMnemonicsGS1.DataSource = dtMnemonicsGS1;

            dtMnemonicsHIBC = new DataTable("Mnemonics");
            DataColumn colHIBCAI = new DataColumn("HIBC AI");
            DataColumn colDesc2 = new DataColumn("Opis");
            DataColumn colMnemonic2 = new DataColumn("Mnemonic");
            dtMnemonicsHIBC.Columns.Add(colHIBCAI);
            dtMnemonicsHIBC.Columns.Add(colDesc2);
            dtMnemonicsHIBC.Columns.Add(colMnemonic2);            
            foreach (var info in HibcBarcode.KnownAIs())
            {
                DataRow newRow = dtMnemonicsHIBC.NewRow();
                newRow["HIBC AI"] = info[0];
                newRow["Opis"] = info[1];
                newRow["Mnemonic"] = $"$HIBC{{{info[0]}}}";
                dtMnemonicsHIBC.Rows.Add(newRow);
            }
            dataGridMnemonicsHIBC.DataSource = dtMnemonicsHIBC;

        }

        private void dataGridMnemonicsGS1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when the column header is double-clicked, and a header has no
            // mnemonic to take.
            if (e.RowIndex < 0)
                return;
            this.DialogResult = DialogResult.OK;
            // The Mnemonic column comes from the bound DataTable, so this cell holds the string
            // built in LoadMnemonics.
            selectedMnemonic = dataGridMnemonicsGS1.Rows[e.RowIndex].Cells["Mnemonic"].Value.ToString();
        }

        private void dataGridMnemonicsHIBC_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            this.DialogResult = DialogResult.OK;
            // The HIBC grid writes to the same field, so SelectedMnemonic holds whichever grid's
            // row was double-clicked last.
            selectedMnemonic = dataGridMnemonicsHIBC.Rows[e.RowIndex].Cells["Mnemonic"].Value.ToString();
        }
    }
}
