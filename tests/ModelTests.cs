/*
 * Checks the recruitment model and the Munkres solver directly, without the window. Most tests
 * build a small model with the RecruitmentAssignment Add methods and keep the ids they return.
 * They then read values back or compute conformities or an assignment, and compare the results
 * with numbers worked out by hand. Ids come from a counter per kind that starts at 0: a failed add
 * takes no id, and a removed id is not handed out again. The XML test writes the model to a string
 * and reads it into a fresh instance, to check that entities, values and id counters all survive.
 */
using System;
using System.IO;
using System.Xml;
using Assignment;
using SmartAssignment;
using Xunit;

public class ModelTests
{
    [Fact]
    public void MunkresAssignsRectangularMatricesBothWays()
    {
        float[][] tall = { new float[] { 4, 1 }, new float[] { 2, 3 }, new float[] { 5, 5 } };
        // In the 3 by 2 matrix, true picks the smallest total: row 0 to column 1 and row 1 to
        // column 0 give 1 + 2 = 3, and row 2 gets -1 because no column is left. False picks the
        // largest total: 4 + 5 = 9, with row 1 left out.
        Assert.Equal(new[] { 1, 0, -1 }, new Munkres().Assign(tall, 3, 2, true));
        Assert.Equal(new[] { 0, -1, 1 }, new Munkres().Assign(tall, 3, 2, false));

        float[][] wide = { new float[] { 3, 1, 2 }, new float[] { 1, 4, 5 } };
        // In the 2 by 3 matrix every row gets a column: true gives 1 + 1 = 2, false gives 3 + 5 =
        // 8, and one column stays unused.
        Assert.Equal(new[] { 1, 0 }, new Munkres().Assign(wide, 2, 3, true));
        Assert.Equal(new[] { 0, 2 }, new Munkres().Assign(wide, 2, 3, false));
    }

    [Fact]
    public void EntitiesAreAddedChangedAndRemoved()
    {
        RecruitmentAssignment a = new RecruitmentAssignment();
        int skill = a.AddSkill("C#", 0, 10);
        int position = a.AddPosition("Developer", 1);
        int candidate = a.AddCandidate("Ann", 0.5f);
        a.AddQualification(position, skill, 0.5f, 0, 10);
        a.AddCompetence(candidate, skill, 7);

        a.SetSkillName(skill, "Java");
        a.SetPositionName(position, "Tester");
        a.SetPositionImportance(position, 2);
        a.SetCandidateName(candidate, "Bob");
        a.SetCandidatePriority(candidate, 1.5f);
        a.SetQualificationContribution(position, skill, 0.25f);
        a.SetCompetenceNiveau(candidate, skill, 3);
        Assert.Equal("Java", a.GetSkillName(skill));
        Assert.Equal("Tester", a.GetPositionName(position));
        Assert.Equal(2f, a.GetPositionImportance(position));
        Assert.Equal("Bob", a.GetCandidateName(candidate));
        Assert.Equal(1.5f, a.GetCandidatePriority(candidate));
        Assert.Equal(0.25f, a.GetQualificationContribution(position, skill));
        Assert.Equal(3f, a.GetCompetenceNiveau(candidate, skill));

        a.RemoveQualification(position, skill);
        a.RemoveCompetence(candidate, skill);
        Assert.Empty(a.GetAllQualifications(position));
        Assert.Empty(a.GetAllCompetences(candidate));
        a.RemovePosition(position);
        a.RemoveCandidate(candidate);
        a.RemoveSkill(skill);
        Assert.Empty(a.GetAllPositions());
        Assert.Empty(a.GetAllCandidates());
        Assert.Empty(a.GetAllSkills());
        // Once the skill is removed, its getter throws a message that names its id.
        Assert.Equal("Skill 'id=0' doesn't exist", Assert.ThrowsAny<Exception>(() => a.GetSkillName(skill)).Message);
        // A removed id is not handed out again.
        Assert.Equal(1, a.AddSkill("Go", 0, 1));
    }

    [Fact]
    public void SkillRulesRejectBadValuesWithoutSpendingAnId()
    {
        RecruitmentAssignment a = new RecruitmentAssignment();
        // Each rejected add throws before an id is taken, so the first valid skill still gets id
        // 0. A blank name, an empty range of 5 to 5 and a negative minimum all fail.
        Assert.Equal("skill name ' ' is invalid", Assert.ThrowsAny<Exception>(() => a.AddSkill(" ", 0, 1)).Message);
        Assert.Equal("skill maximum niveau must be greater then minimum niveau (5)", Assert.ThrowsAny<Exception>(() => a.AddSkill("C#", 5, 5)).Message);
        Assert.Equal("skill minimum niveau must be positif", Assert.ThrowsAny<Exception>(() => a.AddSkill("C#", -1, 5)).Message);
        Assert.Equal(0, a.AddSkill("C#", 0, 5));
        // A contribution of 1.5 is refused as well.
        Assert.ThrowsAny<Exception>(() => a.AddQualification(a.AddPosition("P", 1), 0, 1.5f, 0, 5));
    }

