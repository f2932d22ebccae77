/*
 * Drives the program's dialogs end to end through MainForm and checks what each list shows and
 * what reaches the RecruitmentAssignment. Every dialog opens modally inside a click, so each test
 * registers its handling of the next dialog with Gui.Expect before the click that opens it. Any
 * reply to a message box is queued beforehand with Gui.Answer. Tests may also fill the model
 * directly through form.assignment and then refresh a list to set up data. Each test ends with
 * Gui.End on its form.
 */
using System;
using System.Windows.Forms;
using SmartAssignment;
using SmartAssignmentTest;
using Xunit;

public class DialogTests
{
    [Fact]
    public void SkillIsAddedAndModifiedThroughItsDialog()
    {
        MainForm form = Gui.Start();
        Gui.Expect(f =>
        {
            SkillDialog dialog = (SkillDialog)f;
            Assert.Equal("New Skill", dialog.Text);
            dialog.SkillName = "C#";
            dialog.MinNiveau = 1;
            dialog.MaxNiveau = 5;
            Gui.Click(dialog, "btnOK");
        });
        Gui.Click(form, "btnAddSkill");
        // The first skill added gets id 0, shown in the first column.
        Assert.Equal(new[] { new[] { "0", "C#", "5" } }, Gui.Rows(form, "lvSkill"));

        Gui.Select(form, "lvSkill", 0);
        Gui.Expect(f =>
        {
            SkillDialog dialog = (SkillDialog)f;
            // The minimum niveau set when adding, 1, is still there.
            Assert.Equal(new object[] { "Modify Skill", "C#", 1f }, new object[] { dialog.Text, dialog.SkillName, dialog.MinNiveau });
            dialog.SkillName = "Java";
            dialog.MaxNiveau = 8;
            Gui.Click(dialog, "btnOK");
        });
        // Double-clicking the selected row is expected to open the Modify Skill dialog.
        Gui.DoubleClick(Gui.Get<ListView>(form, "lvSkill"));
        Assert.Equal(new[] { new[] { "0", "Java", "8" } }, Gui.Rows(form, "lvSkill"));
        // After the changes the title gains a trailing asterisk.
        Assert.Equal("Smart Assignment - New File *", form.Text);
        Gui.End(form);
    }

    [Fact]
    public void SkillDialogShowsTheModelsMessageAndStaysOpen()
    {
        MainForm form = Gui.Start();
        Gui.Expect(f =>
        {
            SkillDialog dialog = (SkillDialog)f;
            // The model refuses a blank name; its message is answered with OK, and the dialog
            // remains open for a retry.
            dialog.SkillName = " ";
            dialog.MaxNiveau = 5;
            Gui.Answer("OK");
            Gui.Click(dialog, "btnOK");
            // The retry with a valid name runs after the refused click has returned, on the
            // still-open dialog.
            Gui.AfterLoop(dialog, delegate
            {
                dialog.SkillName = "C#";
                Gui.Click(dialog, "btnOK");
            });
        });
        Gui.Click(form, "btnAddSkill");
        // The message box showed the model's exception text.
        Assert.Equal("skill name ' ' is invalid", Gui.Message);
        Assert.Equal(new[] { new[] { "0", "C#", "5" } }, Gui.Rows(form, "lvSkill"));
        Gui.End(form);
    }

    [Fact]
    public void RemoveTakesEverySelectedRowAndRemoveAllTheRest()
    {
        MainForm form = Gui.Start();
        foreach (string name in new[] { "A", "B", "C", "D" })
        {
            // The model is filled directly; the lists show the new entries only after their
            // refresh buttons are clicked.
            form.assignment.AddSkill(name, 0, 10);
            form.assignment.AddPosition(name, 1);
            form.assignment.AddCandidate(name, 1);
        }
        foreach (string list in new[] { "Skill", "Position", "Candidate" })
        {
            Gui.Click(form, "btnRefresh" + list);
            // Rows 0 and 2 of four are selected, so ids 1 and 3 must remain.
            Gui.Select(form, "lv" + list, 0, 2);
            // Only the skill list asks for confirmation here, so a reply is queued only for it.
            if (list == "Skill")
                Gui.Answer("OK");
            Gui.Click(form, "btnRemove" + list);
            Assert.Equal(new[] { "1", "3" }, Array.ConvertAll(Gui.Rows(form, "lv" + list), row => row[0]));
            if (list == "Skill")
                Gui.Answer("OK");
            // Button names are built from the list name, for example btnRemoveAllSkills.
            Gui.Click(form, "btnRemoveAll" + list + "s");
            Assert.Empty(Gui.Rows(form, "lv" + list));
        }
        // Removing through the lists emptied the model itself.
        Assert.Empty(form.assignment.GetAllSkills());
        Assert.Empty(form.assignment.GetAllPositions());
        Assert.Empty(form.assignment.GetAllCandidates());
        Gui.End(form);
    }

