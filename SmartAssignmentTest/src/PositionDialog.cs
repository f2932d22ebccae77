/*
 * Edits one position of a shared RecruitmentAssignment. Name and importance come from the model on
 * load and go back only when OK succeeds, while qualifications are shown from the model and
 * changed through QualificationDialog immediately. After each qualification change the list is
 * rebuilt from the model. A position that doesn't exist yet has no id, so its qualification
 * buttons stay disabled until it is reopened for editing.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using SmartAssignment;

namespace SmartAssignmentTest
{
	/// <summary>
	/// Adds a position, or edits one and its qualifications, through the given assignment. A
	/// negative PositionId means a new entry, which gets its qualifications once it exists.
	/// </summary>
	public class PositionDialog : Form
	{
		private Label label1;
		private Label label2;
		private Label label3;
		private TextBox txtName;
		private NumericUpDown nudImportance;
		private ListView lvQualification;
		private ColumnHeader colSkill;
		private ColumnHeader colContribution;
		private Button btnAdd;
		private Button btnModify;
		private Button btnRemove;
		private Button btnOK;
		private Button btnCancel;

		#region Property & Attribute
		public int PositionId { get; set; }
		public string PositionName
		{
			get { return txtName.Text; }
			set { txtName.Text = value; }
		}
		/// <summary>
		/// The decimal control value is converted both ways; setting a value outside the control's
		/// resource-set Minimum..Maximum throws.
		/// </summary>
		public float Importance
		{
			get { return (float)nudImportance.Value; }
			set { nudImportance.Value = (decimal)value; }
		}

		private RecruitmentAssignment assignment;
		#endregion

		public PositionDialog(int positionId, ref RecruitmentAssignment assignment)
		{
			this.InitializeComponent();
			this.PositionId = positionId;
			this.assignment = assignment;
		}

		/// <summary>
		/// The skill id rides in each row's Tag for Modify and Remove; the second column shows the
		/// contribution.
		/// </summary>
		private void refreshQualificationList()
		{
			lvQualification.Items.Clear();
			foreach (int skillId in assignment.GetAllQualifications(PositionId))
			{
				ListViewItem item = new ListViewItem(assignment.GetSkillName(skillId));
				item.SubItems.Add(assignment.GetQualificationContribution(PositionId, skillId).ToString());
				item.Tag = skillId;
				lvQualification.Items.Add(item);
			}
		}

		private void PositionDialog_Load(object sender, EventArgs e)
		{
			if (PositionId < 0)
			{// New, qualifications come once the position exists
				this.Text = "New Position";
				btnAdd.Enabled = btnModify.Enabled = btnRemove.Enabled = false;
				return;
			}
			//Modify
			this.Text = "Modify Position";
			PositionName = assignment.GetPositionName(PositionId);
			Importance = assignment.GetPositionImportance(PositionId);
			refreshQualificationList();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			// Set difference of all skills and those already required: with skills {0,1,2} and a
			// qualification on 2, the dialog offers {0,1}. The -1 asks for a new entry.
			int[] skillIds = assignment.GetAllSkills().Except(assignment.GetAllQualifications(PositionId)).ToArray();
			// QualificationDialog needs at least one skill to offer.
			if (skillIds.Length == 0)
				return;
			QualificationDialog dlg = new QualificationDialog(PositionId, -1, skillIds, ref assignment);
			if (dlg.ShowDialog() == DialogResult.OK)
				refreshQualificationList();
		}

		private void btnModify_Click(object sender, EventArgs e)
		{
			// Shared with the list's double-click; acts only when exactly one row is selected.
			if (lvQualification.SelectedItems.Count != 1)
				return;
			int skillId = (int)lvQualification.SelectedItems[0].Tag;
			// Passing just this skill keeps the combo on it.
			QualificationDialog dlg = new QualificationDialog(PositionId, skillId, new int[] { skillId }, ref assignment);
			if (dlg.ShowDialog() == DialogResult.OK)
				refreshQualificationList();
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			// Each removal is written to the model at once; pressing Cancel afterwards leaves it
			// removed.
			foreach (ListViewItem item in lvQualification.SelectedItems)
				assignment.RemoveQualification(PositionId, (int)item.Tag);
			refreshQualificationList();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (PositionId < 0)
				{
					assignment.AddPosition(PositionName, Importance);
				}
				else
				{
					assignment.SetPositionName(PositionId, PositionName);
					assignment.SetPositionImportance(PositionId, Importance);
				}
				// Reached only if the model took both values; btnOK has no preset DialogResult, so
				// a thrown message keeps the dialog open.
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PositionDialog));
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.txtName = new TextBox();
			this.nudImportance = new NumericUpDown();
			this.lvQualification = new ListView();
			this.colSkill = new ColumnHeader();
			this.colContribution = new ColumnHeader();
			this.btnAdd = new Button();
			this.btnModify = new Button();
			this.btnRemove = new Button();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.nudImportance.BeginInit();
			this.SuspendLayout();
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			resources.ApplyResources(this.txtName, "txtName");
			this.txtName.Name = "txtName";
			resources.ApplyResources(this.nudImportance, "nudImportance");
			this.nudImportance.Name = "nudImportance";
			this.lvQualification.Columns.AddRange(new ColumnHeader[] { this.colSkill, this.colContribution });
			resources.ApplyResources(this.lvQualification, "lvQualification");
			this.lvQualification.FullRowSelect = true;
			this.lvQualification.GridLines = true;
			this.lvQualification.HideSelection = false;
			this.lvQualification.Name = "lvQualification";
			this.lvQualification.UseCompatibleStateImageBehavior = false;
			this.lvQualification.View = View.Details;
			this.lvQualification.MouseDoubleClick += new MouseEventHandler(btnModify_Click);
			resources.ApplyResources(this.colSkill, "colSkill");
			resources.ApplyResources(this.colContribution, "colContribution");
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
			this.Controls.Add(this.nudImportance);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lvQualification);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnModify);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PositionDialog";
			this.ShowInTaskbar = false;
			this.Load += new EventHandler(PositionDialog_Load);
			this.nudImportance.EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
