/*
 * Hosts an employee list screen: a top panel of filter fields, a button bar, and a six-column
 * grid, all built in InitializeComponent. Every event handler passes straight to the
 * PuegMessageAccountListState given through SetState. That object holds all the logic, and this
 * control only lays out widgets and forwards events. Until SetState is called, each handler sees a
 * null state and does nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;

using VarCom10;
using PAppli;
using BaseWrapper;
using PersonnelWrapper;
using PGlobalBos;
using PersonnelBosEEWrapper;

namespace VPuegMessageAccount
{
	public class TVPuegMessageAccountListFrame: UserControl
	{
		public Panel GridVPanel;
		public VStateGrid Grid;
		public TVTranslator ListTranslator;
		public Burkovsky.Controls.TTntAction ReverseSelectionAction;
		public TTntActionList ActionList1;
		VDataGridEditColumn Grid_column_0;
		VDataGridEditColumn Grid_column_1;
		VDataGridEditColumn Grid_column_2;
		VDataGridEditColumn Grid_column_3;
		VDataGridEditColumn Grid_column_4;
		public VarCom10.TVLabel AdvancedProtocolVLabel;
		public VarCom10.TVCheckBox AdvancedProtocolVCheckBox;
		private VarCom10.TVLabel SpecialCaseLabel;
		private VarCom10.TVLabel UntilDateLabel;
		public VarCom10.TVDateField UntilDateVDateField;
		private VarCom10.TVLabel FromDateLabel;
		public VarCom10.TVDateField FromDateVDateField;
		public VarCom10.TVComboBox SpecialCaseComboBox;
		private VarCom10.TVPanel ButtonVPanel;
		public System.Windows.Forms.Button AuswahlUmkehrenButton;
		public PComponents.TPEmployeeExtendedFilterPanel EmployeeExtendedFilterPanel;
		public VarCom10.TVCheckBox MoreFilterVCheckBox;
		public System.Windows.Forms.Button ClearFilterFieldsTntButton;
		public VarCom10.TVLabel ListDisplayForFilterVLabel;
		public VarCom10.TVComboBox ListDisplayForFilterVComboBox;
		public VarCom10.TVLabel PersNumberVLabel;
		public VarCom10.TVLabel SurnameVLabel;
		public VarCom10.TVLabel FixedDateOfWithDrawalVLabel;
		public VarCom10.TVNumberField PersNumberVNumberField;
		public VarCom10.TVEdit SurnameVEdit;
		public VarCom10.TVDateField FixedDateOfWithDrawalVDateField;
		VDataGridEditColumn Grid_column_5;
		
		public TVPuegMessageAccountListFrame()
		{
			try {
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
			} catch {
				// If InitializeComponent throws, the partly built control is disposed before the
				// exception is rethrown.
				base.Dispose(true);
				throw;
			}
		}
		/// <summary>
		/// Stays null until SetState runs, and each handler below checks it before forwarding.
		/// </summary>
		private PuegMessageAccountListState mState;
		public void SetState(PuegMessageAccountListState state)
		{
			mState = state;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try {
				if( disposing	) {
					if(components	 != null) {

						components.Dispose();
					}
				}
			} 
			finally {
				// The finally keeps base disposal running even if disposing the components throws.
				base.Dispose( disposing );
			}
		}

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components = null;

		
		/// <summary>
		/// Docking runs in reverse of the Controls.Add order, so TopVPanel takes the top and
		/// ButtonVPanel sits under it at y 285. GridVPanel fills the rest from y 330.
		/// AuswahlUmkehrenButton has no Click handler; its ActionList1 binding to
		/// ReverseSelectionAction runs that action instead.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVPuegMessageAccountListFrame));
			this.Grid = new VarCom10.VStateGrid();
			this.Grid_column_0 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_1 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_2 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_3 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_4 = new VarCom10.VDataGridEditColumn();
			this.Grid_column_5 = new VarCom10.VDataGridEditColumn();
			this.ListTranslator = new VarCom10.TVTranslator();
			this.GridVPanel = new System.Windows.Forms.Panel();
			this.ReverseSelectionAction = new Burkovsky.Controls.TTntAction();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.TopVPanel = new VarCom10.TVPanel();
			this.EmployeeExtendedFilterPanel = new PComponents.TPEmployeeExtendedFilterPanel();
			this.MoreFilterVCheckBox = new VarCom10.TVCheckBox();
			this.ClearFilterFieldsTntButton = new System.Windows.Forms.Button();
			this.ListDisplayForFilterVLabel = new VarCom10.TVLabel();
			this.ListDisplayForFilterVComboBox = new VarCom10.TVComboBox();
			this.PersNumberVLabel = new VarCom10.TVLabel();
			this.SurnameVLabel = new VarCom10.TVLabel();
			this.FixedDateOfWithDrawalVLabel = new VarCom10.TVLabel();
			this.PersNumberVNumberField = new VarCom10.TVNumberField();
			this.SurnameVEdit = new VarCom10.TVEdit();
			this.FixedDateOfWithDrawalVDateField = new VarCom10.TVDateField();
			this.AdvancedProtocolVLabel = new VarCom10.TVLabel();
			this.AdvancedProtocolVCheckBox = new VarCom10.TVCheckBox();
			this.SpecialCaseLabel = new VarCom10.TVLabel();
			this.UntilDateLabel = new VarCom10.TVLabel();
			this.UntilDateVDateField = new VarCom10.TVDateField();
			this.FromDateLabel = new VarCom10.TVLabel();
			this.FromDateVDateField = new VarCom10.TVDateField();
			this.SpecialCaseComboBox = new VarCom10.TVComboBox();
			this.ButtonVPanel = new VarCom10.TVPanel();
			this.AuswahlUmkehrenButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).BeginInit();
			this.GridVPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			this.TopVPanel.SuspendLayout();
			this.ButtonVPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// Grid
			// 
			this.Grid.AdditionalExcelInfo = null;
			this.Grid.AdvanceOnEnter = true;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Info;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
			this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
			this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
			this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Grid_column_0,
            this.Grid_column_1,
            this.Grid_column_2,
            this.Grid_column_3,
            this.Grid_column_4,
            this.Grid_column_5});
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.Grid.EditorMode = false;
			this.Grid.FixedCols = 0;
			this.Grid.GridImages = null;
			this.Grid.Location = new System.Drawing.Point(0, 0);
			this.Grid.Name = "Grid";
			this.Grid.RowsCount = 1;
			this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Grid.RowTemplate.Height = 21;
			this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.Grid.ShowMaxMinDate = false;
			this.Grid.ShowZero = false;
			this.Grid.Size = new System.Drawing.Size(800, 178);
			this.Grid.TabIndex = 0;
			this.Grid.VFixedColumns = 0;
			this.Grid.VRowSelection = false;
			this.Grid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.GridDrawCell);
			this.Grid.Leave += new System.EventHandler(this.Grid_Leave);
			// 
			// Grid_column_0
			// 
			this.Grid_column_0.HeaderText = "Auswahl";
			this.Grid_column_0.Name = "Grid_column_0";
			this.Grid_column_0.Width = 68;
			// 
			// Grid_column_1
			// 
			this.Grid_column_1.HeaderText = "Pers.-Nr.";
			this.Grid_column_1.Name = "Grid_column_1";
			this.Grid_column_1.Width = 66;
			// 
			// Grid_column_2
			// 
			this.Grid_column_2.HeaderText = "Name, Vorname";
			this.Grid_column_2.Name = "Grid_column_2";
			this.Grid_column_2.Width = 350;
			// 
			// Grid_column_3
			// 
			this.Grid_column_3.HeaderText = "Journ. bis";
			this.Grid_column_3.Name = "Grid_column_3";
			this.Grid_column_3.Width = 65;
			// 
			// Grid_column_4
			// 
			this.Grid_column_4.HeaderText = "Eintritt";
			this.Grid_column_4.Name = "Grid_column_4";
			this.Grid_column_4.Width = 65;
			// 
			// Grid_column_5
			// 
			this.Grid_column_5.HeaderText = "Austritt";
			this.Grid_column_5.Name = "Grid_column_5";
			this.Grid_column_5.Width = 65;
			// 
			// ListTranslator
			// 
			this.ListTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ListTranslator.BackgroundImage")));
			this.ListTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ListTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ListTranslator.DifferentParent = null;
			this.ListTranslator.Location = new System.Drawing.Point(0, 0);
			this.ListTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.ListTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.ListTranslator.Module = "PYPuegMessageAccount";
			this.ListTranslator.Name = "ListTranslator";
			this.ListTranslator.ParentControl = this;
			this.ListTranslator.Size = new System.Drawing.Size(26, 26);
			this.ListTranslator.TabIndex = 2;
			// 
			// GridVPanel
			// 
			this.ActionList1.SetAction(this.GridVPanel, null);
			this.GridVPanel.Controls.Add(this.Grid);
			this.GridVPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GridVPanel.Location = new System.Drawing.Point(0, 330);
			this.GridVPanel.Name = "GridVPanel";
			this.GridVPanel.Size = new System.Drawing.Size(800, 178);
			this.GridVPanel.TabIndex = 9;
			// 
			// ReverseSelectionAction
			// 
			this.ReverseSelectionAction.Category = "";
			this.ReverseSelectionAction.Checked = false;
			this.ReverseSelectionAction.ID = "ReverseSelectionAction";
			this.ReverseSelectionAction.ImageIndex = 100;
			this.ReverseSelectionAction.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.ReverseSelectionAction.Text = "Auswahl umkehren";
			this.ReverseSelectionAction.ToolTipText = "Archiv";
			this.ReverseSelectionAction.Execute += new System.EventHandler(this.ReverseSelectionAction_Execute);
			// 
			// ActionList1
			// 
			this.ActionList1.ActionImages = null;
			this.ActionList1.Actions.Add(this.ReverseSelectionAction);
			this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(709, 20);
			this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Size = new System.Drawing.Size(26, 26);
			this.ActionList1.TabIndex = 15;
			this.ActionList1.Visible = false;
			// 
			// TopVPanel
			// 
			this.ActionList1.SetAction(this.TopVPanel, null);
			this.TopVPanel.Caption = null;
			this.TopVPanel.Controls.Add(this.EmployeeExtendedFilterPanel);
			this.TopVPanel.Controls.Add(this.MoreFilterVCheckBox);
			this.TopVPanel.Controls.Add(this.ClearFilterFieldsTntButton);
			this.TopVPanel.Controls.Add(this.ListDisplayForFilterVLabel);
			this.TopVPanel.Controls.Add(this.ListDisplayForFilterVComboBox);
			this.TopVPanel.Controls.Add(this.PersNumberVLabel);
			this.TopVPanel.Controls.Add(this.SurnameVLabel);
			this.TopVPanel.Controls.Add(this.FixedDateOfWithDrawalVLabel);
			this.TopVPanel.Controls.Add(this.PersNumberVNumberField);
			this.TopVPanel.Controls.Add(this.SurnameVEdit);
			this.TopVPanel.Controls.Add(this.FixedDateOfWithDrawalVDateField);
			this.TopVPanel.Controls.Add(this.AdvancedProtocolVLabel);
			this.TopVPanel.Controls.Add(this.AdvancedProtocolVCheckBox);
			this.TopVPanel.Controls.Add(this.SpecialCaseLabel);
			this.TopVPanel.Controls.Add(this.UntilDateLabel);
			this.TopVPanel.Controls.Add(this.UntilDateVDateField);
			this.TopVPanel.Controls.Add(this.FromDateLabel);
			this.TopVPanel.Controls.Add(this.FromDateVDateField);
			this.TopVPanel.Controls.Add(this.SpecialCaseComboBox);
			this.TopVPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopVPanel.Location = new System.Drawing.Point(0, 0);
			this.TopVPanel.Name = "TopVPanel";
			this.TopVPanel.ShouldTranslate = true;
			this.TopVPanel.Size = new System.Drawing.Size(800, 285);
			this.TopVPanel.TabIndex = 27;
			this.TopVPanel.Text = null;
			// 
			// EmployeeExtendedFilterPanel
			// 
			this.EmployeeExtendedFilterPanel.LeftMarginColumn1 = 120;
			this.EmployeeExtendedFilterPanel.LeftMarginColumn2 = 455;
			this.EmployeeExtendedFilterPanel.Location = new System.Drawing.Point(0, 154);
			this.EmployeeExtendedFilterPanel.Name = "EmployeeExtendedFilterPanel";
			this.EmployeeExtendedFilterPanel.Size = new System.Drawing.Size(797, 132);
			this.EmployeeExtendedFilterPanel.TabIndex = 49;
			// 
			// MoreFilterVCheckBox
			// 
			this.ActionList1.SetAction(this.MoreFilterVCheckBox, null);
			this.MoreFilterVCheckBox.AutoSize = true;
			this.MoreFilterVCheckBox.Location = new System.Drawing.Point(121, 132);
			this.MoreFilterVCheckBox.Name = "MoreFilterVCheckBox";
			this.MoreFilterVCheckBox.Size = new System.Drawing.Size(99, 17);
			this.MoreFilterVCheckBox.TabIndex = 47;
			this.MoreFilterVCheckBox.Text = "Filter erweitern";
			this.MoreFilterVCheckBox.UseVisualStyleBackColor = true;
			this.MoreFilterVCheckBox.VLabel = null;
			this.MoreFilterVCheckBox.Click += new System.EventHandler(this.MoreFilterVCheckBoxClick);
			// 
			// ClearFilterFieldsTntButton
			// 
			this.ActionList1.SetAction(this.ClearFilterFieldsTntButton, null);
			this.ClearFilterFieldsTntButton.Location = new System.Drawing.Point(20, 127);
			this.ClearFilterFieldsTntButton.Name = "ClearFilterFieldsTntButton";
			this.ClearFilterFieldsTntButton.Size = new System.Drawing.Size(80, 25);
			this.ClearFilterFieldsTntButton.TabIndex = 46;
			this.ClearFilterFieldsTntButton.Text = "Felder leeren";
			this.ClearFilterFieldsTntButton.Click += new System.EventHandler(this.ClearFilterFieldsTntButtonClick);
			// 
			// ListDisplayForFilterVLabel
			// 
			this.ListDisplayForFilterVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ListDisplayForFilterVLabel.AutoTruncate = false;
			this.ListDisplayForFilterVLabel.BackColor = System.Drawing.Color.Transparent;
			this.ListDisplayForFilterVLabel.CheckBox = null;
			this.ListDisplayForFilterVLabel.FocusControl = null;
			this.ListDisplayForFilterVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ListDisplayForFilterVLabel.Location = new System.Drawing.Point(250, 106);
			this.ListDisplayForFilterVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ListDisplayForFilterVLabel.Name = "ListDisplayForFilterVLabel";
			this.ListDisplayForFilterVLabel.Size = new System.Drawing.Size(38, 13);
			this.ListDisplayForFilterVLabel.TabIndex = 45;
			this.ListDisplayForFilterVLabel.Text = "Status";
			this.ListDisplayForFilterVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ListDisplayForFilterVComboBox
			// 
			this.ListDisplayForFilterVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.ListDisplayForFilterVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ListDisplayForFilterVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.ListDisplayForFilterVComboBox.Delimiter = '|';
			this.ListDisplayForFilterVComboBox.DropDownColumns = 1;
			this.ListDisplayForFilterVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ListDisplayForFilterVComboBox.ItemHeight = 13;
			this.ListDisplayForFilterVComboBox.ItemIndex = -1;
			this.ListDisplayForFilterVComboBox.LicenseCode = null;
			this.ListDisplayForFilterVComboBox.Location = new System.Drawing.Point(292, 102);
			this.ListDisplayForFilterVComboBox.Name = "ListDisplayForFilterVComboBox";
			this.ListDisplayForFilterVComboBox.OldIndex = 0;
			this.ListDisplayForFilterVComboBox.Required = false;
			this.ListDisplayForFilterVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ListDisplayForFilterVComboBox.Size = new System.Drawing.Size(161, 21);
			this.ListDisplayForFilterVComboBox.TabIndex = 44;
			this.ListDisplayForFilterVComboBox.VItems = null;
			// 
			// PersNumberVLabel
			// 
			this.PersNumberVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PersNumberVLabel.AutoTruncate = false;
			this.PersNumberVLabel.BackColor = System.Drawing.Color.Transparent;
			this.PersNumberVLabel.CheckBox = null;
			this.PersNumberVLabel.FocusControl = null;
			this.PersNumberVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PersNumberVLabel.Location = new System.Drawing.Point(66, 83);
			this.PersNumberVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.PersNumberVLabel.Name = "PersNumberVLabel";
			this.PersNumberVLabel.Size = new System.Drawing.Size(51, 13);
			this.PersNumberVLabel.TabIndex = 38;
			this.PersNumberVLabel.Text = "Pers.-Nr.";
			this.PersNumberVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SurnameVLabel
			// 
			this.SurnameVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SurnameVLabel.AutoTruncate = false;
			this.SurnameVLabel.BackColor = System.Drawing.Color.Transparent;
			this.SurnameVLabel.CheckBox = null;
			this.SurnameVLabel.FocusControl = null;
			this.SurnameVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SurnameVLabel.Location = new System.Drawing.Point(254, 83);
			this.SurnameVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SurnameVLabel.Name = "SurnameVLabel";
			this.SurnameVLabel.Size = new System.Drawing.Size(34, 13);
			this.SurnameVLabel.TabIndex = 40;
			this.SurnameVLabel.Text = "Name";
			this.SurnameVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FixedDateOfWithDrawalVLabel
			// 
			this.FixedDateOfWithDrawalVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.FixedDateOfWithDrawalVLabel.AutoTruncate = false;
			this.FixedDateOfWithDrawalVLabel.BackColor = System.Drawing.Color.Transparent;
			this.FixedDateOfWithDrawalVLabel.CheckBox = null;
			this.FixedDateOfWithDrawalVLabel.FocusControl = null;
			this.FixedDateOfWithDrawalVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FixedDateOfWithDrawalVLabel.Location = new System.Drawing.Point(32, 106);
			this.FixedDateOfWithDrawalVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.FixedDateOfWithDrawalVLabel.Name = "FixedDateOfWithDrawalVLabel";
			this.FixedDateOfWithDrawalVLabel.Size = new System.Drawing.Size(85, 13);
			this.FixedDateOfWithDrawalVLabel.TabIndex = 42;
			this.FixedDateOfWithDrawalVLabel.Text = "Stichtag Austritt";
			this.FixedDateOfWithDrawalVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PersNumberVNumberField
			// 
			this.PersNumberVNumberField.DecimalPlaces = 0;
			this.PersNumberVNumberField.EmptyValueAllowed = false;
			this.PersNumberVNumberField.IntegerOnly = true;
			this.PersNumberVNumberField.Location = new System.Drawing.Point(121, 79);
			this.PersNumberVNumberField.MinDigits = 0;
			this.PersNumberVNumberField.Name = "PersNumberVNumberField";
			this.PersNumberVNumberField.PositiveValuesOnly = true;
			this.PersNumberVNumberField.Required = false;
			this.PersNumberVNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.PersNumberVNumberField.ShowThousandSeparator = false;
			this.PersNumberVNumberField.ShowZero = false;
			this.PersNumberVNumberField.Size = new System.Drawing.Size(81, 21);
			this.PersNumberVNumberField.TabIndex = 39;
			this.PersNumberVNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// SurnameVEdit
			// 
			this.SurnameVEdit.Location = new System.Drawing.Point(292, 79);
			this.SurnameVEdit.Name = "SurnameVEdit";
			this.SurnameVEdit.Required = false;
			this.SurnameVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.SurnameVEdit.Size = new System.Drawing.Size(206, 21);
			this.SurnameVEdit.TabIndex = 41;
			// 
			// FixedDateOfWithDrawalVDateField
			// 
			this.FixedDateOfWithDrawalVDateField.Location = new System.Drawing.Point(121, 102);
			this.FixedDateOfWithDrawalVDateField.Name = "FixedDateOfWithDrawalVDateField";
			this.FixedDateOfWithDrawalVDateField.Required = false;
			this.FixedDateOfWithDrawalVDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.FixedDateOfWithDrawalVDateField.Size = new System.Drawing.Size(81, 21);
			this.FixedDateOfWithDrawalVDateField.TabIndex = 43;
			// 
			// AdvancedProtocolVLabel
			// 
			this.AdvancedProtocolVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.AdvancedProtocolVLabel.AutoTruncate = false;
			this.AdvancedProtocolVLabel.BackColor = System.Drawing.Color.Transparent;
			this.AdvancedProtocolVLabel.CheckBox = this.AdvancedProtocolVCheckBox;
			this.AdvancedProtocolVLabel.FocusControl = null;
			this.AdvancedProtocolVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AdvancedProtocolVLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.AdvancedProtocolVLabel.Location = new System.Drawing.Point(65, 47);
			this.AdvancedProtocolVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.AdvancedProtocolVLabel.Name = "AdvancedProtocolVLabel";
			this.AdvancedProtocolVLabel.Size = new System.Drawing.Size(52, 13);
			this.AdvancedProtocolVLabel.TabIndex = 34;
			this.AdvancedProtocolVLabel.Text = "Protokoll:";
			this.AdvancedProtocolVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AdvancedProtocolVCheckBox
			// 
			this.ActionList1.SetAction(this.AdvancedProtocolVCheckBox, null);
			this.AdvancedProtocolVCheckBox.AutoSize = true;
			this.AdvancedProtocolVCheckBox.Location = new System.Drawing.Point(121, 45);
			this.AdvancedProtocolVCheckBox.Name = "AdvancedProtocolVCheckBox";
			this.AdvancedProtocolVCheckBox.Size = new System.Drawing.Size(98, 17);
			this.AdvancedProtocolVCheckBox.TabIndex = 33;
			this.AdvancedProtocolVCheckBox.Text = "Alle Mitarbeiter";
			this.AdvancedProtocolVCheckBox.UseVisualStyleBackColor = true;
			this.AdvancedProtocolVCheckBox.VLabel = this.AdvancedProtocolVLabel;
			// 
			// SpecialCaseLabel
			// 
			this.SpecialCaseLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SpecialCaseLabel.AutoTruncate = false;
			this.SpecialCaseLabel.BackColor = System.Drawing.Color.Transparent;
			this.SpecialCaseLabel.CheckBox = null;
			this.SpecialCaseLabel.FocusControl = null;
			this.SpecialCaseLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SpecialCaseLabel.Location = new System.Drawing.Point(53, 24);
			this.SpecialCaseLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SpecialCaseLabel.Name = "SpecialCaseLabel";
			this.SpecialCaseLabel.Size = new System.Drawing.Size(65, 13);
			this.SpecialCaseLabel.TabIndex = 32;
			this.SpecialCaseLabel.Text = "Meldeanlass";
			// 
			// UntilDateLabel
			// 
			this.UntilDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.UntilDateLabel.AutoTruncate = false;
			this.UntilDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.UntilDateLabel.CheckBox = null;
			this.UntilDateLabel.FocusControl = null;
			this.UntilDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.UntilDateLabel.Location = new System.Drawing.Point(581, 24);
			this.UntilDateLabel.Margin = new System.Windows.Forms.Padding(0);
			this.UntilDateLabel.Name = "UntilDateLabel";
			this.UntilDateLabel.Size = new System.Drawing.Size(55, 13);
			this.UntilDateLabel.TabIndex = 31;
			this.UntilDateLabel.Text = "bis-Datum";
			// 
			// UntilDateVDateField
			// 
			this.UntilDateVDateField.Location = new System.Drawing.Point(639, 20);
			this.UntilDateVDateField.Name = "UntilDateVDateField";
			this.UntilDateVDateField.Required = false;
			this.UntilDateVDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.UntilDateVDateField.Size = new System.Drawing.Size(65, 21);
			this.UntilDateVDateField.TabIndex = 29;
			// 
			// FromDateLabel
			// 
			this.FromDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.FromDateLabel.AutoTruncate = false;
			this.FromDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.FromDateLabel.CheckBox = null;
			this.FromDateLabel.FocusControl = null;
			this.FromDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FromDateLabel.Location = new System.Drawing.Point(451, 24);
			this.FromDateLabel.Margin = new System.Windows.Forms.Padding(0);
			this.FromDateLabel.Name = "FromDateLabel";
			this.FromDateLabel.Size = new System.Drawing.Size(54, 13);
			this.FromDateLabel.TabIndex = 30;
			this.FromDateLabel.Text = "ab-Datum";
			// 
			// FromDateVDateField
			// 
			this.FromDateVDateField.Location = new System.Drawing.Point(509, 20);
			this.FromDateVDateField.Name = "FromDateVDateField";
			this.FromDateVDateField.Required = false;
			this.FromDateVDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.FromDateVDateField.Size = new System.Drawing.Size(65, 21);
			this.FromDateVDateField.TabIndex = 28;
			// 
			// SpecialCaseComboBox
			// 
			this.SpecialCaseComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.SpecialCaseComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.SpecialCaseComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.SpecialCaseComboBox.Delimiter = '\0';
			this.SpecialCaseComboBox.DropDownColumns = 1;
			this.SpecialCaseComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SpecialCaseComboBox.FormattingEnabled = true;
			this.SpecialCaseComboBox.ItemIndex = -1;
			this.SpecialCaseComboBox.Items.AddRange(new object[] {
            "Monatsmeldungen",
            "Historienanfragen"});
			this.SpecialCaseComboBox.LicenseCode = null;
			this.SpecialCaseComboBox.Location = new System.Drawing.Point(121, 20);
			this.SpecialCaseComboBox.Name = "SpecialCaseComboBox";
			this.SpecialCaseComboBox.OldIndex = 0;
			this.SpecialCaseComboBox.Required = false;
			this.SpecialCaseComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.SpecialCaseComboBox.Size = new System.Drawing.Size(316, 21);
			this.SpecialCaseComboBox.TabIndex = 27;
			this.SpecialCaseComboBox.VItems = null;
			this.SpecialCaseComboBox.SelectedIndexChanged += new System.EventHandler(this.SpecialCaseComboBox_SelectedIndexChanged);
			// 
			// ButtonVPanel
			// 
			this.ActionList1.SetAction(this.ButtonVPanel, null);
			this.ButtonVPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ButtonVPanel.Caption = null;
			this.ButtonVPanel.Controls.Add(this.AuswahlUmkehrenButton);
			this.ButtonVPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.ButtonVPanel.Location = new System.Drawing.Point(0, 285);
			this.ButtonVPanel.Name = "ButtonVPanel";
			this.ButtonVPanel.ShouldTranslate = true;
			this.ButtonVPanel.Size = new System.Drawing.Size(800, 45);
			this.ButtonVPanel.TabIndex = 28;
			this.ButtonVPanel.Text = null;
			// 
			// AuswahlUmkehrenButton
			// 
			this.ActionList1.SetAction(this.AuswahlUmkehrenButton, this.ReverseSelectionAction);
			this.AuswahlUmkehrenButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AuswahlUmkehrenButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.AuswahlUmkehrenButton.Location = new System.Drawing.Point(20, 10);
			this.AuswahlUmkehrenButton.Name = "AuswahlUmkehrenButton";
			this.AuswahlUmkehrenButton.Size = new System.Drawing.Size(110, 25);
			this.AuswahlUmkehrenButton.TabIndex = 36;
			this.AuswahlUmkehrenButton.Text = "Auswahl umkehren";
			// 
			// TVPuegMessageAccountListFrame
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.GridVPanel);
			this.Controls.Add(this.ButtonVPanel);
			this.Controls.Add(this.TopVPanel);
			this.Controls.Add(this.ActionList1);
			this.Controls.Add(this.ListTranslator);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVPuegMessageAccountListFrame";
			this.Size = new System.Drawing.Size(800, 508);
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).EndInit();
			this.GridVPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			this.TopVPanel.ResumeLayout(false);
			this.TopVPanel.PerformLayout();
			this.ButtonVPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		private void ReverseSelectionAction_Execute(object sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.ReverseSelection();
			}
		}
		private void SpecialCaseComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.SpecialCaseComboBoxChange();
			}
		}
		/// <summary>
		/// Raised once per cell paint, and the state decides how that cell is drawn.
		/// </summary>
		private void GridDrawCell(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
		{
			if (mState != null)
			{
				mState.GridDrawCell(e);
			}
		}
		public VarCom10.TVPanel TopVPanel;
		private void ClearFilterFieldsTntButtonClick(object sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.ClearFilterFields();
			}
		}
		private void MoreFilterVCheckBoxClick(object sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.ManageMoreFilterView();
			}
		}
		private void Grid_Leave(object sender, System.EventArgs e)
		{
			if (mState != null)
			{
				mState.Grid_Leave();
			}
		}
	}
}
