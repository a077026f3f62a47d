// Stand-in for the maker's string lists of the personnel module (PersonnelStringLists), not served
// by any registry: the list displays of employees and their texts, in the order of the enum.
using System.Collections.Generic;

namespace PersonnelStringLists;

public enum ListDisplayOfEmployeeEnum
{
    ListDisplayOfEmployeeEmployeeShort,
    ListDisplayOfEmployeeFullInfo,
}

public class ListDisplayOfEmployeeEnumStringList : List<string>
{
    public ListDisplayOfEmployeeEnumStringList() : base(new[] { "Aktive Mitarbeiter", "Alle Mitarbeiter" })
    {
    }

    public int GetIndex(ListDisplayOfEmployeeEnum value) => (int)value;

    public ListDisplayOfEmployeeEnum GetEnum(int index) => (ListDisplayOfEmployeeEnum)index;
}
