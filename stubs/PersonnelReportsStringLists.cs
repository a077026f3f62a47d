// Stand-in for the maker's report string lists (PersonnelReportsStringLists), not served by any
// registry: the export format of a report.
namespace PersonnelReportsStringLists;

public enum ReportExportFormatEnum
{
    ReportExportFormatText,
}
