// Stand-in for the maker's control library VarCom10 (not served by any registry): the grid that a
// state formats and guards, the action list, the fields, labels and panels the designer uses, the
// cell formatters, the wait cursor and the message dialog.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using Burkovsky.Controls;

namespace VarCom10;

/// <summary>
/// What a VStateGrid asks its state.
/// </summary>
public interface IVGridState
{
    VCellFormatter GridGetCellFormatter(int col, int row);

    bool GridIsCellEditable(int col, int row);
}

public class VCellFormatter
{
    public virtual object Format(object value) => value;
}

/// <summary>
/// Shows a bool as a tick box.
/// </summary>
public class VBoolCellFormatter : VCellFormatter
{
    public override object Format(object value) => "";
}

public class VDateCellFormatter : VCellFormatter
{
    public override object Format(object value) => value is VDate date ? date.ToString() : value;
}

/// <summary>
/// A grid that shows each cell through its state's formatter. The user changes no cell but a bool
/// cell that the state lets him edit: a click or the space key flips it.
/// </summary>
public class VStateGrid : DataGridView
{
    private IVGridState mState;

    public VStateGrid()
    {
        ReadOnly = true;
        AllowUserToAddRows = false;
        AllowUserToDeleteRows = false;
        RowHeadersVisible = false;
    }

    public object AdditionalExcelInfo { get; set; }
    public bool AdvanceOnEnter { get; set; }
    public StringCollection ColumnHidden { get; set; }
    public StringCollection ColumnHide { get; set; }
    public bool EditorMode { get; set; }
    public int FixedCols { get; set; }
    public ImageList GridImages { get; set; }
    public int RowsCount { get; set; }
    public bool ShowMaxMinDate { get; set; }
    public bool ShowZero { get; set; }
    public int VFixedColumns { get; set; }
    public bool VRowSelection { get; set; }

    public void SetState(IVGridState state) => mState = state;

    public void SetCellValue(int col, int row, object value) => this[col, row].Value = value;

    public bool GetCellValueAsBool(int col, int row) => this[col, row].Value is bool value && value;

    public int GetRowCount() => RowCount;

    public int CellToDataColumnIndex(int col) => col - FixedCols;

    public int CellToDataRowIndex(int row) => row;

    public bool IsRowIndexValid(int row) => row >= 0 && row < RowCount;

    private VCellFormatter GetFormatter(int col, int row) =>
        mState != null && col >= 0 && IsRowIndexValid(row) ? mState.GridGetCellFormatter(CellToDataColumnIndex(col), row) : null;

    protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
    {
        base.OnCellFormatting(e);
        VCellFormatter formatter = GetFormatter(e.ColumnIndex, e.RowIndex);
        if (formatter != null)
        {
            e.Value = formatter.Format(e.Value);
            e.FormattingApplied = true;
        }
    }

    protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
    {
        base.OnCellPainting(e);
        if (!e.Handled && GetFormatter(e.ColumnIndex, e.RowIndex) is VBoolCellFormatter)
        {
            e.PaintBackground(e.ClipBounds, true);
            Rectangle cell = e.CellBounds;
            var box = new Rectangle(cell.X + (cell.Width - 13) / 2, cell.Y + (cell.Height - 13) / 2, 13, 13);
            ControlPaint.DrawCheckBox(e.Graphics, box, e.Value is true ? ButtonState.Checked : ButtonState.Normal);
            e.Handled = true;
        }
    }

    protected override void OnCellClick(DataGridViewCellEventArgs e)
    {
        base.OnCellClick(e);
        FlipTick(e.ColumnIndex, e.RowIndex);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        base.OnKeyDown(e);
        if (e.KeyCode == Keys.Space && CurrentCell != null)
        {
            FlipTick(CurrentCell.ColumnIndex, CurrentCell.RowIndex);
            e.Handled = true;
        }
    }

    private void FlipTick(int col, int row)
    {
        if (mState != null && col >= 0 && IsRowIndexValid(row) && mState.GridIsCellEditable(CellToDataColumnIndex(col), row)
            && this[col, row].Value is bool value)
        {
            SetCellValue(col, row, !value);
        }
    }
}

