/*
 * Checks the "Laden" path of the history view: which rows each filter gives, how cells are
 * formatted and painted, and how ticks behave. It also checks how the MaxHitsForCallback option
 * cuts the list and how bad data or a bad date is reported. Every load goes through Screen.Load,
 * which waits until the controller is no longer busy.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PYPuegMessageAccount.Tests;

public class LoadTests
{
    [Fact]
    public void LadenListsTheActiveEmployeesByPersonnelNumber()
    {
        using var screen = new Screen();
        screen.History();
        // 1003 is missing under the default "Aktive Mitarbeiter". It appears only with the status
        // combo on its second entry.
        Assert.Equal(new[] { "1001", "1002", "1004", "1005" }, screen.Load());
        var grid = screen.Frame.Grid;
        Assert.Equal(new[] { false, false, false, false }, screen.Ticks());
        Assert.Equal("Meier, Anna", grid[2, 0].Value);
        // FormattedValue runs OnCellFormatting, so these are the texts the state's formatters
        // give: dates as dd.MM.yyyy, and an empty text for the third of these columns in this row.
        Assert.Equal(new[] { "30.11.2026", "01.01.2020", "" }, new[] { grid[3, 0].FormattedValue, grid[4, 0].FormattedValue, grid[5, 0].FormattedValue });
    }

    [Fact]
    public void NameStichtagAndStatusNarrowAndWidenTheList()
    {
        using var screen = new Screen();
        var frame = screen.Frame;
        screen.History();
        frame.SurnameVEdit.Text = "m";
        // A lowercase "m" still matches Meier, Müller and Mertens.
        Assert.Equal(new[] { "1001", "1002", "1005" }, screen.Load());
        frame.FixedDateOfWithDrawalVDateField.Text = "01.06.2027";
        // A Stichtag of 01.06.2027 drops 1005. Moving it to 01.01.2025 with the second status
        // entry brings 1005 back and adds the inactive 1003.
        Assert.Equal(new[] { "1001", "1002" }, screen.Load());
        frame.FixedDateOfWithDrawalVDateField.Text = "01.01.2025";
        frame.ListDisplayForFilterVComboBox.SelectedIndex = 1;
        Assert.Equal(new[] { "1001", "1002", "1003", "1005" }, screen.Load());
        // Row 2 is 1003 and is painted red; row 3, 1005, is not.
        Assert.Equal(Color.Red, PaintPersonnelNumber(screen, 2));
        Assert.NotEqual(Color.Red, PaintPersonnelNumber(screen, 3));
    }

    private static Color PaintPersonnelNumber(Screen screen, int row)
    {
        var grid = screen.Frame.Grid;
        // The test reads the colour back from the style it passes in, so the grid's painting has
        // to set it on e.CellStyle.
        var style = new DataGridViewCellStyle();
        using var graphics = grid.CreateGraphics();
        var e = new DataGridViewCellPaintingEventArgs(grid, graphics, Rectangle.Empty, Rectangle.Empty, row, 1, DataGridViewElementStates.None,
            null, null, "", style, new DataGridViewAdvancedBorderStyle(), DataGridViewPaintParts.All);
        Screen.Raise(grid, "OnCellPainting", e);
        return style.ForeColor;
    }

    [Fact]
    public void PersonnelNumberSearchShowsAllAndTicksTheRow()
    {
        using var screen = new Screen();
        screen.History();
        screen.Frame.PersNumberVNumberField.Text = "1003";
        // The number search finds the inactive 1003, switches the status combo to "Alle
        // Mitarbeiter" and ticks the found row.
        Assert.Equal(new[] { "1003" }, screen.Load());
        Assert.Equal("Alle Mitarbeiter", screen.Frame.ListDisplayForFilterVComboBox.Text);
        Assert.Equal(new[] { true }, screen.Ticks());
    }

    [Fact]
    public void OnlyTheTickColumnChangesAndAuswahlUmkehrenFlipsEveryTick()
    {
        using var screen = new Screen();
        var frame = screen.Frame;
        screen.History();
        Assert.False(frame.AuswahlUmkehrenButton.Enabled);
        screen.Load();
        screen.ClickCell(0, 1);
        // Column 1 holds the personnel number. The click leaves every tick as it was, because only
        // a bool cell the state marks editable flips.
        screen.ClickCell(1, 2);
        Assert.Equal(new[] { false, true, false, false }, screen.Ticks());
        Assert.Equal("1004", frame.Grid[1, 2].Value.ToString());
        Assert.True(frame.Grid.ReadOnly);
        frame.AuswahlUmkehrenButton.PerformClick();
        Assert.Equal(new[] { true, false, true, true }, screen.Ticks());
        frame.SpecialCaseComboBox.SelectedIndex = 0;
        Assert.False(frame.AuswahlUmkehrenButton.Enabled);
    }

    [Theory]
    [InlineData("option,value\nMaxHitsForCallback,2\n", 2)]
    [InlineData("option,value\n", 4)]
    public void MaxHitsCutTheList(string options, int rows)
    {
        using var screen = new Screen(folder => File.WriteAllText(Path.Combine(folder, "options.csv"), options));
        screen.History();
        Assert.Equal(rows, screen.Load().Length);
    }

    [Fact]
    public void UnreadableDataIsShownOnceAndTheScreenStaysUsable()
    {
        string employments = null;
        using var screen = new Screen(folder => employments = Path.Combine(folder, "employments.csv"));
        screen.History();
        string good = File.ReadAllText(employments);
        File.AppendAllText(employments, "E9,C1,broken\n");
        Assert.Empty(screen.Load());
        Assert.Single(screen.Messages);
        Assert.Contains("Zeile 10", screen.Messages[0]);
        File.WriteAllText(employments, good);
        // After the file is restored, the next load works and adds no second message.
        Assert.Equal(4, screen.Load().Length);
        Assert.Single(screen.Messages);
    }

    [Fact]
    public void AWrongStichtagIsShownAndLoadsNothing()
    {
        using var screen = new Screen();
        screen.History();
        // 31 February does not exist, so the date is refused, nothing loads and "Laden" stays
        // enabled.
        screen.Frame.FixedDateOfWithDrawalVDateField.Text = "31.02.2026";
        Assert.Empty(screen.Load());
        Assert.Equal(new[] { "Ungültiges Datum: 31.02.2026" }, screen.Messages);
        Assert.True(screen.Doc.LoadButton.Enabled);
    }
}
