// Stand-in for the maker's application frame (PAppli): the document controller base and the
// document window that shows a state's frame with the company choice and the actions "Laden" and
// "Drucken". Not served by any registry.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using PForms;
using PGlobalBos;
using VarCom10;

namespace PAppli;

public abstract class PDocumentController
{
    private readonly TPDocument mDocument;

    private readonly List<PCompany> mCompanies;

    private PCompany mCurrentCompany;

    internal int mBusy;

    protected PDocumentController()
    {
        mCompanies = PCompany.GetCompanies();
        mCurrentCompany = mCompanies[0];
        mDocument = new TPDocument(this);
    }

    public TPDocument GetVDocument() => mDocument;

    public List<PCompany> GetCompanies() => mCompanies;

    public PCompany GetCurrentCompany() => mCurrentCompany;

    public void SetCurrentCompany(int index) => mCurrentCompany = mCompanies[index];

    public bool IsBusy() => mBusy > 0;

    public void UpdateActions() => mDocument.UpdateActions();

    /// <summary>
    /// Shows the message to the user, on the document's thread.
    /// </summary>
    public void ShowException(Exception ex)
    {
        if (mDocument.InvokeRequired)
        {
            mDocument.Invoke((Action)(() => ShowException(ex)));
            return;
        }
        TVMessageDialog.MessageDlg(ex.Message, MessageBoxIcon.Error, MessageBoxButtons.OK, 0);
    }
}

public class TPDocument : Form
{
    private readonly PDocumentController mController;

    private PState mState;

    public readonly ComboBox CompanyComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };

    public readonly Button LoadButton = new Button { Text = "Laden", AutoSize = true };

    public readonly Button PrintButton = new Button { Text = "Drucken", AutoSize = true };

    public TPDocument(PDocumentController controller)
    {
        mController = controller;
        Text = "PUEG-Meldungen";
        ClientSize = new System.Drawing.Size(940, 640);
        CompanyComboBox.Items.AddRange(controller.GetCompanies().ToArray());
        CompanyComboBox.SelectedIndexChanged += (s, e) => mState?.CompanySelectionChanged(CompanyComboBox.SelectedIndex);
        LoadButton.Click += (s, e) => Run(() => mState.Load());
        PrintButton.Click += (s, e) => Run(() => mState.Print());
        var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
        bar.Controls.Add(new Label { Text = "Firma", AutoSize = true, Margin = new Padding(3, 8, 3, 0) });
        bar.Controls.AddRange(new Control[] { CompanyComboBox, LoadButton, PrintButton });
        Controls.Add(bar);
    }

    /// <summary>
    /// Makes the state the document's current state and shows its frame below the actions.
    /// </summary>
    public void SetState(PState state, Control frame)
    {
        mState = state;
        frame.Dock = DockStyle.Fill;
        Controls.Add(frame);
        frame.BringToFront();
    }

    public void SelectCompany(PCompany company)
    {
        CompanyComboBox.SelectedItem = company;
    }

    public void UpdateActions()
    {
        if (mState == null)
        {
            return;
        }
        mState.UpdateActions();
        CompanyComboBox.Enabled = mState.IsCompanySelectable();
        LoadButton.Enabled = mState.IsReloadable() && !mController.IsBusy();
        PrintButton.Enabled = mState.IsPrintable();
    }

    private void Run(Action action)
    {
        try
        {
            action();
        }
        catch (VException ex)
        {
            mController.ShowException(ex);
        }
        UpdateActions();
    }

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
        mState?.Dispose();
        mState = null;
        base.OnFormClosed(e);
    }
}
