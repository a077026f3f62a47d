// Stand-in for the maker's global business objects (PGlobalBos): the companies of the sample data
// (stubs/data/companies.csv). Not served by any registry.
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace PGlobalBos;

public class PCompany
{
    public string ObjectID { get; }

    public string Name { get; }

    private PCompany(string objectID, string name)
    {
        ObjectID = objectID;
        Name = name;
    }

    public static List<PCompany> GetCompanies() =>
        SampleData.Read("companies.csv").Select(r => new PCompany(r["oid"], r["name"])).ToList();

    public override string ToString() => Name;
}