public class VDataGridEditColumn : DataGridViewTextBoxColumn
{
}

/// <summary>
/// Translates a module's texts in the real library. This stand-in translates nothing: the texts
/// stay as the designer wrote them.
/// </summary>
public class TVTranslator : Panel, ISupportInitialize
{
    public string Module { get; set; }
    public Control ParentControl { get; set; }
    public Control DifferentParent { get; set; }

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }
}

/// <summary>
/// Binds controls to actions: a bound control runs the action when clicked and follows its
/// Enabled and Text.
/// </summary>
public class TTntActionList : Panel, ISupportInitialize
{
    public TTntActionList(IContainer container)
    {
        container.Add(this);
    }

    public ImageList ActionImages { get; set; }

    public List<TTntAction> Actions { get; } = new List<TTntAction>();

    public void SetAction(Control control, TTntAction action)
    {
        if (action == null)
        {
            return;
        }
        void Follow()
        {
            control.Enabled = action.Enabled;
            control.Text = action.Text;
        }
        Follow();
        action.Changed += (s, e) => Follow();
        control.Click += (s, e) => action.DoExecute();
    }

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }
}

public class TVPanel : Panel
{
    public string Caption { get; set; }
    public bool ShouldTranslate { get; set; }
}

public class TVLabel : Label
{
    public AutoSizeMode AutoSizeMode { get; set; }
    public bool AutoTruncate { get; set; }
    public TVCheckBox CheckBox { get; set; }
    public Control FocusControl { get; set; }
}

public class TVCheckBox : CheckBox
{
    public TVLabel VLabel { get; set; }
}

/// <summary>
/// Setting VItems replaces the items with its texts; null keeps the items the designer added.
/// </summary>
public class TVComboBox : ComboBox
{
    public Color AdditionalColor { get; set; }
    public char Delimiter { get; set; }
    public int DropDownColumns { get; set; }
    public int ItemIndex { get; set; }
    public string LicenseCode { get; set; }
    public int OldIndex { get; set; }
    public bool Required { get; set; }
    public Color RequiredColor { get; set; }

    private IEnumerable<string> mVItems;

    public IEnumerable<string> VItems
    {
        get => mVItems;
        set
        {
            mVItems = value;
            if (value != null)
            {
                Items.Clear();
                Items.AddRange(value.ToArray<object>());
            }
        }
    }
}

public class TVEdit : TextBox
{
    public bool Required { get; set; }
    public Color RequiredColor { get; set; }
}

/// <summary>
/// With IntegerOnly, only digits can be typed.
/// </summary>
public class TVNumberField : TVEdit
{
    public int DecimalPlaces { get; set; }
    public bool EmptyValueAllowed { get; set; }
    public bool IntegerOnly { get; set; }
    public int MinDigits { get; set; }
    public bool PositiveValuesOnly { get; set; }
    public bool ShowThousandSeparator { get; set; }
    public bool ShowZero { get; set; }

    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        e.Handled = IntegerOnly && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        base.OnKeyPress(e);
    }

    public int GetInt() => int.TryParse(Text, out int value) ? value : 0;
}

public class TVDateField : TVEdit
{
    /// <summary>
    /// The dd.MM.yyyy date of the text; empty text gives the empty date.
    /// </summary>
    public VDate GetVDate() => VDate.Parse(Text);
}

public sealed class VWaitCursor : IDisposable
{
    public VWaitCursor()
    {
        Cursor.Current = Cursors.WaitCursor;
    }

    public void Dispose() => Cursor.Current = Cursors.Default;
}

public static class TVMessageDialog
{
    /// <summary>
    /// Set by a test to answer in place of a person; null shows the message box.
    /// </summary>
    public static Func<string, MessageBoxIcon, MessageBoxButtons, DialogResult> Answer;

    public static DialogResult MessageDlg(string text, MessageBoxIcon icon, MessageBoxButtons buttons, int helpContext) =>
        Answer != null ? Answer(text, icon, buttons) : MessageBox.Show(text, Application.ProductName, buttons, icon);
}
