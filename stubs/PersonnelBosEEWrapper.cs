// Stand-in for the maker's employee business objects (PersonnelBosEEWrapper), not served by any
// registry: the employments of the sample data (stubs/data/employments.csv), the filter that
// selects them and the callback that loads them.
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using PersonnelStringLists;

namespace PersonnelBosEEWrapper;

public class EEEmployment
{
    private readonly Dictionary<string, string> mFields;

    private EEEmployment(Dictionary<string, string> fields)
    {
        mFields = fields;
        PersonnelNumber = int.TryParse(fields["pnr"], out int pnr) ? pnr : throw new VException("Ungültige Pers.-Nr.: " + fields["pnr"]);
        ValidFrom = VDate.Parse(fields["validfrom"]);
        JournalizedUntil = VDate.Parse(fields["journalizeduntil"]);
        DateOfEntry = VDate.Parse(fields["entry"]);
        DateOfWithDrawal = VDate.Parse(fields["withdrawal"]);
    }

    internal int PersonnelNumber { get; }
    internal VDate ValidFrom { get; }
    internal VDate JournalizedUntil { get; }
    internal VDate DateOfEntry { get; }
    internal VDate DateOfWithDrawal { get; }

    internal string Get(string column) => mFields[column];

    /// <summary>
    /// The sample data keeps the employee on each employment row, so an employment is its own root.
    /// </summary>
    public EEEmployment GetRoot() => this;

    public VDate GetValidFrom() => ValidFrom;

    public string GetObjectID() => mFields["oid"];

    private static IEnumerable<EEEmployment> ReadAll() => SampleData.Read("employments.csv").Select(r => new EEEmployment(r));

    public static List<EEEmployment> GetEEEmployments(string oidCompany) =>
        ReadAll().Where(e => e.Get("company") == oidCompany).ToList();

    /// <summary>
    /// A callback that reads, once started, the employments that match any of the filters, in the
    /// order of the sort, at most maxHits of them.
    /// </summary>
    public static EEEmploymentCallback GetActiveEEEmploymentsCB(List<EEEmploymentFilter> filters, Sortierung sortierung, int maxHits)
    {
        string[] columns = sortierung.GetColumns();
        return new EEEmploymentCallback(() =>
        {
            VDate today = VDate.Today();
            IEnumerable<EEEmployment> result = ReadAll().Where(e => filters.Any(f => f.Matches(e, today)));
            foreach (string column in columns.Reverse())
            {
                result = result.OrderBy(e => e.Get(column), SortComparer);
            }
            return result.Take(maxHits).ToList();
        });
    }

    private static readonly Comparer<string> SortComparer = Comparer<string>.Create((a, b) =>
        int.TryParse(a, out int x) && int.TryParse(b, out int y) ? x.CompareTo(y) : string.CompareOrdinal(a, b));
}

public class EEEmploymentCallback : VCallback<EEEmployment>
{
    public EEEmploymentCallback(Func<IEnumerable<EEEmployment>> source) : base(source)
    {
    }
}

public class EEEmploymentFilter
{
    private string mOidCompany;
    private int? mPnr;
    private string mSurname = "";
    private VDate mFixedDateOfWithDrawal;
    private ListDisplayOfEmployeeEnum mListDisplay;
    private readonly Dictionary<string, string> mOids = new Dictionary<string, string>();

    public void SetOidPCompany(string oid) => mOidCompany = oid;
    public void SetPnr(int pnr) => mPnr = pnr;
    public void SetSurname(string surname) => mSurname = surname ?? "";
    public void SetFixedDateOfWithDrawal(VDate date) => mFixedDateOfWithDrawal = date;
    public void SetListDisplayOfEmployeeEnum(ListDisplayOfEmployeeEnum listDisplay) => mListDisplay = listDisplay;
    public void SetOidPlant(string oid) => mOids["plant"] = oid;
    public void SetOidEmployeeCircle(string oid) => mOids["employeecircle"] = oid;
    public void SetOidEmployeeGroup(string oid) => mOids["employeegroup"] = oid;
    public void SetOidEmployeeFunction(string oid) => mOids["employeefunction"] = oid;
    public void SetOidCostCenter(string oid) => mOids["costcenter"] = oid;
    public void SetOidCostUnit(string oid) => mOids["costunit"] = oid;
    public void SetOidDepartment(string oid) => mOids["department"] = oid;
    public void SetOidOrgUnit(string oid) => mOids["orgunit"] = oid;
    public void SetOidPersonInCharge1(string oid) => mOids["personincharge1"] = oid;
    public void SetOidPersonInCharge2(string oid) => mOids["personincharge2"] = oid;

    /// <summary>
    /// The company always counts; every other criterion only when it is set. The short list leaves
    /// out who withdrew before today, the Stichtag who withdrew before it.
    /// </summary>
    internal bool Matches(EEEmployment e, VDate today) =>
        e.Get("company") == mOidCompany
        && (mPnr == null || e.PersonnelNumber == mPnr)
        && e.Get("surname").StartsWith(mSurname, StringComparison.OrdinalIgnoreCase)
        && !(e.DateOfWithDrawal < mFixedDateOfWithDrawal)
        && !(mListDisplay == ListDisplayOfEmployeeEnum.ListDisplayOfEmployeeEmployeeShort && e.DateOfWithDrawal < today)
        && mOids.All(c => string.IsNullOrEmpty(c.Value) || e.Get(c.Key) == c.Value);
}

public sealed class EmployeeShort : IDisposable
{
    private readonly EEEmployment mRoot;

    public EmployeeShort(EEEmployment root)
    {
        mRoot = root;
    }

    public int GetPersonnelNumber() => mRoot.PersonnelNumber;
    public string GetSurname() => mRoot.Get("surname");
    public string GetFirstname() => mRoot.Get("firstname");
    public VDate GetJournalizedUntil() => mRoot.JournalizedUntil;
    public VDate GetDateOfEntry() => mRoot.DateOfEntry;
    public VDate GetDateOfWithDrawal() => mRoot.DateOfWithDrawal;

    /// <summary>
    /// Holds nothing to release: the employee lives in the sample data.
    /// </summary>
    public void Dispose()
    {
    }
}