    [Fact]
    public void NewSkillRangeRewritesQualificationsAndClampsCompetences()
    {
        RecruitmentAssignment a = new RecruitmentAssignment();
        int skill = a.AddSkill("C#", 0, 10);
        int position = a.AddPosition("Developer", 1);
        int low = a.AddCandidate("Low", 1);
        int high = a.AddCandidate("High", 1);
        a.AddQualification(position, skill, 1, 0, 10);
        a.AddCompetence(low, skill, 1);
        a.AddCompetence(high, skill, 9);

        // The whole range moves above the old one: the maximum has to go first.
        a.SetSkillNiveauRange(skill, 20, 30);
        // Niveaus 1 and 9 both lie below the new range of 20 to 30, so both are raised to 20.
        Assert.Equal(20f, a.GetCompetenceNiveau(low, skill));
        Assert.Equal(20f, a.GetCompetenceNiveau(high, skill));

        a.SetSkillNiveauRange(skill, 2, 6);
        a.SetCompetenceNiveau(low, skill, 5);
        float min, max;
        a.GetSkillNiveauRange(skill, out min, out max);
        Assert.Equal(new[] { 2f, 6f }, new[] { min, max });
        // The niveau 20 left from the previous step is lowered to the new maximum of 6.
        Assert.Equal(6f, a.GetCompetenceNiveau(high, skill));
        // The qualification now runs from 2 to 6, so a niveau of 5 gives (5 - 2) / (6 - 2).
        Assert.Equal(0.75f, a.GetConformity(low, position, false));
    }

    [Fact]
    public void RemovingASkillRemovesItsQualificationsAndCompetences()
    {
        RecruitmentAssignment a = new RecruitmentAssignment();
        int kept = a.AddSkill("Kept", 0, 10);
        int removed = a.AddSkill("Removed", 0, 10);
        int position = a.AddPosition("Developer", 1);
        int candidate = a.AddCandidate("Ann", 1);
        a.AddQualification(position, kept, 1, 0, 10);
        a.AddQualification(position, removed, 1, 0, 10);
        a.AddCompetence(candidate, kept, 10);
        a.AddCompetence(candidate, removed, 0);

        a.RemoveSkill(removed);
        // Only the kept skill remains in both lists. Its niveau 10 sits at the top of the range,
        // which gives a conformity of 1.
        Assert.Equal(new[] { kept }, a.GetAllQualifications(position));
        Assert.Equal(new[] { kept }, a.GetAllCompetences(candidate));
        Assert.Equal(1f, a.GetConformity(candidate, position, false));

        // ClearSkills empties the qualification and competence lists in the same way.
        a.ClearSkills();
        Assert.Empty(a.GetAllQualifications(position));
        Assert.Empty(a.GetAllCompetences(candidate));
    }

    [Fact]
    public void ConformityWeighsSkillsByContributionAndCountsMissingOnes()
    {
        RecruitmentAssignment a = new RecruitmentAssignment();
        int had = a.AddSkill("Had", 2, 6);
        int missing = a.AddSkill("Missing", 0, 10);
        int low = a.AddSkill("Low", 0, 10);
        int position = a.AddPosition("Developer", 1.5f);
        int candidate = a.AddCandidate("Ann", 2);
        a.AddQualification(position, had, 0.5f, 2, 6);
        a.AddQualification(position, missing, 0.25f, 0, 10);
        a.AddQualification(position, low, 0.25f, 4, 10);
        // Had's niveau 8 lies past its 2 to 6 qualification, Missing has no competence, and Low's
        // 3 is under the critical 4, so only Had's 0.5 counts.
        a.AddCompetence(candidate, had, 8);
        a.AddCompetence(candidate, low, 3);

        // Above saturation counts 1, a missing skill and one below critical count 0.
        Assert.Equal(0.5f, a.GetConformity(candidate, position, false), 5);
        // Weighting multiplies by the candidate's priority 2 and the position's importance 1.5:
        // 0.5 * 2 * 1.5 = 1.5.
        Assert.Equal(0.5f * 2 * 1.5f, a.GetConformity(candidate, position, true), 5);
    }

