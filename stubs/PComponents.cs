// Stand-in for the maker's component library (PComponents), not served by any registry: the
// extended employee filter, one labelled choice per criterion, offered from the company's
// employments in the sample data.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PersonnelBosEEWrapper;

namespace PComponents;

public class TPEmployeeExtendedFilterPanel : UserControl
{
    private static readonly string[,] CRITERIA =
    {
        { "plant", "Betrieb" }, { "employeecircle", "Mitarbeiterkreis" }, { "employeegroup", "Mitarbeitergruppe" },
        { "employeefunction", "Funktion" }, { "costcenter", "Kostenstelle" }, { "costunit", "Kostenträger" },
        { "department", "Abteilung" }, { "orgunit", "Org.-Einheit" }, { "personincharge1", "Sachbearbeiter 1" },
        { "personincharge2", "Sachbearbeiter 2" },
    };

    private readonly Dictionary<string, ComboBox> mChoices = new Dictionary<string, ComboBox>();

    private int mLeftMarginColumn1;

    private int mLeftMarginColumn2;

    public TPEmployeeExtendedFilterPanel()
    {
        for (int i = 0; i < CRITERIA.GetLength(0); i++)
        {
            var choice = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200, Name = CRITERIA[i, 0] };
            var label = new Label { Text = CRITERIA[i, 1], AutoSize = false, Width = 110, TextAlign = System.Drawing.ContentAlignment.MiddleRight };
            mChoices.Add(CRITERIA[i, 0], choice);
            Controls.Add(label);
            Controls.Add(choice);
        }
        LayoutChoices();
    }

    /// <summary>
    /// Where the choices of the first and the second column begin; their labels stand left of them.
    /// </summary>
    public int LeftMarginColumn1
    {
        get => mLeftMarginColumn1;
        set { mLeftMarginColumn1 = value; LayoutChoices(); }
    }

    public int LeftMarginColumn2
    {
        get => mLeftMarginColumn2;
        set { mLeftMarginColumn2 = value; LayoutChoices(); }
    }

    private void LayoutChoices()
    {
        for (int i = 0; i < Controls.Count / 2; i++)
        {
            int left = i % 2 == 0 ? mLeftMarginColumn1 : mLeftMarginColumn2;
            int top = 3 + i / 2 * 25;
            Controls[2 * i].SetBounds(left - 114, top, 110, 21);
            Controls[2 * i + 1].Location = new System.Drawing.Point(left, top);
        }
    }

    /// <summary>
    /// Offers each criterion's values among the company's employments, after an empty choice.
    /// </summary>
    public void SetCompany(string oidCompany)
    {
        List<EEEmployment> employments = EEEmployment.GetEEEmployments(oidCompany);
        foreach (KeyValuePair<string, ComboBox> choice in mChoices)
        {
            choice.Value.Items.Clear();
            choice.Value.Items.Add("");
            choice.Value.Items.AddRange(employments.Select(e => e.Get(choice.Key)).Where(v => v.Length > 0).Distinct().OrderBy(v => v).ToArray<object>());
            choice.Value.SelectedIndex = 0;
        }
    }

    public void ClearFilterFields()
    {
        foreach (ComboBox choice in mChoices.Values)
        {
            choice.SelectedIndex = choice.Items.Count > 0 ? 0 : -1;
        }
    }

    private string GetOid(string criterion) => mChoices[criterion].SelectedItem as string ?? "";

    public string GetOidPlant() => GetOid("plant");
    public string GetOidEmployeeCircle() => GetOid("employeecircle");
    public string GetOidEmployeeGroup() => GetOid("employeegroup");
    public string GetOidEmployeeFunction() => GetOid("employeefunction");
    public string GetOidCostCenter() => GetOid("costcenter");
    public string GetOidCostUnit() => GetOid("costunit");
    public string GetOidDepartment() => GetOid("department");
    public string GetOidOrgUnit() => GetOid("orgunit");
    public string GetOidPersonInCharge1() => GetOid("personincharge1");
    public string GetOidPersonInCharge2() => GetOid("personincharge2");
}
