/*
 * Drives the main window through the Gui helper to check its title, the calculate command, saving
 * and reopening a project, and the prompt shown before changes are discarded. Each test starts a
 * form with Gui.Start and closes it with Gui.End. Model data is either put straight into
 * form.assignment or added through the skill dialog, which the window counts as an unsaved change.
 * Replies to dialogs are set up with Gui.Answer, Gui.Expect or Gui.ChooseFile before the click or
 * menu command that opens the dialog.
 */
using System;
using System.IO;
using SmartAssignment;
using SmartAssignmentTest;
using Xunit;

public class MainFormTests
{
    /// <summary>
    /// Adds one skill named C# the way a user would: the dialog handler is set up before the button
    /// click that opens the dialog, and the handler closes the dialog with OK.
    /// </summary>
    static void AddSkillThroughDialog(MainForm form)
    {
        Gui.Expect(f =>
        {
            ((SkillDialog)f).SkillName = "C#";
            Gui.Click(f, "btnOK");
        });
        Gui.Click(form, "btnAddSkill");
    }

    [Fact]
    public void StartsWithANewFile()
    {
        MainForm form = Gui.Start();
        Assert.True(form.Visible);
        Assert.Equal("Smart Assignment - New File", form.Text);
        Gui.End(form);
    }

    [Fact]
    public void CalculateListsTheAssignmentOrWarns()
    {
        MainForm form = Gui.Start();
        // The answer is given before the menu command, since the warning appears while that
        // command runs; an empty model fails on the position list first.
        Gui.Answer("OK");
        Gui.Menu(form, "menuCalculate");
        Assert.Equal("Error(s) found: \nPosition list is empty", Gui.Message);

        RecruitmentAssignment a = form.assignment;
        int skill = a.AddSkill("C#", 0, 10);
        int position = a.AddPosition("Developer", 2);
        a.AddQualification(position, skill, 1, 0, 10);
        a.AddCompetence(a.AddCandidate("Ann", 1), skill, 5);
        a.AddCompetence(a.AddCandidate("Bob", 1), skill, 1);
        Gui.Menu(form, "menuCalculate");
        // Ann's niveau 5 on a 0 to 10 skill gives 0.5. With only one position, Bob is left with
        // empty position and percentage cells.
        Assert.Equal(new[] { new[] { "Ann", "Developer", 0.5f.ToString("p"), 1f.ToString("p") }, new[] { "Bob", "", "", "" } },
            Gui.Rows(form, "lvAssignment"));
        Gui.End(form);
    }

    [Fact]
    public void SaveThenOpenGivesTheProjectBack()
    {
        // A fresh file name in the temp folder keeps runs apart, and the file is deleted at the
        // end.
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sap");
        MainForm form = Gui.Start();
        RecruitmentAssignment a = form.assignment;
        int skill = a.AddSkill("C#", 0, 10);
        int position = a.AddPosition("Developer", 2);
        int candidate = a.AddCandidate("Ann", 1);
        a.AddQualification(position, skill, 0.5f, 0, 10);
        a.AddCompetence(candidate, skill, 5);
        AddSkillThroughDialog(form);
        Gui.Click(form, "btnRefreshPosition");
        Gui.Click(form, "btnRefreshCandidate");
        // Rows are captured before saving so they can be compared with the rows shown after
        // reopening.
        string[][][] lists = { Gui.Rows(form, "lvSkill"), Gui.Rows(form, "lvPosition"), Gui.Rows(form, "lvCandidate") };

        Gui.ChooseFile(path, "Save");
        Gui.Menu(form, "menuSaveAs");
        Assert.Equal("Smart Assignment - " + Path.GetFileName(path), form.Text);
        Gui.Menu(form, "menuNew");
        Assert.Empty(form.assignment.GetAllSkills());

        Gui.ChooseFile(path, "Open");
        Gui.Menu(form, "menuOpen");
        Assert.Equal("Smart Assignment - " + Path.GetFileName(path), form.Text);
        Assert.Equal(lists, new[] { Gui.Rows(form, "lvSkill"), Gui.Rows(form, "lvPosition"), Gui.Rows(form, "lvCandidate") });
        // Beyond the visible rows, the conformity shows that contribution and niveau values were
        // read back too.
        Assert.Equal(0.5f, form.assignment.GetConformity(candidate, position, false));
        Gui.End(form);
        File.Delete(path);
    }

    [Fact]
    public void NewAsksBeforeClearingChanges()
    {
        MainForm form = Gui.Start();
        AddSkillThroughDialog(form);
        // The trailing asterisk marks unsaved changes.
        Assert.Equal("Smart Assignment - New File *", form.Text);
        // Answering No skips saving, so New clears the skill, the list and the asterisk.
        Gui.Answer("No");
        Gui.Menu(form, "menuNew");
        Assert.Equal("Do you want to save the current project?", Gui.Message);
        Assert.Empty(form.assignment.GetAllSkills());
        Assert.Empty(Gui.Rows(form, "lvSkill"));
        Assert.Equal("Smart Assignment - New File", form.Text);
        Gui.End(form);
    }

    [Fact]
    public void ChangesStayWhenTheSaveAskedForIsCancelled()
    {
        MainForm form = Gui.Start();
        AddSkillThroughDialog(form);
        // Yes leads to a file dialog, which the Expect handler cancels; New then stops and keeps
        // both the skill and the asterisk.
        Gui.Answer("Yes");
        Gui.Expect(f => Gui.Click(f, "Cancel"));
        Gui.Menu(form, "menuNew");
        Assert.Single(Gui.Rows(form, "lvSkill"));
        Assert.Equal("Smart Assignment - New File *", form.Text);
        Gui.End(form);
    }
}
