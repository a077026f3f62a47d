/*
 * Drives the extended filter of the history view through Screen. Each test ticks "Filter
 * erweitern", picks values in the criterion combo boxes by control name and checks the personnel
 * numbers that load. The criteria narrow one another, and both "Felder leeren" and unticking the
 * box empty every choice.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PYPuegMessageAccount.Tests;

public class ExtendedFilterTests
{
    /// <summary>
    /// Opens the history view with the extended filter showing. Clicking through OnClick also flips
    /// the box's Checked.
    /// </summary>
    private static Screen Extended()
    {
        var screen = new Screen();
        screen.History();
        Screen.Click(screen.Frame.MoreFilterVCheckBox);
        return screen;
    }

    [Fact]
    public void EachChosenCriterionNarrowsTheList()
    {
        using var screen = Extended();
        screen.Choose("plant", "Werk Nord");
        Assert.Equal(new[] { "1001", "1004" }, screen.Load());
        screen.Choose("department", "Personal");
        Assert.Equal(new[] { "1001" }, screen.Load());
    }

    [Fact]
    public void TheOtherCompanyOffersItsOwnValues()
    {
        using var screen = Extended();
        screen.Doc.CompanyComboBox.SelectedIndex = 1;
        var plants = (ComboBox)screen.Frame.EmployeeExtendedFilterPanel.Controls["plant"];
        // The empty first item is the entry for no choice.
        Assert.Equal(new[] { "", "Werk Ost", "Werk West" }, plants.Items.Cast<string>());
    }

    [Fact]
    public void FelderLeerenAndUntickingEmptyEveryChoice()
    {
        using var screen = Extended();
        var panel = screen.Frame.EmployeeExtendedFilterPanel;
        screen.Choose("plant", "Werk Nord");
        screen.Choose("personincharge2", "Lang");
        Assert.Equal(new[] { "1004" }, screen.Load());
        screen.Frame.ClearFilterFieldsTntButton.PerformClick();
        Assert.Equal("", panel.GetOidPlant() + panel.GetOidPersonInCharge2());
        Assert.Equal(4, screen.Load().Length);
        screen.Choose("costcenter", "KST100");
        // Unticking the box also drops the cost centre picked while it was open, so the next load
        // lists all four rows again.
        Screen.Click(screen.Frame.MoreFilterVCheckBox);
        Assert.Equal("", panel.GetOidCostCenter());
        Assert.Equal(4, screen.Load().Length);
    }
}
