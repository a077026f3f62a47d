/*
 * Lists the active employments of the current company in a grid and turns the rows checked in
 * column 0 into a report print callback. Initialize registers this state on the frame and grid and
 * resets the filters. GetCallback builds a filter from the frame's fields, starts the employment
 * query and subscribes HandleFinished and HandleCallbackException to it. HandleFinished runs
 * Finished through the document's Invoke, which shows any stored exception and refreshes the check
 * state. Special-case index 1 is a history query that needs from and until dates, and
 * Dispose(true) detaches the state through Clean.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelBosEEWrapper;
using PersonnelGui;
using PersonnelReportsStringLists;
using PersonnelStringLists;
using PersonnelWrapper;
using PForms;
using PReportsWrapper;
using VarCom10;

namespace VPuegMessageAccount;

public class PuegMessageAccountListState : PCallbackListState<EEEmployment, EEEmploymentCallback, EmptyData>
{
    public static string STATE_ID = "PuegMessageAccountListState";

    /// <summary>
    /// Frame that owns the filter fields, the special-case combo box, the top panel whose height
    /// changes with the mode, and the reverse-selection action.
    /// </summary>
    private TVPuegMessageAccountListFrame mFrame;

    private PuegMessageAccountController mController; 

    private DataSource<EEEmployment, EmptyData> mDataSource;

    /// <summary>
    /// Pending error. Finished shows and disposes it, PopFront refuses to continue while it is set,
    /// and GetCallback disposes and clears it before each new query.
    /// </summary>
    private VException mException;

    /// <summary>
    /// Backs the list-display combo box and maps between its selected index and
    /// ListDisplayOfEmployeeEnum, both in ClearFilterFields and in GetFilter.
    /// </summary>
    private ListDisplayOfEmployeeEnumStringList mListDisplayStringListForFilter;

    private bool mResetSelect;

    /// <summary>
    /// Gives Finished a concrete delegate type, which HandleFinished needs so that it can pass
    /// Finished to Invoke.
    /// </summary>
    private delegate void FinishedDelegate();

    /// <summary>
    /// The base receives frame.Grid, so mGrid is the frame's grid. The combo box gets its items
    /// here, before any call that selects an entry by index.
    /// </summary>
    public PuegMessageAccountListState(PuegMessageAccountController controller, TVPuegMessageAccountListFrame frame)
        : base(controller, frame.Grid)
    {
        mFrame = frame;
        mController = controller;
        mListDisplayStringListForFilter = new ListDisplayOfEmployeeEnumStringList();
        mFrame.ListDisplayForFilterVComboBox.VItems = mListDisplayStringListForFilter;
    }

    /// <summary>
    /// Releases the pending exception and detaches this state from the frame and the grid. Only
    /// Dispose(true) calls it.
    /// </summary>
    private void Clean()
    {
        IDisposable disposable = mException as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }
        mFrame.SetState(null);
        mGrid.SetState(null);
    }

    public override TVTranslator GetTranslator()
    {
        return mFrame.ListTranslator;
    }

    /// <summary>
    /// The state is registered on the frame and grid before base.Initialize runs. After that the
    /// filters are cleared and the extended filter panel is bound to the current company.
    /// </summary>
    public override void Initialize()
    {
        mFrame.SetState(this);
        mGrid.SetState(this);
        base.Initialize();
        ClearFilterFields();
        mFrame.EmployeeExtendedFilterPanel.SetCompany(mController.GetCurrentCompany().ObjectID);
        mDocumentController.UpdateActions();
    }

    /// <summary>
    /// Writes the employee at mPos into the grid: an unchecked flag, the personnel number,
    /// "Surname, Firstname", and three date columns. The Guard and the EmployeeShort are both
    /// disposed when the block ends.
    /// </summary>
    public override void FillData()
    {
        mGrid.EditorMode = false;
        if (IsValid())
        {
            using (Guard guard = new Guard(mDocumentController))
            using (EmployeeShort employeeShort = new EmployeeShort(GetSelected().GetRoot()))
            {
                // Writing false here means that refilling a row removes any check it had before.
                mGrid.SetCellValue(0, mPos, false);
                mGrid.SetCellValue(1, mPos, employeeShort.GetPersonnelNumber());
                mGrid.SetCellValue(2, mPos, employeeShort.GetSurname() + ", " + employeeShort.GetFirstname());
                mGrid.SetCellValue(3, mPos, employeeShort.GetJournalizedUntil());
                mGrid.SetCellValue(4, mPos, employeeShort.GetDateOfEntry());
                mGrid.SetCellValue(5, mPos, employeeShort.GetDateOfWithDrawal());
            }
        }
    }

    public override void RetrieveData()
    {
    }

    public override string GetId()
    {
        return STATE_ID;
    }

    public override void UpdateActions()
    {
    }

    /// <summary>
    /// Only records the position and always accepts it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool SetSelected(int pos)
    {
        mPos = pos;
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool IsCompanySelectable()
    {
        return true;
    }

    /// <summary>
    /// Column 0 is a boolean check and columns 3 to 5 are dates. Columns 1, 2 and any other column
    /// get no formatter.
    /// </summary>
    public override VCellFormatter GridGetCellFormatter(int col, int row)
        {
        switch (col)
        {
            case 0:
                return new VBoolCellFormatter();
            case 1:
            case 2:
                return null;
            case 3:
            case 4:
            case 5:
                return new VDateCellFormatter();
            default:
                return null;
        }
    }

    /// <summary>
    /// Only the check column of a valid row can be edited. For example, col 0 on a valid row
    /// returns true, while col 3 returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool GridIsCellEditable(int col, int row)
    {
        if (!IsValid(row))
        {
            return false;
        }
        if (col == 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Sets mPos to the last row whose valid-from date equals the controller's date. For dates A,
    /// B, B and a controller date of B, mPos becomes 2. If no row matches, mPos stays as it was.
    /// </summary>
    public override void SetmPos()
    {
        for (var i = 0; i < mBos.Count; i++)
        {
            if (mBos[i].GetValidFrom() == mController.GetmVDate())
            {
                mPos = i;
            }
        }
    }

    /// <summary>
    /// When the company changes, the list and filters are cleared, the panel is rebound to the new
    /// company, and the mode goes back to index 0. SpecialCaseComboBoxChange is then called
    /// directly so that the panel and the date fields follow the new mode.
    /// </summary>
    public override void CompanySelectionChanged(int index)
    {
        base.CompanySelectionChanged(index);
        ClearBos();
        ClearFilterFields();
        mFrame.EmployeeExtendedFilterPanel.SetCompany(mController.GetCurrentCompany().ObjectID);
        mFrame.SpecialCaseComboBox.SelectedIndex = 0;
        SpecialCaseComboBoxChange();
        UpdateActions();
    }

    /// <summary>
    /// View indices are converted to data indices before the row is looked up. Only the
    /// personnel-number column is marked, and only when rows are loaded.
    /// </summary>
    public void GridDrawCell(DataGridViewCellPaintingEventArgs e)
    {
        var col = mGrid.CellToDataColumnIndex(e.ColumnIndex);
        var row = mGrid.CellToDataRowIndex(e.RowIndex);
        if (col == 1 && mGrid.IsRowIndexValid(row) && (mBos != null) && (mBos.Count > 0))
        {
            using (EmployeeShort employeeShort = new EmployeeShort(GetPos(row).GetRoot()))
            {
                PHelper.MarkWithDrawalEE(e, employeeShort, mGrid);
            }
        }
    }


    /// <summary>
    /// Reloading is offered only when a special case other than the first entry is selected.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool IsReloadable()
    {
        return mFrame.SpecialCaseComboBox.SelectedIndex > 0;
    }

    /// <summary>
    /// maxHits comes from the system options and falls back to 1000 if reading them throws
    /// VException. The sort object is disposed in the finally block, whether or not the query
    /// throws. Events are attached only when a callback was returned.
    /// </summary>
    public override EEEmploymentCallback GetCallback()
    {
        IDisposable disposable = mException as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }
        mException = null;
        Sortierung sortierung = default;
        int maxHits;
        try
        {
            maxHits = SystemOptions.GetSystemOptions().GetMaxHitsForCallback();
        }
        catch (VException)
        {
            maxHits = 1000;
        }
        PuegMessageAccountController.GetSortierung(ref sortierung);
        EEEmploymentCallback cb;
        try
        {
            cb = EEEmployment.GetActiveEEEmploymentsCB(GetFilter(), sortierung, maxHits);
        }
        finally
        {
            sortierung?.Dispose();
        }
        if (cb != null)
        {
            cb.EventFinish += HandleFinished;
            cb.EventException += HandleCallbackException;
        }
        return cb;
    }

    /// <summary>
    /// With disposing false only the base class is disposed, so Clean is skipped and the frame and grid
    /// are not touched. With disposing true Clean runs first, and base.Dispose(true) still runs if Clean
    /// throws.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (!disposing)
        {
            base.Dispose(false);
            return;
        }
        try
        {
            Clean();
        }
        finally
        {
            base.Dispose(true);
        }
    }
    
    /// <summary>
    /// Runs the base handling first. A stored exception is then shown once, disposed and cleared,
    /// and the reverse-selection action and auto-check are refreshed.
    /// </summary>
    public override void Finished()
    {
        base.Finished();
        if (mException != null)
        {
            mDocumentController.ShowException(mException);
            IDisposable disposable = mException as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            mException = null;
        }
        ReverseSelectionActionCheck();
    }

    /// <summary>
    /// Stops taking items from the callback while an error is pending.
    /// </summary>
    public override EEEmployment PopFront(EEEmploymentCallback cb)
    {
        if (mException != null)
        {
            throw new InternalException();
        }
        return base.PopFront(cb);
    }

    /// <summary>
    /// Errors raised by the callback are shown and disposed at once. They are not stored in
    /// mException.
    /// </summary>
    public void HandleCallbackException(VException ex)
    {
        mDocumentController.ShowException(ex);
        IDisposable disposable = ex as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }
    }

    /// <summary>
    /// Switches the export format to text before base.Print builds the report.
    /// </summary>
    public override void Print()
    {
        if (mPrintHelper != null)
        {
            mPrintHelper.ChangeReportExportFormat(ReportExportFormatEnum.ReportExportFormatText);
        }
        base.Print();
        mController.UpdateActions();
    }

    /// <summary>
    /// Grid row i is taken to be mBos[i], and each checked row adds that employment's object ID. In
    /// history mode, a missing date cancels with null once the message is confirmed with OK. An
    /// empty selection asks first: No cancels, Yes passes the empty list on. A VException is shown
    /// and null is returned.
    /// </summary>
    public override VPrintCallback GetPrintCallback()
    {
        using (VWaitCursor vWaitCursor = new VWaitCursor())
        {
            List<string> list = new List<string>();
            for (var i = 0; i < mGrid.GetRowCount(); i++)
            {
                if (mGrid.GetCellValueAsBool(0, i))
                {
                    list.Add(mBos[i].GetObjectID());
                }
            }
            if (mFrame.SpecialCaseComboBox.SelectedIndex == 1)
            {
                if (mFrame.FromDateVDateField.Text.Trim().Length == 0 || mFrame.UntilDateVDateField.Text.Trim().Length == 0)
                {
                    if (TVMessageDialog.MessageDlg("Bei der Historienabfrage sind ab-Datum und bis-Datum zu belegen", MessageBoxIcon.Hand, MessageBoxButtons.OK, 0) == DialogResult.OK)
                    {
                        return null;
                    }
                }
                if (list.Count == 0)
                {
                    if (TVMessageDialog.MessageDlg("Es wurden keine Mitarbeiter ausgewählt. Wollen Sie eine Historienanfrage für alle Mitarbeiter der ausgewählten Firma erzeugen?", MessageBoxIcon.Question, MessageBoxButtons.YesNo, 0) == DialogResult.No)
                    {
                        return null;
                    }
                }
            }
            try
            {
                return PReportsWrapper.Pueg.CreatePuegData(mController.GetCurrentCompany().ObjectID, mFrame.FromDateVDateField.GetVDate(), mFrame.UntilDateVDateField.GetVDate(), list, mFrame.AdvancedProtocolVCheckBox.Checked);
            }
            catch (VException ex)
            {
                mDocumentController.ShowException(ex);
            }
            return null;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool IsPrintable()
    {
        // Printing is allowed only while the print-stop action is disabled.
        return !IsPrintStopActionEnabled();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool IsSaveable()
    {
        return false;
    }

    /// <summary>
    /// Flips the check flag on every row. For example, T, F, F becomes F, T, T.
    /// </summary>
    public void ReverseSelection()
    {
        for (var i = 0; i < mGrid.GetRowCount(); i++)
        {
            if (mGrid.GetCellValueAsBool(0, i))
            {
                mGrid.SetCellValue(0, i, false);
            }
            else
            {
                mGrid.SetCellValue(0, i, true);
            }
        }
        mController.UpdateActions();
    }

    /// <summary>
    /// Empties the personnel-number, surname and withdrawal-date fields and the extended panel. The
    /// list display goes back to the short employee entry.
    /// </summary>
    public void ClearFilterFields()
    {
        mFrame.PersNumberVNumberField.Text = "";
        mFrame.SurnameVEdit.Text = "";
        mFrame.FixedDateOfWithDrawalVDateField.Text = "";
        mFrame.EmployeeExtendedFilterPanel.ClearFilterFields();
        mFrame.ListDisplayForFilterVComboBox.SelectedIndex = mListDisplayStringListForFilter.GetIndex(ListDisplayOfEmployeeEnum.ListDisplayOfEmployeeEmployeeShort);
    }

    /// <summary>
    /// When "more filter" is checked, the panel grows to 285. Otherwise the extended filters and
    /// the list are cleared, and the height becomes 74 in standard mode or 160 in history mode.
    /// </summary>
    public void ManageMoreFilterView()
    {
        if (mFrame.MoreFilterVCheckBox.Checked)
        {
            mFrame.TopVPanel.Height = 285;
            return;
        }
        mFrame.EmployeeExtendedFilterPanel.ClearFilterFields();
        ClearBos();
        if (mFrame.SpecialCaseComboBox.SelectedIndex == 0)
        {
            mFrame.TopVPanel.Height = 74;
        }
        else {
            mFrame.TopVPanel.Height = 160;
        }

    }

    /// <summary>
    /// Resets the change flag when the grid loses focus.
    /// </summary>
    public void Grid_Leave()
    {
        mChanged = false;
    }

    /// <summary>
    /// With no valid row, focus moves to the personnel-number field so that a search can be
    /// entered.
    /// </summary>
    public override void SetGridFormat()
    {
        if (!IsValid())
        {
            mFrame.ActiveControl = mFrame.PersNumberVNumberField;
            return;
        }
        FillData();
    }

    /// <summary>
    /// The list is cleared first because the mode changes the query. Index 1 (history) enlarges the
    /// panel and enables the date fields. Any other index collapses the panel, clears both dates,
    /// unchecks "more filter" and clears the extended filters.
    /// </summary>
    public void SpecialCaseComboBoxChange()
    {
        ClearBos();
        bool isHistoryQuery = mFrame.SpecialCaseComboBox.SelectedIndex == 1;
        if (isHistoryQuery)
        {
            mFrame.TopVPanel.Height = 160;
        }
        else {
            mFrame.TopVPanel.Height = 74;
            mFrame.UntilDateVDateField.Text = "";
            mFrame.FromDateVDateField.Text = "";
            mFrame.MoreFilterVCheckBox.Checked = false;
            mFrame.EmployeeExtendedFilterPanel.ClearFilterFields();
        }
        mFrame.FromDateVDateField.Enabled = isHistoryQuery;
        mFrame.UntilDateVDateField.Enabled = isHistoryQuery;
        ReverseSelectionActionCheck();
    }

    /// <summary>
    /// Reverse selection is enabled only in history mode with loaded rows. The row at mPos is
    /// checked automatically when exactly one row is loaded, or when a personnel number was entered
    /// and at least one row exists. For example, a search for number 42 that returns one row leaves
    /// that row checked.
    /// </summary>
    public void ReverseSelectionActionCheck()
    {
        if (mFrame.SpecialCaseComboBox.SelectedIndex == 1 && mBos != null && mBos.Count > 0)
        {
            mFrame.ReverseSelectionAction.Enabled = true;
        }
        else
        {
            mFrame.ReverseSelectionAction.Enabled = false;
        }
        if (mBos != null && (mBos.Count == 1 || ((mFrame.PersNumberVNumberField.Text.Length > 0) && (mBos.Count > 0))))
        {
            mGrid.SetCellValue(0, mPos, true);
        }
        mController.UpdateActions();
    }

    /// <summary>
    /// The count is not used. Invoke runs Finished on the document's thread.
    /// </summary>
    private void HandleFinished(int count)
    {
        mController.GetVDocument().Invoke((FinishedDelegate)Finished);
    }

    /// <summary>
    /// Builds one filter. The company, surname, withdrawal date and plant are always set. The
    /// personnel number and each extended OID are set only when their text is not empty.
    /// </summary>
    private List<EEEmploymentFilter> GetFilter()
    {
        List<EEEmploymentFilter> result = new List<EEEmploymentFilter>();
        EEEmploymentFilter eEEmploymentFilter = new EEEmploymentFilter();
        eEEmploymentFilter.SetOidPCompany(mController.GetCurrentCompany().ObjectID);
        if (mFrame.PersNumberVNumberField.Text.Length > 0)
        {
            eEEmploymentFilter.SetPnr(mFrame.PersNumberVNumberField.GetInt());
        }
        eEEmploymentFilter.SetSurname(mFrame.SurnameVEdit.Text);
        eEEmploymentFilter.SetFixedDateOfWithDrawal(mFrame.FixedDateOfWithDrawalVDateField.GetVDate());
        eEEmploymentFilter.SetOidPlant(mFrame.EmployeeExtendedFilterPanel.GetOidPlant());
        if (mFrame.EmployeeExtendedFilterPanel.GetOidEmployeeCircle().Length > 0)
        {
            eEEmploymentFilter.SetOidEmployeeCircle(mFrame.EmployeeExtendedFilterPanel.GetOidEmployeeCircle());
        }
        if (mFrame.EmployeeExtendedFilterPanel.GetOidEmployeeGroup().Length > 0)
        {
            eEEmploymentFilter.SetOidEmployeeGroup(mFrame.EmployeeExtendedFilterPanel.GetOidEmployeeGroup());
        }
        if (mFrame.EmployeeExtendedFilterPanel.GetOidEmployeeFunction().Length > 0)
        {
            eEEmploymentFilter.SetOidEmployeeFunction(mFrame.EmployeeExtendedFilterPanel.GetOidEmployeeFunction());
        }
        if (mFrame.EmployeeExtendedFilterPanel.GetOidCostCenter().Length > 0)
        {
            eEEmploymentFilter.SetOidCostCenter(mFrame.EmployeeExtendedFilterPanel.GetOidCostCenter());
        }
        if (mFrame.EmployeeExtendedFilterPanel.GetOidCostUnit().Length > 0)
        {
            eEEmploymentFilter.SetOidCostUnit(mFrame.EmployeeExtendedFilterPanel.GetOidCostUnit());
        }
        if (mFrame.EmployeeExtendedFilterPanel.GetOidDepartment().Length > 0)
        {
            eEEmploymentFilter.SetOidDepartment(mFrame.EmployeeExtendedFilterPanel.GetOidDepartment());
        }
        if (mFrame.EmployeeExtendedFilterPanel.GetOidOrgUnit().Length > 0)
        {
            eEEmploymentFilter.SetOidOrgUnit(mFrame.EmployeeExtendedFilterPanel.GetOidOrgUnit());
        }
        if (mFrame.EmployeeExtendedFilterPanel.GetOidPersonInCharge1().Length > 0)
        {
            eEEmploymentFilter.SetOidPersonInCharge1(mFrame.EmployeeExtendedFilterPanel.GetOidPersonInCharge1());
        }
        if (mFrame.EmployeeExtendedFilterPanel.GetOidPersonInCharge2().Length > 0)
        {
            eEEmploymentFilter.SetOidPersonInCharge2(mFrame.EmployeeExtendedFilterPanel.GetOidPersonInCharge2());
        }
        // A personnel-number search forces the full-info display and also changes the combo box as
        // a side effect. Otherwise the user's choice is used.
        if (mFrame.PersNumberVNumberField.Text.Length > 0)
        {
            mFrame.ListDisplayForFilterVComboBox.SelectedIndex = mListDisplayStringListForFilter.GetIndex(ListDisplayOfEmployeeEnum.ListDisplayOfEmployeeFullInfo);
            eEEmploymentFilter.SetListDisplayOfEmployeeEnum(mListDisplayStringListForFilter.GetEnum(mFrame.ListDisplayForFilterVComboBox.SelectedIndex));
        }
        else
        {
            eEEmploymentFilter.SetListDisplayOfEmployeeEnum(mListDisplayStringListForFilter.GetEnum(mFrame.ListDisplayForFilterVComboBox.SelectedIndex));
        }
        result.Add(eEEmploymentFilter);
        return result;
    }
}
