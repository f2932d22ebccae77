/*
 * Edits one candidate of a shared RecruitmentAssignment. The name and priority are read from the
 * model on load and written back only when OK succeeds, but competences are listed from the model
 * and changed through CompetenceDialog at once. The list is rebuilt from the model after every
 * competence change rather than patched. A new candidate has no id yet, so its competence buttons
 * stay disabled; competences can be added only after the candidate is reopened for editing.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using SmartAssignment;

namespace SmartAssignmentTest
{
	/// <summary>
	/// Adds a candidate, or edits one and its competences, through the given assignment. A
	/// negative CandidateId means a new entry, which gets its competences once it exists.
	/// </summary>
	public class CandidateDialog : Form
	{
		private Label label1;
		private Label label2;
		private Label label3;
		private TextBox txtName;
		private NumericUpDown nudPriority;
		private ListView lvCompetence;
		private ColumnHeader colSkill;
		private ColumnHeader colNiveau;
		private Button btnAdd;
		private Button btnModify;
		private Button btnRemove;
		private Button btnOK;
		private Button btnCancel;

		#region Property & Attribute
		public int CandidateId { get; set; }
		public string CandidateName
		{
			get { return txtName.Text; }
			set { txtName.Text = value; }
		}
		/// <summary>
		/// NumericUpDown holds a decimal, so the value is converted both ways; setting a value
		/// outside the control's Minimum..Maximum, which come from the resources, throws.
		/// </summary>
		public float Priority
		{
			get { return (float)nudPriority.Value; }
			set { nudPriority.Value = (decimal)value; }
		}

		private RecruitmentAssignment assignment;
		#endregion

		public CandidateDialog(int candidateId, ref RecruitmentAssignment assignment)
		{
			this.InitializeComponent();
			this.CandidateId = candidateId;
			this.assignment = assignment;
		}

		/// <summary>
		/// Each row keeps its skill id in Tag, which Modify and Remove read back.
		/// </summary>
		private void refreshCompetenceList()
		{
			lvCompetence.Items.Clear();
			foreach (int skillId in assignment.GetAllCompetences(CandidateId))
			{
				ListViewItem item = new ListViewItem(assignment.GetSkillName(skillId));
				item.SubItems.Add(assignment.GetCompetenceNiveau(CandidateId, skillId).ToString());
				item.Tag = skillId;
				lvCompetence.Items.Add(item);
			}
		}

		private void CandidateDialog_Load(object sender, EventArgs e)
		{
			if (CandidateId < 0)
			{// New, competences come once the candidate exists
				this.Text = "New Candidate";
				btnAdd.Enabled = btnModify.Enabled = btnRemove.Enabled = false;
				return;
			}
			//Modify
			this.Text = "Modify Candidate";
			CandidateName = assignment.GetCandidateName(CandidateId);
			Priority = assignment.GetCandidatePriority(CandidateId);
			refreshCompetenceList();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			// Offers only skills the candidate lacks: with skills {0,1,2} and a competence in 1,
			// the dialog gets {0,2}. The -1 marks the entry as new.
			int[] skillIds = assignment.GetAllSkills().Except(assignment.GetAllCompetences(CandidateId)).ToArray();
			// CompetenceDialog needs at least one skill to offer.
			if (skillIds.Length == 0)
				return;
			CompetenceDialog dlg = new CompetenceDialog(CandidateId, -1, skillIds, ref assignment);
			if (dlg.ShowDialog() == DialogResult.OK)
				refreshCompetenceList();
		}

		private void btnModify_Click(object sender, EventArgs e)
		{
			// Also runs on double-click; with no row or several rows selected there is nothing to
			// edit.
			if (lvCompetence.SelectedItems.Count != 1)
				return;
			int skillId = (int)lvCompetence.SelectedItems[0].Tag;
			// A one-element array fixes the combo to the skill being edited.
			CompetenceDialog dlg = new CompetenceDialog(CandidateId, skillId, new int[] { skillId }, ref assignment);
			if (dlg.ShowDialog() == DialogResult.OK)
				refreshCompetenceList();
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			// Removal goes straight to the model, so Cancel on this dialog does not bring it back.
			foreach (ListViewItem item in lvCompetence.SelectedItems)
				assignment.RemoveCompetence(CandidateId, (int)item.Tag);
			refreshCompetenceList();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (CandidateId < 0)
				{
					assignment.AddCandidate(CandidateName, Priority);
				}
				else
				{
					assignment.SetCandidateName(CandidateId, CandidateName);
					assignment.SetCandidatePriority(CandidateId, Priority);
				}
				// btnOK has no DialogResult of its own, so the dialog closes only here, after the
				// model has accepted the values.
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception exc)
			{
				// The model's message tells what is wrong; the dialog stays open to mend it.
				MessageBox.Show(this, exc.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CandidateDialog));
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.txtName = new TextBox();
			this.nudPriority = new NumericUpDown();
			this.lvCompetence = new ListView();
			this.colSkill = new ColumnHeader();
			this.colNiveau = new ColumnHeader();
			this.btnAdd = new Button();
			this.btnModify = new Button();
			this.btnRemove = new Button();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.nudPriority.BeginInit();
			this.SuspendLayout();
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			resources.ApplyResources(this.txtName, "txtName");
			this.txtName.Name = "txtName";
			resources.ApplyResources(this.nudPriority, "nudPriority");
			this.nudPriority.Name = "nudPriority";
			this.lvCompetence.Columns.AddRange(new ColumnHeader[] { this.colSkill, this.colNiveau });
			resources.ApplyResources(this.lvCompetence, "lvCompetence");
			this.lvCompetence.FullRowSelect = true;
			this.lvCompetence.GridLines = true;
			this.lvCompetence.HideSelection = false;
			this.lvCompetence.Name = "lvCompetence";
			this.lvCompetence.UseCompatibleStateImageBehavior = false;
			this.lvCompetence.View = View.Details;
			this.lvCompetence.MouseDoubleClick += new MouseEventHandler(btnModify_Click);
			resources.ApplyResources(this.colSkill, "colSkill");
			resources.ApplyResources(this.colNiveau, "colNiveau");
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new EventHandler(btnAdd_Click);
			resources.ApplyResources(this.btnModify, "btnModify");
			this.btnModify.Name = "btnModify";
			this.btnModify.UseVisualStyleBackColor = true;
			this.btnModify.Click += new EventHandler(btnModify_Click);
			resources.ApplyResources(this.btnRemove, "btnRemove");
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new EventHandler(btnRemove_Click);
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(btnOK_Click);
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.nudPriority);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lvCompetence);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnModify);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CandidateDialog";
			this.ShowInTaskbar = false;
			this.Load += new EventHandler(CandidateDialog_Load);
			this.nudPriority.EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
