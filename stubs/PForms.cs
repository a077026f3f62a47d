// Stand-in for the maker's forms framework (PForms): the base of the states a document shows, the
// list state that loads its business objects through a callback into a grid, and the print
// helper that writes a report as a text file. Not served by any registry.
using System;
using System.Collections.Generic;
using System.IO;
using BaseWrapper;
using PAppli;
using PersonnelReportsStringLists;
using VarCom10;

namespace PForms;

public class EmptyData
{
}

public class DataSource<TBo, TData>
{
}

/// <summary>
/// The lines of a report.
/// </summary>
public class VPrintCallback
{
    public VPrintCallback(List<string> lines)
    {
        Lines = lines;
    }

    public List<string> Lines { get; }
}

/// <summary>
/// Renders a report. With the text export format it writes the report to PuegProtokoll.txt in the
/// folder named by PUEG_PRINT_DIR, else in the temporary folder.
/// </summary>
public class PPrintHelper
{
    private ReportExportFormatEnum? mFormat;

    public void ChangeReportExportFormat(ReportExportFormatEnum format) => mFormat = format;

    private static string GetTextFile() =>
        Path.Combine(Environment.GetEnvironmentVariable("PUEG_PRINT_DIR") ?? Path.GetTempPath(), "PuegProtokoll.txt");

    public void Print(VPrintCallback report)
    {
        if (mFormat == ReportExportFormatEnum.ReportExportFormatText)
        {
            File.WriteAllLines(GetTextFile(), report.Lines);
        }
    }
}

public abstract class PState : IDisposable
{
    protected PDocumentController mDocumentController;

    protected PPrintHelper mPrintHelper = new PPrintHelper();

    protected bool mChanged;

    private bool mPrinting;

    protected PState(PDocumentController controller)
    {
        mDocumentController = controller;
    }

    public abstract TVTranslator GetTranslator();

    public abstract string GetId();

    public abstract void UpdateActions();

    public abstract bool IsCompanySelectable();

    public abstract bool IsReloadable();

    public abstract bool IsPrintable();

    public abstract bool IsSaveable();

    public abstract VPrintCallback GetPrintCallback();

    public abstract void Load();

    /// <summary>
    /// Selects the controller's current company in the document as the user would, which raises
    /// CompanySelectionChanged.
    /// </summary>
    public virtual void Initialize()
    {
        mDocumentController.GetVDocument().SelectCompany(mDocumentController.GetCurrentCompany());
    }

    public virtual void CompanySelectionChanged(int index)
    {
        mDocumentController.SetCurrentCompany(index);
    }

    public bool IsPrintStopActionEnabled() => mPrinting;

    public virtual void Print()
    {
        VPrintCallback report = GetPrintCallback();
        if (report == null)
        {
            return;
        }
        mPrinting = true;
        try
        {
            mPrintHelper.Print(report);
        }
        finally
        {
            mPrinting = false;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
    }
}

/// <summary>
/// A list state: grid row i always shows mBos[i].
/// </summary>
public abstract class PCallbackListState<TBo, TCallback, TData> : PState, IVGridState
    where TBo : class
    where TCallback : VCallback<TBo>
{
    protected VStateGrid mGrid;

    protected List<TBo> mBos = new List<TBo>();

    protected int mPos = -1;

    private TCallback mCallback;

    private Guard mLoadGuard;

    protected PCallbackListState(PDocumentController controller, VStateGrid grid) : base(controller)
    {
        mGrid = grid;
    }

    public abstract void FillData();

    public abstract void RetrieveData();

    public abstract bool SetSelected(int pos);

    public abstract void SetmPos();

    public abstract void SetGridFormat();

    public abstract TCallback GetCallback();

    public abstract VCellFormatter GridGetCellFormatter(int col, int row);

    public abstract bool GridIsCellEditable(int col, int row);

    public bool IsValid() => IsValid(mPos);

    public bool IsValid(int row) => row >= 0 && row < mBos.Count;

    public TBo GetSelected() => mBos[mPos];

    public TBo GetPos(int row) => mBos[row];

    public void ClearBos()
    {
        mBos.Clear();
        mGrid.Rows.Clear();
        mPos = -1;
    }

    /// <summary>
    /// Drops the rows and starts the callback; the controller stays busy until Finished.
    /// </summary>
    public override void Load()
    {
        ClearBos();
        mCallback = GetCallback();
        if (mCallback != null)
        {
            mLoadGuard = new Guard(mDocumentController);
            mCallback.Start();
        }
    }

    public virtual TBo PopFront(TCallback cb) => cb.PopFront();

    /// <summary>
    /// Takes every business object of the callback into mBos and a grid row, then sets mPos.
    /// </summary>
    public virtual void Finished()
    {
        TBo bo;
        while ((bo = PopFront(mCallback)) != null)
        {
            mBos.Add(bo);
            mGrid.Rows.Add();
            SetSelected(mBos.Count - 1);
            FillData();
        }
        mCallback = null;
        SetmPos();
        mLoadGuard?.Dispose();
        mLoadGuard = null;
    }
}
