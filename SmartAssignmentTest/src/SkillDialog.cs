/*
 * Edits a skill's name and niveau range in a shared RecruitmentAssignment. Load fills the fields
 * from the model for an existing skill and leaves the resource defaults for a new one. OK writes
 * them back and closes only if the model raises nothing; otherwise the model's message is shown
 * and the dialog stays open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SmartAssignment;

namespace SmartAssignmentTest
{
	/// <summary>
	/// Adds a skill, or edits one, through the given assignment. A negative SkillId means a new
	/// entry.
	/// </summary>
	public class SkillDialog : Form
	{
		private Label label1;
		private Label label2;
		private Label label3;
		private TextBox txtName;
		private NumericUpDown nudMinNiveau;
		private NumericUpDown nudMaxNiveau;
		private Button btnOK;
		private Button btnCancel;

		#region Property & Attribute
		public int SkillId { get; set; }
		public string SkillName
		{
			get { return txtName.Text; }
			set { txtName.Text = value; }
		}
		/// <summary>
		/// Both bounds pass through decimal controls, whose own limits come from the resources.
		/// </summary>
		public float MinNiveau
		{
			get { return (float)nudMinNiveau.Value; }
			set { nudMinNiveau.Value = (decimal)value; }
		}
		public float MaxNiveau
		{
			get { return (float)nudMaxNiveau.Value; }
			set { nudMaxNiveau.Value = (decimal)value; }
		}

		private RecruitmentAssignment assignment;
		#endregion

		public SkillDialog(int skillId, ref RecruitmentAssignment assignment)
		{
			this.InitializeComponent();
			this.SkillId = skillId;
			this.assignment = assignment;
		}

		private void SkillDialog_Load(object sender, EventArgs e)
		{
			if (SkillId < 0)
			{
				this.Text = "New Skill";
				return;
			}
			this.Text = "Modify Skill";
			float minNiveau, maxNiveau;
			assignment.GetSkillNiveauRange(SkillId, out minNiveau, out maxNiveau);
			SkillName = assignment.GetSkillName(SkillId);
			MinNiveau = minNiveau;
			MaxNiveau = maxNiveau;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (SkillId < 0)
				{
					assignment.AddSkill(SkillName, MinNiveau, MaxNiveau);
				}
				else
				{
					assignment.SetSkillName(SkillId, SkillName);
					// The name is written before the range, and both must succeed before
					// DialogResult is set.
					assignment.SetSkillNiveauRange(SkillId, MinNiveau, MaxNiveau);
				}
				// btnOK has no preset DialogResult, so this is the only place the dialog closes
				// with OK.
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SkillDialog));
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.txtName = new TextBox();
			this.nudMinNiveau = new NumericUpDown();
			this.nudMaxNiveau = new NumericUpDown();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.nudMinNiveau.BeginInit();
			this.nudMaxNiveau.BeginInit();
			this.SuspendLayout();
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			resources.ApplyResources(this.txtName, "txtName");
			this.txtName.Name = "txtName";
			resources.ApplyResources(this.nudMinNiveau, "nudMinNiveau");
			this.nudMinNiveau.Name = "nudMinNiveau";
			resources.ApplyResources(this.nudMaxNiveau, "nudMaxNiveau");
			this.nudMaxNiveau.Name = "nudMaxNiveau";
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
			this.Controls.Add(this.nudMinNiveau);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.nudMaxNiveau);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SkillDialog";
			this.ShowInTaskbar = false;
			this.Load += new EventHandler(SkillDialog_Load);
			this.nudMinNiveau.EndInit();
			this.nudMaxNiveau.EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
