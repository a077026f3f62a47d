/*
 * Checks the screen right after start and the layout changes that follow the user's choices. It
 * covers the top panel height of the monthly, history and extended-filter views, which fields and
 * buttons are enabled, and what "Felder leeren" and a change of company reset. The last test
 * checks that closing the window lets Program.Main return without a message.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PAppli;
using VarCom10;
using VPuegMessageAccount;
using Xunit;

namespace PYPuegMessageAccount.Tests;

public class StartTests
{
    [Fact]
    public void StartShowsMonthlyMessagesOfTheFirstCompany()
    {
        using var screen = new Screen();
        var frame = screen.Frame;
        Assert.Equal("Muster GmbH", screen.Doc.CompanyComboBox.Text);
        Assert.Equal("Monatsmeldungen", frame.SpecialCaseComboBox.Text);
        // 74 is the monthly layout; history gives 160 and the extended filter 285.
        Assert.Equal(74, frame.TopVPanel.Height);
        Assert.False(frame.FromDateVDateField.Enabled || frame.UntilDateVDateField.Enabled);
        Assert.Equal("Aktive Mitarbeiter", frame.ListDisplayForFilterVComboBox.Text);
        Assert.False(screen.Doc.LoadButton.Enabled);
        Assert.True(screen.Doc.PrintButton.Enabled);
    }

    [Fact]
    public void HistoryQueriesOpenTheDatesAndMonthlyMessagesEmptyThem()
    {
        using var screen = new Screen();
        var frame = screen.Frame;
        screen.History();
        Assert.Equal(160, frame.TopVPanel.Height);
        Assert.True(frame.FromDateVDateField.Enabled && frame.UntilDateVDateField.Enabled && screen.Doc.LoadButton.Enabled);
        frame.FromDateVDateField.Text = "01.01.2026";
        frame.UntilDateVDateField.Text = "30.06.2026";
        Screen.Click(frame.MoreFilterVCheckBox);
        // Going back to monthly messages empties and disables both dates and unticks "Filter
        // erweitern".
        frame.SpecialCaseComboBox.SelectedIndex = 0;
        Assert.Equal(74, frame.TopVPanel.Height);
        Assert.Equal("", frame.FromDateVDateField.Text + frame.UntilDateVDateField.Text);
        Assert.False(frame.FromDateVDateField.Enabled || frame.MoreFilterVCheckBox.Checked);
    }

    [Fact]
    public void FilterErweiternShowsTheExtendedFilter()
    {
        using var screen = new Screen();
        screen.History();
        Screen.Click(screen.Frame.MoreFilterVCheckBox);
        Assert.Equal(285, screen.Frame.TopVPanel.Height);
        Screen.Click(screen.Frame.MoreFilterVCheckBox);
        Assert.Equal(160, screen.Frame.TopVPanel.Height);
    }

    [Fact]
    public void FelderLeerenEmptiesTheFilter()
    {
        using var screen = new Screen();
        var frame = screen.Frame;
        screen.History();
        frame.PersNumberVNumberField.Text = "1001";
        frame.SurnameVEdit.Text = "Mei";
        frame.FixedDateOfWithDrawalVDateField.Text = "01.01.2026";
        frame.ListDisplayForFilterVComboBox.SelectedIndex = 1;
        frame.ClearFilterFieldsTntButton.PerformClick();
        Assert.Equal("", frame.PersNumberVNumberField.Text + frame.SurnameVEdit.Text + frame.FixedDateOfWithDrawalVDateField.Text);
        // The status combo goes back to "Aktive Mitarbeiter" rather than being emptied.
        Assert.Equal("Aktive Mitarbeiter", frame.ListDisplayForFilterVComboBox.Text);
    }

    [Fact]
    public void ChoosingTheSecondCompanyResetsTheScreen()
    {
        using var screen = new Screen();
        var frame = screen.Frame;
        screen.History();
        frame.SurnameVEdit.Text = "Mei";
        // Changing company resets the view to monthly messages and empties the filter and the
        // grid.
        screen.Doc.CompanyComboBox.SelectedIndex = 1;
        Assert.Equal("C2", screen.Controller.GetCurrentCompany().ObjectID);
        Assert.Equal("Monatsmeldungen", frame.SpecialCaseComboBox.Text);
        Assert.Equal("", frame.SurnameVEdit.Text);
        Assert.Equal(0, frame.Grid.RowCount);
    }

    [Fact]
    public void ClosingTheWindowEndsTheProgram()
    {
        // This test runs Program.Main rather than Screen, so it sets and clears the dialog hook
        // itself.
        var messages = new List<string>();
        TVMessageDialog.Answer = (text, icon, buttons) =>
        {
            messages.Add(text);
            return DialogResult.OK;
        };
        Form document = null;
        // A Forms timer ticks on the thread of Main's message loop. It closes the first visible
        // TPDocument, and the null check makes sure it is closed only once.
        using var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            if (document == null)
            {
                document = Application.OpenForms.OfType<TPDocument>().FirstOrDefault(f => f.Visible);
                document?.Close();
            }
        };
        timer.Start();
        // Returns only after the closed window has ended the program.
        Program.Main();
        TVMessageDialog.Answer = null;
        Assert.True(document.IsDisposed);
        // No message box may appear while starting or closing.
        Assert.Empty(messages);
    }
}
