using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using BayernFlora.Properties;
using System;

namespace BayernFlora.Wartung
{
    partial class FormWartung
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private TabControl tabControl;
        private TabPage tabPageSperren;
        private TabPage tabPageStatus;

        private SplitContainer splitContainerSperren;
        private TableLayoutPanel tableLayoutPanelSperren;
        private Button buttonSucheNichtBayern;
        private Label labelSperrgrund;
        private Button buttonSperreEintragen;
        private TextBox textBoxSperrgrund;
        private DataGridView dataGridViewSperren;
        private SplitContainer splitContainerStatus;
        private TableLayoutPanel tableLayoutPanelStatus;
        private Label labelStatusProject;
        private ComboBox comboBoxStatusProject;
        private Button buttonStatusStartQuery;
        private DataGridView dataGridViewStatus;
        private Button buttonStatusInsert;
        private CheckBox checkBoxStatusIncludeSynonyms;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWartung));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageSperren = new System.Windows.Forms.TabPage();
            this.splitContainerSperren = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanelSperren = new System.Windows.Forms.TableLayoutPanel();
            this.buttonSucheNichtBayern = new System.Windows.Forms.Button();
            this.labelSperrgrund = new System.Windows.Forms.Label();
            this.buttonSperreEintragen = new System.Windows.Forms.Button();
            this.textBoxSperrgrund = new System.Windows.Forms.TextBox();
            this.dataGridViewSperren = new System.Windows.Forms.DataGridView();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.splitContainerStatus = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanelStatus = new System.Windows.Forms.TableLayoutPanel();
            this.labelStatusProject = new System.Windows.Forms.Label();
            this.comboBoxStatusProject = new System.Windows.Forms.ComboBox();
            this.dataGridViewStatus = new System.Windows.Forms.DataGridView();
            this.buttonStatusStartQuery = new System.Windows.Forms.Button();
            this.buttonStatusInsert = new System.Windows.Forms.Button();
            this.checkBoxStatusIncludeSynonyms = new System.Windows.Forms.CheckBox();
            this.tabControl.SuspendLayout();
            this.tabPageSperren.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSperren)).BeginInit();
            this.splitContainerSperren.Panel1.SuspendLayout();
            this.splitContainerSperren.Panel2.SuspendLayout();
            this.splitContainerSperren.SuspendLayout();
            this.tableLayoutPanelSperren.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSperren)).BeginInit();
            this.tabPageStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerStatus)).BeginInit();
            this.splitContainerStatus.Panel1.SuspendLayout();
            this.splitContainerStatus.SuspendLayout();
            this.tableLayoutPanelStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageSperren);
            this.tabControl.Controls.Add(this.tabPageStatus);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(516, 483);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageSperren
            // 
            this.tabPageSperren.Controls.Add(this.splitContainerSperren);
            this.tabPageSperren.Location = new System.Drawing.Point(4, 22);
            this.tabPageSperren.Name = "tabPageSperren";
            this.tabPageSperren.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSperren.Size = new System.Drawing.Size(508, 457);
            this.tabPageSperren.TabIndex = 0;
            this.tabPageSperren.Text = "Sperren";
            this.tabPageSperren.UseVisualStyleBackColor = true;
            // 
            // splitContainerSperren
            // 
            this.splitContainerSperren.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSperren.Location = new System.Drawing.Point(3, 3);
            this.splitContainerSperren.Name = "splitContainerSperren";
            // 
            // splitContainerSperren.Panel1
            // 
            this.splitContainerSperren.Panel1.Controls.Add(this.tableLayoutPanelSperren);
            // 
            // splitContainerSperren.Panel2
            // 
            this.splitContainerSperren.Panel2.Controls.Add(this.dataGridViewSperren);
            this.splitContainerSperren.Size = new System.Drawing.Size(502, 451);
            this.splitContainerSperren.SplitterDistance = 167;
            this.splitContainerSperren.TabIndex = 0;
            // 
            // tableLayoutPanelSperren
            // 
            this.tableLayoutPanelSperren.ColumnCount = 1;
            this.tableLayoutPanelSperren.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSperren.Controls.Add(this.buttonSucheNichtBayern, 0, 0);
            this.tableLayoutPanelSperren.Controls.Add(this.labelSperrgrund, 0, 1);
            this.tableLayoutPanelSperren.Controls.Add(this.buttonSperreEintragen, 0, 3);
            this.tableLayoutPanelSperren.Controls.Add(this.textBoxSperrgrund, 0, 2);
            this.tableLayoutPanelSperren.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSperren.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelSperren.Name = "tableLayoutPanelSperren";
            this.tableLayoutPanelSperren.RowCount = 4;
            this.tableLayoutPanelSperren.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSperren.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelSperren.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelSperren.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanelSperren.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelSperren.Size = new System.Drawing.Size(167, 451);
            this.tableLayoutPanelSperren.TabIndex = 0;
            // 
            // buttonSucheNichtBayern
            // 
            this.buttonSucheNichtBayern.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonSucheNichtBayern.Location = new System.Drawing.Point(3, 3);
            this.buttonSucheNichtBayern.Name = "buttonSucheNichtBayern";
            this.buttonSucheNichtBayern.Size = new System.Drawing.Size(161, 63);
            this.buttonSucheNichtBayern.TabIndex = 0;
            this.buttonSucheNichtBayern.Text = "Suche nach Funden mit TK/Quadrant ausserhalb Bayerns";
            this.buttonSucheNichtBayern.UseVisualStyleBackColor = true;
            this.buttonSucheNichtBayern.Click += new System.EventHandler(this.buttonSucheNichtBayern_Click);
            // 
            // labelSperrgrund
            // 
            this.labelSperrgrund.AutoSize = true;
            this.labelSperrgrund.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelSperrgrund.Location = new System.Drawing.Point(3, 162);
            this.labelSperrgrund.Name = "labelSperrgrund";
            this.labelSperrgrund.Size = new System.Drawing.Size(161, 13);
            this.labelSperrgrund.TabIndex = 1;
            this.labelSperrgrund.Text = "Grund für Sperrung";
            // 
            // buttonSperreEintragen
            // 
            this.buttonSperreEintragen.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonSperreEintragen.Image = global::BayernFlora.Properties.Resources.Stop3;
            this.buttonSperreEintragen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSperreEintragen.Location = new System.Drawing.Point(3, 425);
            this.buttonSperreEintragen.Name = "buttonSperreEintragen";
            this.buttonSperreEintragen.Size = new System.Drawing.Size(161, 23);
            this.buttonSperreEintragen.TabIndex = 3;
            this.buttonSperreEintragen.Text = "Sperre eintragen";
            this.buttonSperreEintragen.UseVisualStyleBackColor = true;
            this.buttonSperreEintragen.Click += new System.EventHandler(this.buttonSperreEintragen_Click);
            // 
            // textBoxSperrgrund
            // 
            this.textBoxSperrgrund.BackColor = System.Drawing.Color.Pink;
            this.textBoxSperrgrund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSperrgrund.Location = new System.Drawing.Point(3, 178);
            this.textBoxSperrgrund.Name = "textBoxSperrgrund";
            this.textBoxSperrgrund.Size = new System.Drawing.Size(161, 20);
            this.textBoxSperrgrund.TabIndex = 2;
            this.textBoxSperrgrund.Text = "Ausserhalb Bayerns";
            // 
            // dataGridViewSperren
            // 
            this.dataGridViewSperren.AllowUserToAddRows = false;
            this.dataGridViewSperren.AllowUserToDeleteRows = false;
            this.dataGridViewSperren.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSperren.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSperren.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewSperren.Name = "dataGridViewSperren";
            this.dataGridViewSperren.RowHeadersVisible = false;
            this.dataGridViewSperren.Size = new System.Drawing.Size(331, 451);
            this.dataGridViewSperren.TabIndex = 0;
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Controls.Add(this.splitContainerStatus);
            this.tabPageStatus.Location = new System.Drawing.Point(4, 22);
            this.tabPageStatus.Name = "tabPageStatus";
            this.tabPageStatus.Size = new System.Drawing.Size(508, 457);
            this.tabPageStatus.TabIndex = 1;
            this.tabPageStatus.Text = "Status";
            this.tabPageStatus.UseVisualStyleBackColor = true;
            // 
            // splitContainerStatus
            // 
            this.splitContainerStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerStatus.Location = new System.Drawing.Point(0, 0);
            this.splitContainerStatus.Name = "splitContainerStatus";
            // 
            // splitContainerStatus.Panel1
            // 
            this.splitContainerStatus.Panel1.Controls.Add(this.tableLayoutPanelStatus);
            this.splitContainerStatus.Panel2Collapsed = true;
            this.splitContainerStatus.Size = new System.Drawing.Size(508, 457);
            this.splitContainerStatus.SplitterDistance = 169;
            this.splitContainerStatus.TabIndex = 0;
            // 
            // tableLayoutPanelStatus
            // 
            this.tableLayoutPanelStatus.ColumnCount = 3;
            this.tableLayoutPanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelStatus.Controls.Add(this.labelStatusProject, 0, 0);
            this.tableLayoutPanelStatus.Controls.Add(this.comboBoxStatusProject, 1, 0);
            this.tableLayoutPanelStatus.Controls.Add(this.dataGridViewStatus, 0, 2);
            this.tableLayoutPanelStatus.Controls.Add(this.buttonStatusStartQuery, 1, 1);
            this.tableLayoutPanelStatus.Controls.Add(this.buttonStatusInsert, 1, 3);
            this.tableLayoutPanelStatus.Controls.Add(this.checkBoxStatusIncludeSynonyms, 2, 0);
            this.tableLayoutPanelStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelStatus.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelStatus.Name = "tableLayoutPanelStatus";
            this.tableLayoutPanelStatus.RowCount = 4;
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelStatus.Size = new System.Drawing.Size(508, 457);
            this.tableLayoutPanelStatus.TabIndex = 0;
            // 
            // labelStatusProject
            // 
            this.labelStatusProject.AutoSize = true;
            this.labelStatusProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStatusProject.Location = new System.Drawing.Point(3, 0);
            this.labelStatusProject.Name = "labelStatusProject";
            this.labelStatusProject.Size = new System.Drawing.Size(43, 27);
            this.labelStatusProject.TabIndex = 0;
            this.labelStatusProject.Text = "Project:";
            this.labelStatusProject.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxStatusProject
            // 
            this.comboBoxStatusProject.FormattingEnabled = true;
            this.comboBoxStatusProject.Location = new System.Drawing.Point(52, 3);
            this.comboBoxStatusProject.Name = "comboBoxStatusProject";
            this.comboBoxStatusProject.Size = new System.Drawing.Size(177, 21);
            this.comboBoxStatusProject.TabIndex = 1;
            this.comboBoxStatusProject.SelectionChangeCommitted += new System.EventHandler(this.comboBoxStatusProject_SelectionChangeCommitted);
            // 
            // dataGridViewStatus
            // 
            this.dataGridViewStatus.AllowUserToAddRows = false;
            this.dataGridViewStatus.AllowUserToDeleteRows = false;
            this.dataGridViewStatus.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutPanelStatus.SetColumnSpan(this.dataGridViewStatus, 3);
            this.dataGridViewStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewStatus.Location = new System.Drawing.Point(3, 59);
            this.dataGridViewStatus.Name = "dataGridViewStatus";
            this.dataGridViewStatus.Size = new System.Drawing.Size(502, 365);
            this.dataGridViewStatus.TabIndex = 3;
            // 
            // buttonStatusStartQuery
            // 
            this.buttonStatusStartQuery.Enabled = false;
            this.buttonStatusStartQuery.Image = global::BayernFlora.Properties.Resources.Find;
            this.buttonStatusStartQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonStatusStartQuery.Location = new System.Drawing.Point(52, 30);
            this.buttonStatusStartQuery.Name = "buttonStatusStartQuery";
            this.buttonStatusStartQuery.Size = new System.Drawing.Size(177, 23);
            this.buttonStatusStartQuery.TabIndex = 2;
            this.buttonStatusStartQuery.Text = "Suche starten";
            this.buttonStatusStartQuery.UseVisualStyleBackColor = true;
            this.buttonStatusStartQuery.Click += new System.EventHandler(this.buttonStatusStartQuery_Click);
            // 
            // buttonStatusInsert
            // 
            this.buttonStatusInsert.Enabled = false;
            this.buttonStatusInsert.Image = global::BayernFlora.Properties.Resources.Insert;
            this.buttonStatusInsert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonStatusInsert.Location = new System.Drawing.Point(52, 430);
            this.buttonStatusInsert.Name = "buttonStatusInsert";
            this.buttonStatusInsert.Size = new System.Drawing.Size(177, 24);
            this.buttonStatusInsert.TabIndex = 4;
            this.buttonStatusInsert.Text = "Eintragen";
            this.buttonStatusInsert.UseVisualStyleBackColor = true;
            this.buttonStatusInsert.Click += new System.EventHandler(this.buttonStatusInsert_Click);
            // 
            // checkBoxStatusIncludeSynonyms
            // 
            this.checkBoxStatusIncludeSynonyms.AutoSize = true;
            this.checkBoxStatusIncludeSynonyms.Checked = true;
            this.checkBoxStatusIncludeSynonyms.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxStatusIncludeSynonyms.Location = new System.Drawing.Point(395, 3);
            this.checkBoxStatusIncludeSynonyms.Name = "checkBoxStatusIncludeSynonyms";
            this.checkBoxStatusIncludeSynonyms.Size = new System.Drawing.Size(110, 17);
            this.checkBoxStatusIncludeSynonyms.TabIndex = 5;
            this.checkBoxStatusIncludeSynonyms.Text = "Include synonyms";
            this.checkBoxStatusIncludeSynonyms.UseVisualStyleBackColor = true;
            // 
            // FormWartung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(516, 483);
            this.Controls.Add(this.tabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormWartung";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wartung";
            this.tabControl.ResumeLayout(false);
            this.tabPageSperren.ResumeLayout(false);
            this.splitContainerSperren.Panel1.ResumeLayout(false);
            this.splitContainerSperren.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSperren)).EndInit();
            this.splitContainerSperren.ResumeLayout(false);
            this.tableLayoutPanelSperren.ResumeLayout(false);
            this.tableLayoutPanelSperren.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSperren)).EndInit();
            this.tabPageStatus.ResumeLayout(false);
            this.splitContainerStatus.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerStatus)).EndInit();
            this.splitContainerStatus.ResumeLayout(false);
            this.tableLayoutPanelStatus.ResumeLayout(false);
            this.tableLayoutPanelStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStatus)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code
    }
}