    [Fact]
    public void CandidateGetsCompetencesThroughItsDialog()
    {
        MainForm form = Gui.Start();
        form.assignment.AddSkill("C#", 0, 10);
        Gui.Expect(f =>
        {
            CandidateDialog dialog = (CandidateDialog)f;
            Assert.Equal("New Candidate", dialog.Text);
            // A candidate not yet in the model can't take competences.
            Assert.False(Gui.Get<Button>(dialog, "btnAdd").Enabled);
            dialog.CandidateName = "Ann";
            dialog.Priority = 0.5f;
            Gui.Click(dialog, "btnOK");
        });
        Gui.Click(form, "btnAddCandidate");
        // Priority is listed with the p format, so 0.5 shows as a percentage.
        Assert.Equal(new[] { new[] { "0", "Ann", 0.5f.ToString("p") } }, Gui.Rows(form, "lvCandidate"));

        Gui.Select(form, "lvCandidate", 0);
        Gui.Expect(f =>
        {
            Assert.Equal("Modify Candidate", f.Text);
            Gui.Expect(c =>
            {
                Assert.Equal("New Competence", c.Text);
                ((CompetenceDialog)c).Niveau = 7;
                Gui.Click(c, "btnOK");
            });
            Gui.Click(f, "btnAdd");
            // Competence rows show the skill name and the niveau.
            Assert.Equal(new[] { new[] { "C#", "7" } }, Gui.Rows(f, "lvCompetence"));
            // Every skill is taken now, so Add opens nothing.
            Gui.Click(f, "btnAdd");

            Gui.Select(f, "lvCompetence", 0);
            Gui.Expect(c =>
            {
                Assert.Equal("Modify Competence", c.Text);
                ((CompetenceDialog)c).Niveau = 3;
                Gui.Click(c, "btnOK");
            });
            // Double-clicking the competence list edits the selected competence.
            Gui.DoubleClick(Gui.Get<ListView>(f, "lvCompetence"));
            Assert.Equal(new[] { new[] { "C#", "3" } }, Gui.Rows(f, "lvCompetence"));

            Gui.Select(f, "lvCompetence", 0);
            Gui.Click(f, "btnRemove");
            Assert.Empty(Gui.Rows(f, "lvCompetence"));
            Gui.Click(f, "btnOK");
        });
        // The competence removal made inside the candidate dialog reached the model.
        Gui.Click(form, "btnModifyCandidate");
        Assert.Empty(form.assignment.GetAllCompetences(0));

        // Any negative skill id asks for a new competence.
        RecruitmentAssignment a = form.assignment;
        Gui.Expect(c => Gui.Click(c, "btnOK"));
        new CompetenceDialog(0, -2, new[] { 0 }, ref a).ShowDialog();
        Assert.Equal(new[] { 0 }, a.GetAllCompetences(0));
        Gui.End(form);
    }

