// Stand-in for the maker's BaseWrapper library (not served by any registry): the exception types,
// the date value, the sort order, the busy guard, the callback that loads business objects on a
// worker thread, and the reader of the sample data in stubs/data.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using PAppli;

namespace BaseWrapper;

public class VException : Exception
{
    public VException(string message) : base(message)
    {
    }
}

public class InternalException : Exception
{
}

/// <summary>
/// A day, or the empty date. Equal days compare equal with ==; the text form is dd.MM.yyyy.
/// </summary>
public readonly struct VDate
{
    private const string FORMAT = "dd.MM.yyyy";

    private readonly DateTime? mDate;

    private VDate(DateTime date)
    {
        mDate = date.Date;
    }

    public static VDate Today() => new VDate(DateTime.Today);

    /// <summary>
    /// Empty text gives the empty date; any other text must be a dd.MM.yyyy date.
    /// </summary>
    public static VDate Parse(string text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            return default;
        }
        if (!DateTime.TryParseExact(text.Trim(), FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
        {
            throw new VException("Ungültiges Datum: " + text);
        }
        return new VDate(date);
    }

    public bool IsEmpty() => mDate == null;

    public static bool operator ==(VDate a, VDate b) => a.mDate == b.mDate;

    public static bool operator !=(VDate a, VDate b) => a.mDate != b.mDate;

    /// <summary>
    /// True only when both dates are set and a lies before b.
    /// </summary>
    public static bool operator <(VDate a, VDate b) => a.mDate < b.mDate;

    public static bool operator >(VDate a, VDate b) => a.mDate > b.mDate;

    public override bool Equals(object obj) => obj is VDate other && this == other;

    public override int GetHashCode() => mDate.GetHashCode();

    public override string ToString() => mDate?.ToString(FORMAT, CultureInfo.InvariantCulture) ?? "";
}

/// <summary>
/// The sort order of a query: the data columns to sort by, the first one first.
/// </summary>
public sealed class Sortierung : IDisposable
{
    private readonly List<string> mColumns;

    public Sortierung(params string[] columns)
    {
        mColumns = new List<string>(columns);
    }

    public string[] GetColumns() => mColumns.ToArray();

    public void Dispose() => mColumns.Clear();
}

/// <summary>
/// Holds the document controller busy until disposed.
/// </summary>
public sealed class Guard : IDisposable
{
    private PDocumentController mController;

    public Guard(PDocumentController controller)
    {
        mController = controller;
        mController.mBusy++;
    }

    public void Dispose()
    {
        if (mController != null)
        {
            mController.mBusy--;
            mController = null;
        }
    }
}

/// <summary>
/// Reads the business objects from its source on a worker thread once Start is called. The reader
/// takes them with PopFront. A VException while reading is raised as EventException; EventFinish
/// always follows, with the number of objects read.
/// </summary>
public abstract class VCallback<T> where T : class
{
    private readonly ConcurrentQueue<T> mQueue = new ConcurrentQueue<T>();

    private readonly Func<IEnumerable<T>> mSource;

    public event Action<int> EventFinish;

    public event Action<VException> EventException;

    protected VCallback(Func<IEnumerable<T>> source)
    {
        mSource = source;
    }

    public void Start()
    {
        new Thread(Run) { IsBackground = true }.Start();
    }

    private void Run()
    {
        int count = 0;
        try
        {
            foreach (T item in mSource())
            {
                mQueue.Enqueue(item);
                count++;
            }
        }
        catch (VException ex)
        {
            EventException?.Invoke(ex);
        }
        EventFinish?.Invoke(count);
    }

    public T PopFront() => mQueue.TryDequeue(out T item) ? item : null;
}

/// <summary>
/// Reads a CSV file of the sample data: the folder named by PUEG_DATA, else data/ beside the
/// program. The first line names the columns. A file that is missing or does not fit its header
/// throws a VException.
/// </summary>
public static class SampleData
{
    public static List<Dictionary<string, string>> Read(string file)
    {
        string folder = Environment.GetEnvironmentVariable("PUEG_DATA")
            ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        string path = Path.Combine(folder, file);
        string[] lines;
        try
        {
            lines = File.ReadAllLines(path);
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
        {
            throw new VException("Die Datei " + path + " kann nicht gelesen werden: " + ex.Message);
        }
        var rows = new List<Dictionary<string, string>>();
        if (lines.Length == 0)
        {
            throw new VException("Die Datei " + path + " ist leer.");
        }
        string[] header = lines[0].Split(',');
        for (int i = 1; i < lines.Length; i++)
        {
            if (lines[i].Trim().Length == 0)
            {
                continue;
            }
            string[] values = lines[i].Split(',');
            if (values.Length != header.Length)
            {
                throw new VException("Die Datei " + path + " ist in Zeile " + (i + 1) + " nicht lesbar.");
            }
            var row = new Dictionary<string, string>();
            for (int c = 0; c < header.Length; c++)
            {
                row[header[c].Trim()] = values[c].Trim();
            }
            rows.Add(row);
        }
        return rows;
    }
}