    [Fact]
    public void AssignmentGivesEachPositionItsBestWeightedCandidate()
    {
        RecruitmentAssignment a = new RecruitmentAssignment();
        int skill = a.AddSkill("C#", 0, 10);
        int junior = a.AddPosition("Junior", 1);
        int senior = a.AddPosition("Senior", 2);
        int ann = a.AddCandidate("Ann", 1);
        int bob = a.AddCandidate("Bob", 1);
        int eve = a.AddCandidate("Eve", 1);
        a.AddQualification(junior, skill, 1, 0, 10);
        a.AddQualification(senior, skill, 1, 0, 10);
        a.AddCompetence(ann, skill, 4);
        a.AddCompetence(bob, skill, 9);
        a.AddCompetence(eve, skill, 1);

        // The unweighted conformities are 0.4, 0.9 and 0.1. Times importance, Bob at Senior plus
        // Ann at Junior gives 1.8 + 0.4 = 2.2, against 0.8 + 0.9 = 1.7 for the swap. Eve, with no
        // position left, gets -1.
        int[][] result = a.GetAssignment();
        Assert.Equal(new[] { new[] { ann, junior }, new[] { bob, senior }, new[] { eve, -1 } }, result);
    }

    [Fact]
    public void AssignmentRefusesIncompleteModels()
    {
        RecruitmentAssignment a = new RecruitmentAssignment();
        // The checks run in the order positions, candidates, qualifications, competences, so each
        // add reveals the next message. Entities are named as name(id).
        Assert.Equal("Position list is empty", Assert.ThrowsAny<Exception>(() => a.GetAssignment()).Message);
        int position = a.AddPosition("Developer", 1);
        Assert.Equal("Candidate list is empty", Assert.ThrowsAny<Exception>(() => a.GetAssignment()).Message);
        int candidate = a.AddCandidate("Ann", 1);
        Assert.Equal("Qualification list of Position 'Developer(0)' is empty", Assert.ThrowsAny<Exception>(() => a.GetAssignment()).Message);
        a.AddQualification(position, a.AddSkill("C#", 0, 10), 1, 0, 10);
        Assert.Equal("Competence list of Candidate 'Ann(0)' is empty", Assert.ThrowsAny<Exception>(() => a.GetAssignment()).Message);
    }

    [Fact]
    public void XmlGivesTheSameModelBackWithItsIdCounters()
    {
        RecruitmentAssignment a = new RecruitmentAssignment();
        int skill = a.AddSkill("C#", 1, 10);
        // The removed skill still moves the skill counter on to 2.
        a.RemoveSkill(a.AddSkill("Gone", 0, 1));
        int position = a.AddPosition("Developer", 0.5f);
        // A position with no qualifications must also survive the round trip.
        a.AddPosition("Empty", 1);
        int candidate = a.AddCandidate("Ann", 2);
        a.AddQualification(position, skill, 0.25f, 1, 10);
        a.AddCompetence(candidate, skill, 7);

        // The indented output is read back with whitespace ignored.
        StringWriter text = new StringWriter();
        using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { Indent = true }))
            a.WriteXml(writer);
        RecruitmentAssignment b = new RecruitmentAssignment();
        using (XmlReader reader = XmlReader.Create(new StringReader(text.ToString()), new XmlReaderSettings { IgnoreWhitespace = true }))
            b.ReadXml(reader);

        float min, max;
        b.GetSkillNiveauRange(skill, out min, out max);
        Assert.Equal(new[] { skill }, b.GetAllSkills());
        Assert.Equal(new[] { "C#", "1", "10" }, new[] { b.GetSkillName(skill), min.ToString(), max.ToString() });
        Assert.Equal(new[] { position, position + 1 }, b.GetAllPositions());
        Assert.Equal("Developer", b.GetPositionName(position));
        Assert.Equal(0.5f, b.GetPositionImportance(position));
        Assert.Equal(0.25f, b.GetQualificationContribution(position, skill));
        Assert.Equal("Ann", b.GetCandidateName(candidate));
        Assert.Equal(2f, b.GetCandidatePriority(candidate));
        Assert.Equal(7f, b.GetCompetenceNiveau(candidate, skill));
        Assert.Equal(a.GetConformity(candidate, position, true), b.GetConformity(candidate, position, true));
        // The next ids 2, 2 and 1 show that the counters were restored. The skill counter counts
        // the removed id 1, even though only skill 0 remains.
        Assert.Equal(new[] { 2, 2, 1 }, new[] { b.AddSkill("Go", 0, 1), b.AddPosition("P", 1), b.AddCandidate("C", 1) });
    }
}
