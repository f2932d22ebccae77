/*
 * Picks a skill and a contribution for one position and writes them to the model when OK is
 * clicked. SkillIdArray supplies the selectable skills. A negative SkillId adds a new
 * qualification from the chosen skill; any other value fixes the combo on that skill, and only its
 * contribution changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SmartAssignment;

namespace SmartAssignmentTest
{
	/// <summary>
	/// Adds a qualification to a position, or edits one, through the given assignment. A negative
	/// SkillId means a new entry; otherwise the skill is fixed.
	/// </summary>
	public class QualificationDialog : Form
	{
		private Label label1;
		private ComboBox cmbSkill;
		private Label label2;
		private NumericUpDown nudContribution;
		private Button btnOK;
		private Button btnCancel;

		#region Property & Attribute
		public int PositionId { get; set; }
		public int SkillId { get; set; }
		public int[] SkillIdArray { get; set; }
		public float Contribution
		{
			get { return (float)nudContribution.Value; }
			set { nudContribution.Value = (decimal)value; }
		}

		private RecruitmentAssignment assignment;
		#endregion

		public QualificationDialog(int positionId, int skillId, int[] skillIdArray, ref RecruitmentAssignment assignment)
		{
			this.InitializeComponent();
			this.PositionId = positionId;
			this.SkillId = skillId;
			this.SkillIdArray = skillIdArray;
			this.assignment = assignment;
		}

		private void QualificationDialog_Load(object sender, EventArgs e)
		{
			// The combo lists the skills in the order of SkillIdArray, so an index is also a
			// place in that array.
			foreach (int skillId in SkillIdArray)
			{
				int index = cmbSkill.Items.Add(assignment.GetSkillName(skillId));
				if (skillId == SkillId)
					cmbSkill.SelectedIndex = index;
			}

			if (SkillId < 0)
			{//New, enable & Select first
				this.Text = "New Qualification";
				// Index 0 needs a non-empty SkillIdArray; PositionDialog opens this dialog only
				// while at least one skill is left.
				cmbSkill.SelectedIndex = 0;
				return;
			}
			//Modify
			this.Text = "Modify Qualification";
			Contribution = assignment.GetQualificationContribution(PositionId, SkillId);
			// The skill of an existing qualification can't change, only its contribution.
			cmbSkill.Enabled = false;
		}

		/// <summary>
		/// btnOK carries DialogResult.OK from its setup, so the dialog closes after this handler
		/// with no further check.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (SkillId < 0)
			{// New Qualification, critical and saturated at the skill's bounds
				SkillId = SkillIdArray[cmbSkill.SelectedIndex];
				float minNiveau, maxNiveau;
				// With a skill range of 2..6, a candidate niveau of 5 yields a conformity of 0.75
				// in the tests.
				assignment.GetSkillNiveauRange(SkillId, out minNiveau, out maxNiveau);
				assignment.AddQualification(PositionId, SkillId, Contribution, minNiveau, maxNiveau);
			}
			else
			{// Modify Qualification
				assignment.SetQualificationContribution(PositionId, SkillId, Contribution);
			}
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(QualificationDialog));
			this.label1 = new Label();
			this.cmbSkill = new ComboBox();
			this.label2 = new Label();
			this.nudContribution = new NumericUpDown();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.nudContribution.BeginInit();
			this.SuspendLayout();
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			resources.ApplyResources(this.cmbSkill, "cmbSkill");
			this.cmbSkill.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbSkill.FormattingEnabled = true;
			this.cmbSkill.Name = "cmbSkill";
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			resources.ApplyResources(this.nudContribution, "nudContribution");
			this.nudContribution.Name = "nudContribution";
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.DialogResult = DialogResult.OK;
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
			this.Controls.Add(this.cmbSkill);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.nudContribution);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "QualificationDialog";
			this.ShowInTaskbar = false;
			this.Load += new EventHandler(QualificationDialog_Load);
			this.nudContribution.EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