    [Fact]
    public void PositionGetsQualificationsThroughItsDialog()
    {
        MainForm form = Gui.Start();
        // The skill range 2..6 becomes the new qualification's bounds.
        int skill = form.assignment.AddSkill("C#", 2, 6);
        int candidate = form.assignment.AddCandidate("Ann", 1);
        form.assignment.AddCompetence(candidate, skill, 5);
        Gui.Expect(f =>
        {
            PositionDialog dialog = (PositionDialog)f;
            Assert.Equal("New Position", dialog.Text);
            dialog.PositionName = "Developer";
            dialog.Importance = 2;
            Gui.Click(dialog, "btnOK");
        });
        Gui.Click(form, "btnAddPosition");
        // Importance is listed with the p format, like priority.
        Assert.Equal(new[] { new[] { "0", "Developer", 2f.ToString("p") } }, Gui.Rows(form, "lvPosition"));

        Gui.Select(form, "lvPosition", 0);
        Gui.Expect(f =>
        {
            Assert.Equal("Modify Position", f.Text);
            Gui.Expect(q =>
            {
                Assert.Equal("New Qualification", q.Text);
                ((QualificationDialog)q).Contribution = 0.5f;
                Gui.Click(q, "btnOK");
            });
            Gui.Click(f, "btnAdd");
            // Contribution is listed with plain ToString, unlike importance.
            Assert.Equal(new[] { new[] { "C#", 0.5f.ToString() } }, Gui.Rows(f, "lvQualification"));
            // The qualification takes the skill's range: a niveau of 5 in 2..6 gives 0.75.
            Assert.Equal(0.75f, form.assignment.GetConformity(candidate, 0, false));

            Gui.Select(f, "lvQualification", 0);
            Gui.Expect(q =>
            {
                Assert.Equal(new object[] { "Modify Qualification", 0.5f }, new object[] { q.Text, ((QualificationDialog)q).Contribution });
                ((QualificationDialog)q).Contribution = 0.25f;
                Gui.Click(q, "btnOK");
            });
            // The Modify button does the same as double-clicking.
            Gui.Click(f, "btnModify");
            Assert.Equal(new[] { new[] { "C#", 0.25f.ToString() } }, Gui.Rows(f, "lvQualification"));

            Gui.Select(f, "lvQualification", 0);
            Gui.Click(f, "btnRemove");
            Assert.Empty(Gui.Rows(f, "lvQualification"));
            Gui.Click(f, "btnOK");
        });
        // Double-clicking the position list opens it for editing; the removed qualification stays
        // removed.
        Gui.DoubleClick(Gui.Get<ListView>(form, "lvPosition"));
        Assert.Empty(form.assignment.GetAllQualifications(0));
        Gui.End(form);
    }

    [Fact]
    public void CandidateAndPositionDialogsShowTheModelsMessageAndStayOpen()
    {
        MainForm form = Gui.Start();
        foreach (string list in new[] { "Candidate", "Position" })
        {
            Gui.Expect(f =>
            {
                TextBox name = Gui.Get<TextBox>(f, "txtName");
                // Both dialogs name their text box txtName, so one handler serves both.
                name.Text = "";
                Gui.Answer("OK");
                Gui.Click(f, "btnOK");
                Gui.AfterLoop(f, delegate
                {
                    name.Text = "Ann";
                    Gui.Click(f, "btnOK");
                });
            });
            Gui.Click(form, "btnAdd" + list);
            // The model's message names the entity in lower case, for example candidate name '' is
            // invalid.
            Assert.Equal(list.ToLower() + " name '' is invalid", Gui.Message);
            Assert.Equal("Ann", Gui.Rows(form, "lv" + list)[0][1]);
        }
        Gui.End(form);
    }

    [Fact]
    public void AboutBoxShowsTheProgramsNameAndVersion()
    {
        MainForm form = Gui.Start();
        string text = null;
        Gui.Expect(f =>
        {
            text = Gui.Get<Label>(f, "lblProduct").Text;
            Gui.Click(f, "btnOK");
        });
        Gui.Menu(form, "menuAbout");
        // The product name and version are those set on the assembly.
        Assert.Equal("Smart Assignment\nVersion 1.0.0.0", text);
        Gui.End(form);
    }

    [Fact]
    public void LanguageMenuSwitchesTheDialogsOpenedAfterIt()
    {
        MainForm form = Gui.Start();
        RecruitmentAssignment assignment = form.assignment;
        try
        {
            // Dialogs created after the switch read their labels in French.
            Gui.Menu(form, "frenchToolStripMenuItem");
            Assert.Equal("Nom", Gui.Get<Label>(new SkillDialog(-1, ref assignment), "label1").Text);
        }
        finally
        {
            // English is restored even on failure, so later tests see English texts.
            Gui.Menu(form, "englishdefaultToolStripMenuItem");
        }
        // A dialog created after switching back reads English again.
        Assert.Equal("Name", Gui.Get<Label>(new SkillDialog(-1, ref assignment), "label1").Text);
        Gui.End(form);
    }
}
