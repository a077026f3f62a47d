// Stand-in for the maker's action component (Burkovsky.Controls.TTntAction), not served by any
// registry: an action with a text and an enabled state that controls bound to it follow.
using System;
using System.Windows.Forms;

namespace Burkovsky.Controls;

public class TTntAction
{
    private bool mEnabled = true;

    private string mText;

    public string Category { get; set; }
    public bool Checked { get; set; }
    public string ID { get; set; }
    public int ImageIndex { get; set; }
    public Keys ShortcutKeys { get; set; }
    public string ToolTipText { get; set; }

    public event EventHandler Execute;

    /// <summary>
    /// Raised when Enabled or Text changes.
    /// </summary>
    public event EventHandler Changed;

    public bool Enabled
    {
        get => mEnabled;
        set
        {
            mEnabled = value;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public string Text
    {
        get => mText;
        set
        {
            mText = value;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public void DoExecute()
    {
        if (mEnabled)
        {
            Execute?.Invoke(this, EventArgs.Empty);
        }
    }
}
