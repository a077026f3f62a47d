/*
 * Checks the protocol that "Drucken" writes to PuegProtokoll.txt: its header, which employees each
 * view covers, and the cases where it refuses. When it refuses, it shows a message and writes no
 * file, so Screen.PrintProtocol gives null.
 */
using System.Windows.Forms;
using Xunit;

namespace PYPuegMessageAccount.Tests;

public class PrintTests
{
    /// <summary>
    /// Opens the history view with the given ab- and bis-dates and loads the active list 1001,
    /// 1002, 1004, 1005.
    /// </summary>
    private static Screen History(string from, string until)
    {
        var screen = new Screen();
        screen.History();
        screen.Frame.FromDateVDateField.Text = from;
        screen.Frame.UntilDateVDateField.Text = until;
        screen.Load();
        return screen;
    }

    [Fact]
    public void MonthlyMessagesCoverEveryEmployee()
    {
        using var screen = new Screen();
        string[] protocol = screen.PrintProtocol();
        Assert.Equal("PUEG Monatsmeldungen, Muster GmbH, " + System.DateTime.Today.ToString("MM.yyyy"), protocol[0]);
        Assert.Equal(6, protocol.Length);
        Assert.Equal("1003 Mayer, Clara: Monatsmeldung", protocol[3]);
    }

    [Fact]
    public void HistoryQueriesCoverTheTickedRows()
    {
        using var screen = History("01.01.2026", "30.06.2026");
        screen.ClickCell(0, 1);
        // Rows 1 and 3 of the loaded list are 1002 and 1005.
        screen.ClickCell(0, 3);
        Assert.Equal(new[] { "PUEG Historienanfragen, Muster GmbH, 01.01.2026 - 30.06.2026",
            "1002 Müller, Bernd: Historienanfrage", "1005 Mertens, Emil: Historienanfrage" }, screen.PrintProtocol());
    }

    [Fact]
    public void HistoryQueriesWithoutBisDatumAreRefused()
    {
        using var screen = History("01.01.2026", "");
        Assert.Null(screen.PrintProtocol());
        Assert.Equal(new[] { "Bei der Historienabfrage sind ab-Datum und bis-Datum zu belegen" }, screen.Messages);
    }

    [Fact]
    public void NoTickedRowAsksWhetherToCoverEveryEmployee()
    {
        using var screen = History("01.01.2026", "30.06.2026");
        // Answering No writes no protocol. Answering Yes prints the header plus five lines.
        screen.Answer = DialogResult.No;
        Assert.Null(screen.PrintProtocol());
        Assert.StartsWith("Es wurden keine Mitarbeiter ausgewählt.", screen.Messages[0]);
        screen.Answer = DialogResult.Yes;
        Assert.Equal(6, screen.PrintProtocol().Length);
    }

    [Fact]
    public void AlleMitarbeiterListsTheOthersWithoutMessage()
    {
        using var screen = History("01.01.2026", "30.06.2026");
        screen.ClickCell(0, 0);
        // With the advanced protocol ticked, the unticked rows are listed too, as "keine Meldung".
        screen.Frame.AdvancedProtocolVCheckBox.Checked = true;
        string[] protocol = screen.PrintProtocol();
        Assert.Equal("1001 Meier, Anna: Historienanfrage", protocol[1]);
        Assert.Equal("1002 Müller, Bernd: keine Meldung", protocol[2]);
        Assert.Equal(6, protocol.Length);
    }

    [Fact]
    public void AbDatumAfterBisDatumIsShown()
    {
        using var screen = History("01.07.2026", "30.06.2026");
        screen.ClickCell(0, 0);
        Assert.Null(screen.PrintProtocol());
        Assert.Equal(new[] { "Das ab-Datum 01.07.2026 liegt nach dem bis-Datum 30.06.2026." }, screen.Messages);
    }
}
