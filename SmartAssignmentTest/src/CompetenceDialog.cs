/*
 * Shows a modal form where the user picks a skill from a given id list and a level within that
 * skill's range, then writes the choice to the assignment as a new or updated competence. On load,
 * the combo box is filled with names from the assignment, and a map from combo position to skill
 * id is built. Selecting an entry loads that skill's level range into the number box. OK adds or
 * updates depending on whether SkillId is negative, while Cancel writes nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using SmartAssignment;

namespace SmartAssignmentTest
{
	/// <summary>
	/// Adds a competence for a candidate, or edits one, through the given assignment. A negative
	/// SkillId means a new entry; otherwise the skill is fixed.
	/// </summary>
	public class CompetenceDialog : Form
	{
		private IContainer components;
		private Label label2;
		private Button btnOK;
		private Button btnCancel;
		private Label label1;
		private ComboBox cmbSkill;
		private NumericUpDown nudNiveau;
		private Label txtNiveauRange;

		#region Property & Attribute
		public int CandidateId { get; set; }
		public int SkillId { get; set; }
		public int[] SkillIdArray { get; set; }
		public int Niveau
		{
			// The cast drops any fraction, and the setter throws if the value lies outside the
			// box's Minimum to Maximum.
			get { return (int)nudNiveau.Value; }
			set { nudNiveau.Value = value; }
		}

		private ErrorProvider errorProvider = new ErrorProvider();
		private Dictionary<int, int> index_skillId = new Dictionary<int, int>();
		private RecruitmentAssignment assignment;
		#endregion

		/// <summary>
		/// Only the reference is kept, so later writes go to the caller's assignment object.
		/// </summary>
		public CompetenceDialog(int CandidateId, int skillId, int[] skillIdArray, ref RecruitmentAssignment assignment)
		{
			this.InitializeComponent();
			this.CandidateId = CandidateId;
			this.SkillId = skillId;
			this.SkillIdArray = skillIdArray;
			this.assignment = assignment;
		}

		private void cmbSkill_Validating(object sender, CancelEventArgs e)
		{
			if (cmbSkill.SelectedIndex == -1)
			{
				// The Cancel button does not cause validation, so the dialog can still be closed
				// without a selection.
				e.Cancel = true;
				errorProvider.SetError(cmbSkill, "Must select a skill");
				return;
			}
			errorProvider.Clear();
		}

		private void CompetenceDialog_Load(object sender, EventArgs e)
		{
			if (SkillIdArray == null)
				throw new Exception("SkillIdArray is null");
			cmbSkill.Items.Clear();
			foreach (int skillId in SkillIdArray)
			{
				string skillName = assignment.GetSkillName(skillId);
				int index = cmbSkill.Items.Add(skillName);
				// Maps each combo position to its skill id. This must be filled before
				// SelectedIndex is set, because the change handler looks the id up at once.
				index_skillId[index] = skillId;
				// If SkillId is not in the array, nothing is selected here and no range is loaded.
				if (skillId == SkillId)
					cmbSkill.SelectedIndex = index;
			}

			if (SkillId < 0)
			{//New, enable & Select first
				this.Text = "New Competence";
				cmbSkill.Enabled = true;
				// This fires SelectedIndexChanged, which loads the skill's range. It throws if
				// SkillIdArray is empty.
				cmbSkill.SelectedIndex = 0;
				// A new entry starts at the top of the skill's range.
				Niveau = (int)nudNiveau.Maximum;
				return;
			}
			//Modify
			this.Text = "Modify Competence";
			// The range was already set when the matching skill was selected in the loop. The
			// stored value must lie inside it, or the setter throws.
			Niveau = (int)assignment.GetCompetenceNiveau(CandidateId, SkillId);
			cmbSkill.Enabled = false;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (SkillId < 0)
			{// New Competence
				int index = cmbSkill.SelectedIndex;
				// Writing the chosen id back lets the caller read it from SkillId after OK.
				SkillId = index_skillId[index];
				assignment.AddCompetence(CandidateId, SkillId, Niveau);
			}
			else
			{// Modify Competence
				// The combo is disabled in this mode, so SkillId is still the id passed in.
				assignment.SetCompetenceNiveau(CandidateId, SkillId, Niveau);
			}
		}

		private void cmbSkill_SelectedIndexChanged(object sender, EventArgs e)
		{
			int skillId = index_skillId[cmbSkill.SelectedIndex];
			float niveauBegin, niveauEnd;
			assignment.GetSkillNiveauRange(skillId, out niveauBegin, out niveauEnd);
			// The casts truncate, so a range of 1.5 to 4.9 becomes 1 to 4.
			nudNiveau.Minimum = (int)niveauBegin;
			nudNiveau.Maximum = (int)niveauEnd;
			txtNiveauRange.Text = String.Format("(from {0} to {1})", nudNiveau.Minimum, nudNiveau.Maximum);
			// Each skill change resets the value to the maximum, which is why Load sets the stored
			// level only after selection.
			nudNiveau.Value = nudNiveau.Maximum;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CompetenceDialog));
			this.label2 = new Label();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.label1 = new Label();
			this.cmbSkill = new ComboBox();
			this.nudNiveau = new NumericUpDown();
			this.txtNiveauRange = new Label();
			this.nudNiveau.BeginInit();
			this.SuspendLayout();
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			this.btnOK.AccessibleDescription = null;
			this.btnOK.AccessibleName = null;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.BackgroundImage = null;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Font = null;
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(btnOK_Click);
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.CausesValidation = false;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Font = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			this.cmbSkill.AccessibleDescription = null;
			this.cmbSkill.AccessibleName = null;
			resources.ApplyResources(this.cmbSkill, "cmbSkill");
			this.cmbSkill.BackgroundImage = null;
			this.cmbSkill.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbSkill.Font = null;
			this.cmbSkill.FormattingEnabled = true;
			this.cmbSkill.Name = "cmbSkill";
			this.cmbSkill.Validating += new CancelEventHandler(cmbSkill_Validating);
			this.cmbSkill.SelectedIndexChanged += new EventHandler(cmbSkill_SelectedIndexChanged);
			this.nudNiveau.AccessibleDescription = null;
			this.nudNiveau.AccessibleName = null;
			resources.ApplyResources(this.nudNiveau, "nudNiveau");
			this.nudNiveau.Font = null;
			this.nudNiveau.Name = "nudNiveau";
			this.txtNiveauRange.AccessibleDescription = null;
			this.txtNiveauRange.AccessibleName = null;
			resources.ApplyResources(this.txtNiveauRange, "txtNiveauRange");
			this.txtNiveauRange.Font = null;
			this.txtNiveauRange.Name = "txtNiveauRange";
			this.AcceptButton = this.btnOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.txtNiveauRange);
			this.Controls.Add(this.nudNiveau);
			this.Controls.Add(this.cmbSkill);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.label1);
			this.Font = null;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CompetenceDialog";
			this.ShowInTaskbar = false;
			this.Load += new EventHandler(CompetenceDialog_Load);
			this.nudNiveau.EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
