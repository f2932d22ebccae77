namespace SmartAssignmentTest
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lvPosition = new System.Windows.Forms.ListView();
            this.colPositionId = new System.Windows.Forms.ColumnHeader();
            this.colPositionName = new System.Windows.Forms.ColumnHeader();
            this.colPositionImportance = new System.Windows.Forms.ColumnHeader();
            this.btnRefreshPosition = new System.Windows.Forms.Button();
            this.btnRemoveAllPositions = new System.Windows.Forms.Button();
            this.btnModifyPosition = new System.Windows.Forms.Button();
            this.btnRemovePosition = new System.Windows.Forms.Button();
            this.btnAddPosition = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lvCandidate = new System.Windows.Forms.ListView();
            this.colCandidateId = new System.Windows.Forms.ColumnHeader();
            this.colCandidateName = new System.Windows.Forms.ColumnHeader();
            this.colCandidatePriority = new System.Windows.Forms.ColumnHeader();
            this.btnRefreshCandidate = new System.Windows.Forms.Button();
            this.btnRemoveAllCandidates = new System.Windows.Forms.Button();
            this.btnModifyCandidate = new System.Windows.Forms.Button();
            this.btnRemoveCandidate = new System.Windows.Forms.Button();
            this.btnAddCandidate = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lvSkill = new System.Windows.Forms.ListView();
            this.colSkillId = new System.Windows.Forms.ColumnHeader();
            this.colSkillName = new System.Windows.Forms.ColumnHeader();
            this.colSkillMaxNiveau = new System.Windows.Forms.ColumnHeader();
            this.btnRefreshSkill = new System.Windows.Forms.Button();
            this.btnRemoveAllSkills = new System.Windows.Forms.Button();
            this.btnModifySkill = new System.Windows.Forms.Button();
            this.btnRemoveSkill = new System.Windows.Forms.Button();
            this.btnAddSkill = new System.Windows.Forms.Button();
            this.gbAssignment = new System.Windows.Forms.GroupBox();
            this.lvAssignment = new System.Windows.Forms.ListView();
            this.colAssignCandidate = new System.Windows.Forms.ColumnHeader();
            this.colAssignPosition = new System.Windows.Forms.ColumnHeader();
            this.colAssignConformity = new System.Windows.Forms.ColumnHeader();
            this.colAssignWeightedConformity = new System.Windows.Forms.ColumnHeader();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishdefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frenchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCalculate = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbAssignment.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gbAssignment);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBox3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.lvPosition);
            this.groupBox2.Controls.Add(this.btnRefreshPosition);
            this.groupBox2.Controls.Add(this.btnRemoveAllPositions);
            this.groupBox2.Controls.Add(this.btnModifyPosition);
            this.groupBox2.Controls.Add(this.btnRemovePosition);
            this.groupBox2.Controls.Add(this.btnAddPosition);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // lvPosition
            // 
            this.lvPosition.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPositionId,
            this.colPositionName,
            this.colPositionImportance});
            resources.ApplyResources(this.lvPosition, "lvPosition");
            this.lvPosition.FullRowSelect = true;
            this.lvPosition.GridLines = true;
            this.lvPosition.HideSelection = false;
            this.lvPosition.MinimumSize = new System.Drawing.Size(234, 128);
            this.lvPosition.Name = "lvPosition";
            this.lvPosition.UseCompatibleStateImageBehavior = false;
            this.lvPosition.View = System.Windows.Forms.View.Details;
            this.lvPosition.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvPosition_MouseDoubleClick);
            // 
            // colPositionId
            // 
            resources.ApplyResources(this.colPositionId, "colPositionId");
            // 
            // colPositionName
            // 
            resources.ApplyResources(this.colPositionName, "colPositionName");
            // 
            // colPositionImportance
            // 
            resources.ApplyResources(this.colPositionImportance, "colPositionImportance");
            // 
            // btnRefreshPosition
            // 
            resources.ApplyResources(this.btnRefreshPosition, "btnRefreshPosition");
            this.btnRefreshPosition.Name = "btnRefreshPosition";
            this.btnRefreshPosition.UseVisualStyleBackColor = true;
            this.btnRefreshPosition.Click += new System.EventHandler(this.btnRefreshPosition_Click);
            // 
            // btnRemoveAllPositions
            // 
            resources.ApplyResources(this.btnRemoveAllPositions, "btnRemoveAllPositions");
            this.btnRemoveAllPositions.Name = "btnRemoveAllPositions";
            this.btnRemoveAllPositions.UseVisualStyleBackColor = true;
            this.btnRemoveAllPositions.Click += new System.EventHandler(this.btnRemoveAllPositions_Click);
            // 
            // btnModifyPosition
            // 
            resources.ApplyResources(this.btnModifyPosition, "btnModifyPosition");
            this.btnModifyPosition.Name = "btnModifyPosition";
            this.btnModifyPosition.UseVisualStyleBackColor = true;
            this.btnModifyPosition.Click += new System.EventHandler(this.btnModifyPosition_Click);
            // 
            // btnRemovePosition
            // 
            resources.ApplyResources(this.btnRemovePosition, "btnRemovePosition");
            this.btnRemovePosition.Name = "btnRemovePosition";
            this.btnRemovePosition.UseVisualStyleBackColor = true;
            this.btnRemovePosition.Click += new System.EventHandler(this.btnRemovePosition_Click);
            // 
            // btnAddPosition
            // 
            resources.ApplyResources(this.btnAddPosition, "btnAddPosition");
            this.btnAddPosition.Name = "btnAddPosition";
            this.btnAddPosition.UseVisualStyleBackColor = true;
            this.btnAddPosition.Click += new System.EventHandler(this.btnAddPosition_Click);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.lvCandidate);
            this.groupBox3.Controls.Add(this.btnRefreshCandidate);
            this.groupBox3.Controls.Add(this.btnRemoveAllCandidates);
            this.groupBox3.Controls.Add(this.btnModifyCandidate);
            this.groupBox3.Controls.Add(this.btnRemoveCandidate);
            this.groupBox3.Controls.Add(this.btnAddCandidate);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // lvCandidate
            // 
            this.lvCandidate.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCandidateId,
            this.colCandidateName,
            this.colCandidatePriority});
            resources.ApplyResources(this.lvCandidate, "lvCandidate");
            this.lvCandidate.FullRowSelect = true;
            this.lvCandidate.GridLines = true;
            this.lvCandidate.HideSelection = false;
            this.lvCandidate.MinimumSize = new System.Drawing.Size(234, 128);
            this.lvCandidate.Name = "lvCandidate";
            this.lvCandidate.UseCompatibleStateImageBehavior = false;
            this.lvCandidate.View = System.Windows.Forms.View.Details;
            this.lvCandidate.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvCandidate_MouseDoubleClick);
            // 
            // colCandidateId
            // 
            resources.ApplyResources(this.colCandidateId, "colCandidateId");
            // 
            // colCandidateName
            // 
            resources.ApplyResources(this.colCandidateName, "colCandidateName");
            // 
            // colCandidatePriority
            // 
            resources.ApplyResources(this.colCandidatePriority, "colCandidatePriority");
            // 
            // btnRefreshCandidate
            // 
            resources.ApplyResources(this.btnRefreshCandidate, "btnRefreshCandidate");
            this.btnRefreshCandidate.Name = "btnRefreshCandidate";
            this.btnRefreshCandidate.UseVisualStyleBackColor = true;
            this.btnRefreshCandidate.Click += new System.EventHandler(this.btnRefreshCandidate_Click);
            // 
            // btnRemoveAllCandidates
            // 
            resources.ApplyResources(this.btnRemoveAllCandidates, "btnRemoveAllCandidates");
            this.btnRemoveAllCandidates.Name = "btnRemoveAllCandidates";
            this.btnRemoveAllCandidates.UseVisualStyleBackColor = true;
            this.btnRemoveAllCandidates.Click += new System.EventHandler(this.btnRemoveAllCandidates_Click);
            // 
            // btnModifyCandidate
            // 
            resources.ApplyResources(this.btnModifyCandidate, "btnModifyCandidate");
            this.btnModifyCandidate.Name = "btnModifyCandidate";
            this.btnModifyCandidate.UseVisualStyleBackColor = true;
            this.btnModifyCandidate.Click += new System.EventHandler(this.btnModifyCandidate_Click);
            // 
            // btnRemoveCandidate
            // 
            resources.ApplyResources(this.btnRemoveCandidate, "btnRemoveCandidate");
            this.btnRemoveCandidate.Name = "btnRemoveCandidate";
            this.btnRemoveCandidate.UseVisualStyleBackColor = true;
            this.btnRemoveCandidate.Click += new System.EventHandler(this.btnRemoveCandidate_Click);
            // 
            // btnAddCandidate
            // 
            resources.ApplyResources(this.btnAddCandidate, "btnAddCandidate");
            this.btnAddCandidate.Name = "btnAddCandidate";
            this.btnAddCandidate.UseVisualStyleBackColor = true;
            this.btnAddCandidate.Click += new System.EventHandler(this.btnAddCandidate_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.lvSkill);
            this.groupBox1.Controls.Add(this.btnRefreshSkill);
            this.groupBox1.Controls.Add(this.btnRemoveAllSkills);
            this.groupBox1.Controls.Add(this.btnModifySkill);
            this.groupBox1.Controls.Add(this.btnRemoveSkill);
            this.groupBox1.Controls.Add(this.btnAddSkill);
            this.groupBox1.MinimumSize = new System.Drawing.Size(327, 150);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lvSkill
            // 
            this.lvSkill.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSkillId,
            this.colSkillName,
            this.colSkillMaxNiveau});
            resources.ApplyResources(this.lvSkill, "lvSkill");
            this.lvSkill.FullRowSelect = true;
            this.lvSkill.GridLines = true;
            this.lvSkill.HideSelection = false;
            this.lvSkill.Name = "lvSkill";
            this.lvSkill.UseCompatibleStateImageBehavior = false;
            this.lvSkill.View = System.Windows.Forms.View.Details;
            this.lvSkill.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvSkill_MouseDoubleClick);
            // 
            // colSkillId
            // 
            resources.ApplyResources(this.colSkillId, "colSkillId");
            // 
            // colSkillName
            // 
            resources.ApplyResources(this.colSkillName, "colSkillName");
            // 
            // colSkillMaxNiveau
            // 
            resources.ApplyResources(this.colSkillMaxNiveau, "colSkillMaxNiveau");
            // 
            // btnRefreshSkill
            // 
            resources.ApplyResources(this.btnRefreshSkill, "btnRefreshSkill");
            this.btnRefreshSkill.Name = "btnRefreshSkill";
            this.btnRefreshSkill.UseVisualStyleBackColor = true;
            this.btnRefreshSkill.Click += new System.EventHandler(this.btnRefreshSkill_Click);
            // 
            // btnRemoveAllSkills
            // 
            resources.ApplyResources(this.btnRemoveAllSkills, "btnRemoveAllSkills");
            this.btnRemoveAllSkills.Name = "btnRemoveAllSkills";
            this.btnRemoveAllSkills.UseVisualStyleBackColor = true;
            this.btnRemoveAllSkills.Click += new System.EventHandler(this.btnRemoveAllSkills_Click);
            // 
            // btnModifySkill
            // 
            resources.ApplyResources(this.btnModifySkill, "btnModifySkill");
            this.btnModifySkill.Name = "btnModifySkill";
            this.btnModifySkill.UseVisualStyleBackColor = true;
            this.btnModifySkill.Click += new System.EventHandler(this.btnModifySkill_Click);
            // 
            // btnRemoveSkill
            // 
            resources.ApplyResources(this.btnRemoveSkill, "btnRemoveSkill");
            this.btnRemoveSkill.Name = "btnRemoveSkill";
            this.btnRemoveSkill.UseVisualStyleBackColor = true;
            this.btnRemoveSkill.Click += new System.EventHandler(this.btnRemoveSkill_Click);
            // 
            // btnAddSkill
            // 
            resources.ApplyResources(this.btnAddSkill, "btnAddSkill");
            this.btnAddSkill.Name = "btnAddSkill";
            this.btnAddSkill.UseVisualStyleBackColor = true;
            this.btnAddSkill.Click += new System.EventHandler(this.btnAddSkill_Click);
            // 
            // gbAssignment
            // 
            resources.ApplyResources(this.gbAssignment, "gbAssignment");
            this.gbAssignment.Controls.Add(this.lvAssignment);
            this.gbAssignment.Name = "gbAssignment";
            this.gbAssignment.TabStop = false;
            // 
            // lvAssignment
            // 
            this.lvAssignment.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colAssignCandidate,
            this.colAssignPosition,
            this.colAssignConformity,
            this.colAssignWeightedConformity});
            resources.ApplyResources(this.lvAssignment, "lvAssignment");
            this.lvAssignment.FullRowSelect = true;
            this.lvAssignment.GridLines = true;
            this.lvAssignment.HideSelection = false;
            this.lvAssignment.Name = "lvAssignment";
            this.lvAssignment.UseCompatibleStateImageBehavior = false;
            this.lvAssignment.View = System.Windows.Forms.View.Details;
            // 
            // colAssignCandidate
            // 
            resources.ApplyResources(this.colAssignCandidate, "colAssignCandidate");
            // 
            // colAssignPosition
            // 
            resources.ApplyResources(this.colAssignPosition, "colAssignPosition");
            // 
            // colAssignConformity
            // 
            resources.ApplyResources(this.colAssignConformity, "colAssignConformity");
            // 
            // colAssignWeightedConformity
            // 
            resources.ApplyResources(this.colAssignWeightedConformity, "colAssignWeightedConformity");
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.menuCalculate,
            this.menuInfo});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNew,
            this.menuOpen,
            this.toolStripSeparator1,
            this.menuSave,
            this.menuSaveAs,
            this.toolStripSeparator2,
            this.menuExit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // menuNew
            // 
            this.menuNew.Name = "menuNew";
            resources.ApplyResources(this.menuNew, "menuNew");
            this.menuNew.Click += new System.EventHandler(this.menuNew_Click);
            // 
            // menuOpen
            // 
            this.menuOpen.Name = "menuOpen";
            resources.ApplyResources(this.menuOpen, "menuOpen");
            this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // menuSave
            // 
            this.menuSave.Name = "menuSave";
            resources.ApplyResources(this.menuSave, "menuSave");
            this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
            // 
            // menuSaveAs
            // 
            this.menuSaveAs.Name = "menuSaveAs";
            resources.ApplyResources(this.menuSaveAs, "menuSaveAs");
            this.menuSaveAs.Click += new System.EventHandler(this.menuSaveAs_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // menuExit
            // 
            this.menuExit.Name = "menuExit";
            resources.ApplyResources(this.menuExit, "menuExit");
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.languageToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishdefaultToolStripMenuItem,
            this.frenchToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            // 
            // englishdefaultToolStripMenuItem
            // 
            this.englishdefaultToolStripMenuItem.Checked = true;
            this.englishdefaultToolStripMenuItem.CheckOnClick = true;
            this.englishdefaultToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.englishdefaultToolStripMenuItem.Name = "englishdefaultToolStripMenuItem";
            resources.ApplyResources(this.englishdefaultToolStripMenuItem, "englishdefaultToolStripMenuItem");
            this.englishdefaultToolStripMenuItem.Click += new System.EventHandler(this.englishdefaultToolStripMenuItem_Click);
            // 
            // frenchToolStripMenuItem
            // 
            this.frenchToolStripMenuItem.CheckOnClick = true;
            this.frenchToolStripMenuItem.Name = "frenchToolStripMenuItem";
            resources.ApplyResources(this.frenchToolStripMenuItem, "frenchToolStripMenuItem");
            this.frenchToolStripMenuItem.Click += new System.EventHandler(this.frenchToolStripMenuItem_Click);
            // 
            // menuCalculate
            // 
            this.menuCalculate.Name = "menuCalculate";
            resources.ApplyResources(this.menuCalculate, "menuCalculate");
            this.menuCalculate.Click += new System.EventHandler(this.menuCalculate_Click);
            // 
            // menuInfo
            // 
            this.menuInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAbout});
            this.menuInfo.Name = "menuInfo";
            resources.ApplyResources(this.menuInfo, "menuInfo");
            // 
            // menuAbout
            // 
            this.menuAbout.Name = "menuAbout";
            resources.ApplyResources(this.menuAbout, "menuAbout");
            this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gbAssignment.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListView lvPosition;
        private System.Windows.Forms.ColumnHeader colPositionId;
        private System.Windows.Forms.Button btnRefreshPosition;
        private System.Windows.Forms.Button btnRemoveAllPositions;
        private System.Windows.Forms.Button btnModifyPosition;
        private System.Windows.Forms.Button btnRemovePosition;
        private System.Windows.Forms.Button btnAddPosition;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListView lvCandidate;
        private System.Windows.Forms.ColumnHeader colCandidateId;
        private System.Windows.Forms.Button btnRefreshCandidate;
        private System.Windows.Forms.Button btnRemoveAllCandidates;
        private System.Windows.Forms.Button btnModifyCandidate;
        private System.Windows.Forms.Button btnRemoveCandidate;
        private System.Windows.Forms.Button btnAddCandidate;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView lvSkill;
        private System.Windows.Forms.Button btnRefreshSkill;
        private System.Windows.Forms.Button btnRemoveAllSkills;
        private System.Windows.Forms.Button btnModifySkill;
        private System.Windows.Forms.Button btnRemoveSkill;
        private System.Windows.Forms.Button btnAddSkill;
        private System.Windows.Forms.ColumnHeader colSkillName;
        private System.Windows.Forms.ColumnHeader colSkillId;
        private System.Windows.Forms.ColumnHeader colPositionName;
        private System.Windows.Forms.ColumnHeader colPositionImportance;
        private System.Windows.Forms.ColumnHeader colCandidateName;
        private System.Windows.Forms.ColumnHeader colCandidatePriority;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuNew;
        private System.Windows.Forms.ToolStripMenuItem menuOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuSave;
        private System.Windows.Forms.ToolStripMenuItem menuSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuExit;
        private System.Windows.Forms.ToolStripMenuItem menuCalculate;
        private System.Windows.Forms.GroupBox gbAssignment;
        private System.Windows.Forms.ListView lvAssignment;
        private System.Windows.Forms.ColumnHeader colAssignCandidate;
        private System.Windows.Forms.ColumnHeader colAssignPosition;
        private System.Windows.Forms.ColumnHeader colAssignConformity;
        private System.Windows.Forms.ToolStripMenuItem menuInfo;
        private System.Windows.Forms.ToolStripMenuItem menuAbout;
        private System.Windows.Forms.ColumnHeader colAssignWeightedConformity;
        private System.Windows.Forms.ColumnHeader colSkillMaxNiveau;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishdefaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frenchToolStripMenuItem;
    }
}
