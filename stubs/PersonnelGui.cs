// Stand-in for the maker's personnel GUI helpers (PersonnelGui), not served by any registry.
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelBosEEWrapper;
using VarCom10;

namespace PersonnelGui;

public static class PHelper
{
    /// <summary>
    /// Paints the cell red when the employee withdrew before today.
    /// </summary>
    public static void MarkWithDrawalEE(DataGridViewCellPaintingEventArgs e, EmployeeShort employeeShort, VStateGrid grid)
    {
        if (employeeShort.GetDateOfWithDrawal() < VDate.Today())
        {
            e.CellStyle.ForeColor = Color.Red;
            e.CellStyle.SelectionForeColor = Color.Red;
        }
    }
}
