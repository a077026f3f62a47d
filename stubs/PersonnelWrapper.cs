// Stand-in for the maker's PersonnelWrapper library: the system options of the sample data
// (stubs/data/options.csv). Not served by any registry.
using System.Linq;
using BaseWrapper;

namespace PersonnelWrapper;

public class SystemOptions
{
    private readonly string mMaxHits;

    private SystemOptions(string maxHits)
    {
        mMaxHits = maxHits;
    }

    public static SystemOptions GetSystemOptions() =>
        new SystemOptions(SampleData.Read("options.csv").FirstOrDefault(r => r["option"] == "MaxHitsForCallback")?["value"]);

    /// <summary>
    /// Throws a VException when the option is missing or is no positive number.
    /// </summary>
    public int GetMaxHitsForCallback()
    {
        if (!int.TryParse(mMaxHits, out int maxHits) || maxHits <= 0)
        {
            throw new VException("Die Systemoption MaxHitsForCallback fehlt oder ist ungültig.");
        }
        return maxHits;
    }
}
