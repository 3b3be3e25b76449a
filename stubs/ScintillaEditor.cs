// Stand-in for the EasyScintilla / ScintillaNET editor control, which wraps the native Windows
// Scintilla editor and cannot run here. A multiline TextBox does the editing; the members that
// only change how Scintilla draws are just held.
using System.Windows.Forms;

namespace ScintillaNET
{
    public enum IndentView { None, Real, LookForward, LookBoth }

    public enum WhitespaceMode { Invisible, VisibleAlways, VisibleAfterIndent, VisibleOnlyInIndent }
}

namespace EasyScintilla.Stylers
{
    public class CSharpStyler
    {
    }
}

namespace EasyScintilla
{
    public class SimpleEditor : TextBox
    {
        public SimpleEditor()
        {
            Multiline = true;
            HScrollBar = true;
        }

        /// <summary>
        /// The caret position, as an index into Text.
        /// </summary>
        public int CurrentPosition { get => SelectionStart; set => SelectionStart = value; }

        /// <summary>
        /// Tab types a tab character instead of moving the focus.
        /// </summary>
        public bool UseTabs { get => AcceptsTab; set => AcceptsTab = value; }

        /// <summary>
        /// Without the horizontal scroll bar long lines wrap.
        /// </summary>
        public bool HScrollBar
        {
            get => !WordWrap;
            set
            {
                WordWrap = !value;
                ScrollBars = value ? ScrollBars.Both : ScrollBars.Vertical;
            }
        }

        /// <summary>
        /// Enter ends the line with CRLF, as the editor does on Windows; Mono's TextBox would
        /// give a lone LF.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SelectedText = "\r\n";
                e.SuppressKeyPress = true;
                return;
            }
            base.OnKeyDown(e);
        }

        public Stylers.CSharpStyler Styler { get; set; }

        public ScintillaNET.IndentView IndentationGuides { get; set; }

        public bool ViewEol { get; set; }

        public ScintillaNET.WhitespaceMode ViewWhitespace { get; set; }
    }
}
