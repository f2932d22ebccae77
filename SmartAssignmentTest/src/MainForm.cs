/*
 * Main window that edits one RecruitmentAssignment model of skills, positions and candidates
 * through modal dialogs, saves and loads it as XML, and lists the calculated candidate-to-position
 * assignment. The model, the IsModified flag and FilePath are state shared by every handler. Each
 * successful edit refreshes the matching list view, sets IsModified and rebuilds the title. New,
 * Open and Exit all go through CloseCurrentFile, which may prompt to save and may run the save
 * path. MainForm_Load must run before any other handler, because it creates the model that all the
 * others dereference.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using SmartAssignment;
using System.Threading;
using System.Globalization;

namespace SmartAssignmentTest
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The one model instance that every handler reads and writes. It is null until
        /// MainForm_Load creates it. The edit dialogs receive this field by reference, so any
        /// reassignment inside a dialog would replace this form's model.
        /// </summary>
        public RecruitmentAssignment assignment;

        /// <summary>
        /// Dirty flag. Each edit handler sets it after a change; Load, a successful open, a
        /// successful save and CloseCurrentFile clear it. It drives the trailing " *" in the title
        /// and decides whether closing asks to save.
        /// </summary>
        public bool IsModified { get; private set; }
        /// <summary>
        /// Full path of the project file, or "" while the project has never been saved or opened.
        /// Save As and Open set it, and menuSave uses it to choose between writing directly and
        /// going through Save As.
        /// </summary>
        public String FilePath { get; private set; }

        public MainForm()
        {
            // Builds the controls and hooks every event handler, including the Load handler that
            // creates the model.
            InitializeComponent();
        }

        /// <summary>
        /// Empties the model's three collections and the results list. The skill, position and
        /// candidate list views are not touched here, so callers follow this with refreshAllList.
        /// </summary>
        private void clearAll()
        {
            assignment.ClearSkills();
            assignment.ClearPositions();
            assignment.ClearCandidates();
            lvAssignment.Items.Clear();
        }

        /// <summary>
        /// Rebuilds the three editable list views from the model. lvAssignment is left out, so
        /// calculated results stay visible until they are recalculated or cleared.
        /// </summary>
        private void refreshAllList()
        {
            refreshSkillList();
            refreshPositionList();
            refreshCandidateList();
        }

        /// <summary>
        /// Rebuilds lvSkill from scratch. Each row shows the id, the name and the upper end of the
        /// skill's level range. The id is stored in Tag as a boxed int, which the modify and remove
        /// handlers cast back. minNiveau is read only because the range call returns both ends.
        /// </summary>
        private void refreshSkillList()
        {
            lvSkill.Items.Clear();
            int[] allSkillIds = assignment.GetAllSkills();
            String name;
            float maxNiveau, minNiveau;
            foreach (int id in allSkillIds)
            {
                name = assignment.GetSkillName(id);
                assignment.GetSkillNiveauRange(id, out minNiveau, out maxNiveau);
                ListViewItem item = new ListViewItem(id.ToString());
                item.SubItems.Add(name);
                item.SubItems.Add(maxNiveau.ToString());
                item.Tag = id;

                lvSkill.Items.Add(item);
            }
        }

        /// <summary>
        /// Same rebuild pattern for positions. Importance is shown with the "p" format, so a value
        /// of 0.25 displays as 25.00 % under en-US formatting.
        /// </summary>
        private void refreshPositionList()
        {
            lvPosition.Items.Clear();
            int[] allIds = assignment.GetAllPositions();
            String name;
            float importance;
            foreach (int id in allIds)
            {
                name = assignment.GetPositionName(id);
                importance = assignment.GetPositionImportance(id);
                ListViewItem item = new ListViewItem(id.ToString());
                item.SubItems.Add(name);
                item.SubItems.Add(importance.ToString("p"));
                item.Tag = id;

                lvPosition.Items.Add(item);
            }
        }

        /// <summary>
        /// Same rebuild pattern for candidates, with priority shown as a percentage in the same way
        /// as position importance.
        /// </summary>
        private void refreshCandidateList()
        {
            lvCandidate.Items.Clear();
            int[] allIds = assignment.GetAllCandidates();
            String name;
            float priority;
            foreach (int id in allIds)
            {
                name = assignment.GetCandidateName(id);
                priority = assignment.GetCandidatePriority(id);
                ListViewItem item = new ListViewItem(id.ToString());
                item.SubItems.Add(name);
                item.SubItems.Add(priority.ToString("p"));
                item.Tag = id;

                lvCandidate.Items.Add(item);
            }
        }

        /// <summary>
        /// Builds the window title from FilePath and IsModified. An unsaved, edited project gives
        /// "Smart Assignment - New File *". A clean project saved as a path ending in proj.sap
        /// gives "Smart Assignment - proj.sap", because FileInfo.Name keeps only the file name.
        /// </summary>
        private void updateTitle()
        {
            StringBuilder sb = new StringBuilder("Smart Assignment");
            // FilePath holds "" rather than null for an unsaved project; MainForm_Load and
            // CloseCurrentFile both keep that rule.
            if (FilePath == "")
            {
                sb.Append(" - New File");
            }
            else
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(FilePath);
                sb.Append(" - ");
                sb.Append(fi.Name);
            }
            if (IsModified)
            {
                sb.Append(" *");
            }
            this.Text = sb.ToString();
        }

        /// <summary>
        /// Returns false when the user cancels, or when a requested save does not complete; the
        /// project is then left untouched. Otherwise it discards the project, resets to an empty
        /// unsaved state and returns true. An unmodified project is closed without any prompt. New,
        /// Open and Exit continue only on true.
        /// </summary>
        public bool CloseCurrentFile()
        {
            if (IsModified)
            {
                String message;
                if (FilePath == "")
                {
                    message = "Do you want to save the current project?";
                }
                else
                {
                    // Puts the path on its own line in the prompt.
                    message = String.Format("Do you want to save your changes to \n{0}", FilePath);
                }
                DialogResult ret = MessageBox.Show(this, message, "Save current project?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (ret == DialogResult.Yes)
                {
                    // Choosing Yes saves first; when the save fails or its Save As dialog is
                    // cancelled, the changes are still unsaved and the project stays open.
                    this.menuSave_Click(this, EventArgs.Empty);
                    if (IsModified)
                    {
                        return false;
                    }
                }
                else if (ret == DialogResult.Cancel)
                {
                    return false;
                }
            }

            //Close current file
            clearAll();
            // Resets to "" rather than null, so updateTitle and menuSave treat the project as new.
            FilePath = "";
            IsModified = false;

            //Update GUI
            updateTitle();
            // Refreshes after clearAll so that the list views show the now empty model.
            refreshAllList();

            return true;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Creates the model before anything else can run. Every later handler depends on this
            // field being set.
            assignment = new RecruitmentAssignment();
            IsModified = false;
            FilePath = "";
            updateTitle();
        }

        #region Skill operation

        private void btnAddSkill_Click(object sender, EventArgs e)
        {
            // An id of -1 asks the dialog for a new skill. The list is refreshed and the project
            // marked modified only when the dialog returns OK.
            SkillDialog skillDlg = new SkillDialog(-1, ref assignment);
            if (skillDlg.ShowDialog() == DialogResult.OK)
            {
                refreshSkillList();
                IsModified = true;
                updateTitle();
            }
        }

        private void btnModifySkill_Click(object sender, EventArgs e)
        {
            // Modify needs exactly one selected row; zero rows and several rows both show the same
            // message.
            if (lvSkill.SelectedItems.Count != 1)
            {
                MessageBox.Show("Select one skill");
                return;
            }
            // Tag holds the skill id stored by refreshSkillList.
            int id = (int)lvSkill.SelectedItems[0].Tag;
            SkillDialog skillDlg = new SkillDialog(id, ref assignment);
            if (skillDlg.ShowDialog() == DialogResult.OK)
            {
                refreshSkillList();
                IsModified = true;
                updateTitle();
            }
        }

        private void btnRemoveSkill_Click(object sender, EventArgs e)
        {
            if (lvSkill.SelectedItems.Count == 0)
            {
                MessageBox.Show("Select the skill(s) to remove");
                return;
            }
            String msg = "This operation will delete all qualifications and competences defined with the skill(s) selected.\n" +
                            "Are you sure to delete these skills?";
            // Removal goes ahead only if the user confirms with OK.
            DialogResult ret = MessageBox.Show(this, msg, "Remove skill(s)", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            if (ret == DialogResult.OK)
            {
                int id;
                foreach (ListViewItem item in lvSkill.SelectedItems)
                {
                    id = (int)item.Tag;
                    assignment.RemoveSkill(id);

                    refreshSkillList();
                    IsModified = true;
                    updateTitle();

                }
            }
        }

        private void btnRemoveAllSkills_Click(object sender, EventArgs e)
        {
            // With nothing listed there is nothing to clear, so it returns without prompting and
            // without marking the project modified.
            if (lvSkill.Items.Count == 0)
            {
                return;
            }
            String msg = "This operation will delete all qualifications and competences defined.\n" +
                            "Are you sure to delete all skills?";
            DialogResult ret = MessageBox.Show(this, msg, "Remove all skills", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            if (ret == DialogResult.OK)
            {
                assignment.ClearSkills();

                refreshSkillList();
                IsModified = true;
                updateTitle();

            }
        }

        private void btnRefreshSkill_Click(object sender, EventArgs e)
        {
            refreshSkillList();
        }

        #endregion Skill operation

        #region Position operation

        private void btnAddPosition_Click(object sender, EventArgs e)
        {
            // Same flow as adding a skill: -1 requests a new position, and the refresh and dirty
            // flag happen only on OK.
            PositionDialog positionDlg = new PositionDialog(-1, ref assignment);
            if (positionDlg.ShowDialog() == DialogResult.OK)
            {
                refreshPositionList();
                IsModified = true;
                updateTitle();
            }
        }

        private void btnModifyPosition_Click(object sender, EventArgs e)
        {
            if (lvPosition.SelectedItems.Count != 1)
            {
                MessageBox.Show("Select one position");
                return;
            }
            int id = (int)lvPosition.SelectedItems[0].Tag;
            PositionDialog positionDlg = new PositionDialog(id, ref assignment);
            if (positionDlg.ShowDialog() == DialogResult.OK)
            {
                refreshPositionList();
                IsModified = true;
                updateTitle();
            }
        }

        private void btnRemovePosition_Click(object sender, EventArgs e)
        {
            // Unlike skills, positions are removed without a confirmation prompt.
            if (lvPosition.SelectedItems.Count == 0)
            {
                MessageBox.Show("Select the position(s) to remove");
                return;
            }
            int id;
            foreach (ListViewItem item in lvPosition.SelectedItems)
            {
                id = (int)item.Tag;
                assignment.RemovePosition(id);

                refreshPositionList();
                IsModified = true;
                updateTitle();

            }
        }

        private void btnRemoveAllPositions_Click(object sender, EventArgs e)
        {
            // Clears without confirmation. An empty list returns early, so IsModified keeps its
            // value.
            if (lvPosition.Items.Count == 0)
            {
                return;
            }
            assignment.ClearPositions();

            refreshPositionList();
            IsModified = true;
            updateTitle();

        }

        private void btnRefreshPosition_Click(object sender, EventArgs e)
        {
            refreshPositionList();
        }

        #endregion Position operation

        #region Candidate operation

        private void btnAddCandidate_Click(object sender, EventArgs e)
        {
            // Same add flow as skills and positions, with -1 meaning a new candidate.
            CandidateDialog dlg = new CandidateDialog(-1, ref assignment);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                refreshCandidateList();
                IsModified = true;
                updateTitle();
            }
        }

        private void btnModifyCandidate_Click(object sender, EventArgs e)
        {
            if (lvCandidate.SelectedItems.Count != 1)
            {
                MessageBox.Show("Select one Candidate");
                return;
            }
            int id = (int)lvCandidate.SelectedItems[0].Tag;
            CandidateDialog dlg = new CandidateDialog(id, ref assignment);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                refreshCandidateList();
                IsModified = true;
                updateTitle();
            }
        }

        /// <summary>
        /// Candidates are removed without confirmation, like positions.
        /// </summary>
        private void btnRemoveCandidate_Click(object sender, EventArgs e)
        {
            if (lvCandidate.SelectedItems.Count == 0)
            {
                MessageBox.Show("Select the Candidate(s) to remove");
                return;
            }
            int id;
            foreach (ListViewItem item in lvCandidate.SelectedItems)
            {
                id = (int)item.Tag;
                assignment.RemoveCandidate(id);

                refreshCandidateList();
                IsModified = true;
                updateTitle();
            }
        }

        private void btnRemoveAllCandidates_Click(object sender, EventArgs e)
        {
            if (lvCandidate.Items.Count == 0)
            {
                return;
            }
            assignment.ClearCandidates();

            refreshCandidateList();
            IsModified = true;
            updateTitle();
        }

        private void btnRefreshCandidate_Click(object sender, EventArgs e)
        {
            refreshCandidateList();
        }

        #endregion Candidate operation

        private void lvSkill_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click reuses the modify handler. Passing null EventArgs works because that
            // handler never reads its arguments.
            btnModifySkill_Click(sender, null);
        }

        private void lvPosition_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btnModifyPosition_Click(sender, null);
        }

        private void lvCandidate_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btnModifyCandidate_Click(sender, null);
        }

        #region Menu strip handler
        private void menuNew_Click(object sender, EventArgs e)
        {
            // New is simply closing the current project; the repaint happens only if the close was
            // not cancelled.
            if (CloseCurrentFile())
            {
                this.Invalidate();
            }
        }

        private void menuOpen_Click(object sender, EventArgs e)
        {
            // The current project is closed, with its save prompt, before the file dialog opens.
            // Cancelling the dialog therefore leaves an empty new project, not the previous one.
            if (!CloseCurrentFile()) return;
            using (OpenFileDialog openDlg = new OpenFileDialog())
            {
                openDlg.Title = "Open Project";
                openDlg.Filter = "sap files (*.sap)|*.sap|All files (*.*)|*.*";

                openDlg.RestoreDirectory = true;
                if (openDlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {

                        //Open file
                        XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
                        // Skips the whitespace nodes produced by the indentation that menuSave
                        // writes, so ReadXml sees only content nodes.
                        xmlReaderSettings.IgnoreWhitespace = true;
                        // Any parse error in the file surfaces in the catch below; the using
                        // block closes the reader first.
                        using (XmlReader xmlReader = XmlReader.Create(openDlg.FileName, xmlReaderSettings))
                        {
                            assignment.ReadXml(xmlReader);

                            xmlReader.Close();
                        }

                        //Reset values
                        FilePath = openDlg.FileName;
                        // Reached only when ReadXml returns without throwing. On failure, FilePath
                        // keeps the "" set by CloseCurrentFile.
                        IsModified = false;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, "Unable to open project " + openDlg.FileName +
                            "\n (" + ex.Message + ")",
                            "Open Project Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // Runs on success and on failure, so the title and lists always reflect
                        // whatever the model holds after the attempt.
                        updateTitle();
                        refreshAllList();
                    }
                }
            }
        }

        private void menuSave_Click(object sender, EventArgs e)
        {
            // Without a path, Save delegates to Save As. Save As sets FilePath and then calls back
            // here, so the else branch always does the actual writing.
            if (FilePath == "")
            {
                this.menuSaveAs_Click(sender, e);
            }
            else
            {
                try
                {
                    XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
                    xmlWriterSettings.Indent = true;
                    xmlWriterSettings.IndentChars = "\t";
                    xmlWriterSettings.NewLineChars = "\n";
                    // The file is written as UTF-16 XML, indented with tabs and using "\n" line
                    // breaks; XmlWriter.Create replaces any existing file at FilePath.
                    xmlWriterSettings.Encoding = Encoding.Unicode;
                    using (System.Xml.XmlWriter writer = XmlWriter.Create(FilePath, xmlWriterSettings))
                    {
                        // Writes the XML declaration before the model's own elements;
                        // WriteEndDocument then closes any elements still open.
                        writer.WriteStartDocument();

                        assignment.WriteXml(writer);

                        writer.WriteEndDocument();
                        writer.Close();
                    }

                    // Reached only after the write succeeds. A failure leaves IsModified true, and
                    // CloseCurrentFile relies on that to detect a failed save.
                    IsModified = false;
                    updateTitle();
                }
                catch (Exception exc)
                {
                    string message = "Unable to save projet {0} - {1}\n" + "Would you like to save the projet in an alternate file?";
                    DialogResult msgRet = MessageBox.Show(this, string.Format(message, FilePath, exc.Message), "Save Project Error",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);

                    // The prompt's default button is No. Yes retries through Save As so the user
                    // can choose another path.
                    if (msgRet == DialogResult.Yes)
                    {
                        menuSaveAs_Click(sender, e);
                    }
                }

            }

        }

        private void menuSaveAs_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves FilePath and IsModified unchanged, so a caller such as
            // CloseCurrentFile still sees unsaved changes.
            using (SaveFileDialog saveDlg = new SaveFileDialog())
            {
                saveDlg.Title = "Save Project";
                saveDlg.DefaultExt = "sap";
                saveDlg.Filter = "sap files (*.sap)|*.sap";

                saveDlg.RestoreDirectory = true;
                if (saveDlg.ShowDialog() == DialogResult.OK)
                {
                    FilePath = saveDlg.FileName;
                    // FilePath is replaced before the save runs, so menuSave takes its
                    // direct-write branch to the chosen file.
                    menuSave_Click(sender, e);
                    updateTitle();
                }
            }
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            // The form closes only after CloseCurrentFile succeeds, so a cancelled save prompt
            // keeps the window open.
            if (CloseCurrentFile())
            {
                this.Close();
            }
        }

        private void menuCalculate_Click(object sender, EventArgs e)
        {
            try
            {
                // Each inner array is a pair: [0] is a candidate id and [1] is a position id, or
                // -1 when the candidate received no position. For example, {3, -1} lists candidate
                // 3's name followed by three blank cells.
                int[][] assignmentId = assignment.GetAssignment();
                // The list is cleared only after GetAssignment returns. If it throws, the previous
                // results stay on screen and only the warning is shown.
                lvAssignment.Items.Clear();
                int candId;
                String candName;
                int posId;
                String posName, conformityStr, weightedConformityStr;

                foreach (int[] ids in assignmentId)
                {
                    candId = ids[0];
                    candName = assignment.GetCandidateName(candId);
                    posId = ids[1];
                    if (posId == -1)
                    {
                        posName = "";
                        conformityStr = "";
                        weightedConformityStr = "";
                    }
                    else
                    {
                        posName = assignment.GetPositionName(posId);
                        // The third argument selects the result: false gives the plain conformity
                        // and true the weighted one. Both are shown as percentages.
                        conformityStr = assignment.GetConformity(candId, posId, false).ToString("p");
                        weightedConformityStr = assignment.GetConformity(candId, posId, true).ToString("p");
                    }

                    ListViewItem item = new ListViewItem(candName);
                    item.SubItems.Add(posName);
                    item.SubItems.Add(conformityStr);
                    item.SubItems.Add(weightedConformityStr);

                    lvAssignment.Items.Add(item);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(this, "Error(s) found: \n" + exc.Message,
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void menuAbout_Click(object sender, EventArgs e)
        {
            AboutBox aboutBox = new AboutBox();
            // Shown modally, so the main window waits until the box is closed.
            aboutBox.ShowDialog();
        }

        #endregion Menu strip handler

        private void englishdefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets the current thread's UI culture to "en". Both language items have CheckOnClick,
            // so every item in the submenu is unchecked first and only the chosen one is then
            // checked.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            foreach (ToolStripMenuItem item in languageToolStripMenuItem.DropDownItems)
            {
                item.Checked = false;
            }
            englishdefaultToolStripMenuItem.Checked = true;
        }

        private void frenchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as the English handler, but with the "fr" culture and the French item left as
            // the only checked one.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr");
            foreach (ToolStripMenuItem item in languageToolStripMenuItem.DropDownItems)
            {
                item.Checked = false;
            }
            frenchToolStripMenuItem.Checked = true;
        }
    }

}
