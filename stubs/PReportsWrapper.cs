// Stand-in for the maker's report library (PReportsWrapper), not served by any registry: creates
// the PUEG data of a company from the sample data as the lines of a protocol.
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using PersonnelBosEEWrapper;
using PForms;
using PGlobalBos;

namespace PReportsWrapper;

public static class Pueg
{
    /// <summary>
    /// Both dates empty: monthly messages for this month; else history queries for from to until.
    /// The messages cover the given employments, or every employment of the company when none is
    /// given; with advancedProtocol the company's other employees are listed without a message.
    /// </summary>
    public static VPrintCallback CreatePuegData(string oidCompany, VDate from, VDate until, List<string> oids, bool advancedProtocol)
    {
        bool monthly = from.IsEmpty() && until.IsEmpty();
        if (!monthly && (from.IsEmpty() || until.IsEmpty()))
        {
            throw new VException("Für Historienanfragen sind ab-Datum und bis-Datum zu belegen.");
        }
        if (from > until)
        {
            throw new VException("Das ab-Datum " + from + " liegt nach dem bis-Datum " + until + ".");
        }
        PCompany company = PCompany.GetCompanies().FirstOrDefault(c => c.ObjectID == oidCompany)
            ?? throw new VException("Die Firma " + oidCompany + " gibt es nicht.");
        string period = monthly ? VDate.Today().ToString().Substring(3) : from + " - " + until;
        var lines = new List<string> { "PUEG " + (monthly ? "Monatsmeldungen" : "Historienanfragen") + ", " + company.Name + ", " + period };
        foreach (EEEmployment e in EEEmployment.GetEEEmployments(oidCompany).OrderBy(e => e.PersonnelNumber))
        {
            bool covered = oids.Count == 0 || oids.Contains(e.GetObjectID());
            if (covered || advancedProtocol)
            {
                using var employee = new EmployeeShort(e.GetRoot());
                lines.Add(employee.GetPersonnelNumber() + " " + employee.GetSurname() + ", " + employee.GetFirstname() + ": "
                    + (!covered ? "keine Meldung" : monthly ? "Monatsmeldung" : "Historienanfrage"));
            }
        }
        return new VPrintCallback(lines);
    }
}
