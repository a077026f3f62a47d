/*
 * Opens the real screen for the tests and drives it as a user would. It answers the message dialog
 * through the static TVMessageDialog.Answer, and points the print folder, and the data folder when
 * asked, at a fresh temp folder through environment variables. It clicks buttons by raising
 * protected event methods through reflection. Tests run one at a time because the hook and the
 * variables are shared by the whole process, and Dispose resets both.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PAppli;
using VarCom10;
using VPuegMessageAccount;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PYPuegMessageAccount.Tests;

/// <summary>
/// The screen as Main opens it, shown, with the message box answered in place of a person and the
/// print protocol written to a folder of its own.
/// </summary>
public sealed class Screen : IDisposable
{
    /// <summary>
    /// Every text the dialog would have shown, in order.
    /// </summary>
    public readonly List<string> Messages = new List<string>();

    /// <summary>
    /// What the hooked dialog returns; tests set Yes or No to answer a question.
    /// </summary>
    public DialogResult Answer = DialogResult.OK;

    public readonly string Folder = Path.Combine(Path.GetTempPath(), "pueg-test-" + Guid.NewGuid().ToString("N"));

    public readonly PuegMessageAccountController Controller;

    /// <summary>
    /// changeData gets a writable copy of the sample data to alter. Without it, PUEG_DATA is not
    /// set here.
    /// </summary>
    public Screen(Action<string> changeData = null)
    {
        Directory.CreateDirectory(Folder);
        if (changeData != null)
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            foreach (string file in Directory.GetFiles(data))
            {
                File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)));
            }
            Environment.SetEnvironmentVariable("PUEG_DATA", Folder);
            changeData(Folder);
        }
        Environment.SetEnvironmentVariable("PUEG_PRINT_DIR", Folder);
        // The hook is set before the controller is created, so no real message box can open during
        // start.
        TVMessageDialog.Answer = (text, icon, buttons) =>
        {
            Messages.Add(text);
            return Answer;
        };
        Controller = new PuegMessageAccountController();
        Doc.Show();
        Application.DoEvents();
    }

    public TPDocument Doc => Controller.GetVDocument();

    public TVPuegMessageAccountListFrame Frame => Doc.Controls.OfType<TVPuegMessageAccountListFrame>().Single();

    public string Protocol => Path.Combine(Folder, "PuegProtokoll.txt");

    public void History() => Frame.SpecialCaseComboBox.SelectedIndex = 1;

    /// <summary>
    /// Clicks "Laden" and waits until the rows are there.
    /// </summary>
    public string[] Load()
    {
        Doc.LoadButton.PerformClick();
        var watch = Stopwatch.StartNew();
        // Pumps messages while the controller is busy, for at most ten seconds. The assert then
        // fails a load that has not finished.
        while (Controller.IsBusy() && watch.ElapsedMilliseconds < 10000)
        {
            Application.DoEvents();
        }
        Assert.False(Controller.IsBusy());
        return Rows();
    }

    public string[] Rows() => Frame.Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToArray();

    public bool[] Ticks() => Enumerable.Range(0, Frame.Grid.RowCount).Select(i => Frame.Grid.GetCellValueAsBool(0, i)).ToArray();

    public string[] PrintProtocol()
    {
        Doc.PrintButton.PerformClick();
        // Null when no protocol file exists in the folder, as when printing was refused.
        return File.Exists(Protocol) ? File.ReadAllLines(Protocol) : null;
    }

    /// <summary>
    /// Calls a control's protected event method, as a user's click or key would.
    /// </summary>
    public static void Raise(Control control, string method, EventArgs e) =>
        control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });

    public static void Click(Control control) => Raise(control, "OnClick", EventArgs.Empty);

    /// <summary>
    /// The click goes through VStateGrid.OnCellClick, so only a bool cell the state lets edit is
    /// flipped.
    /// </summary>
    public void ClickCell(int col, int row) => Raise(Frame.Grid, "OnCellClick", new DataGridViewCellEventArgs(col, row));

    public void Choose(string criterion, string value)
    {
        // Looks the combo box up by its control name.
        var choice = (ComboBox)Frame.EmployeeExtendedFilterPanel.Controls[criterion];
        choice.SelectedItem = value;
    }

    public void Dispose()
    {
        Doc.Close();
        // Clears the static hook so a later test or program run does not write into this screen's
        // list.
        TVMessageDialog.Answer = null;
        Environment.SetEnvironmentVariable("PUEG_DATA", null);
        Environment.SetEnvironmentVariable("PUEG_PRINT_DIR", null);
        Directory.Delete(Folder, true);
    }
}
