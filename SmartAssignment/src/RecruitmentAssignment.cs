using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using SmartAssignment.Entities;

namespace SmartAssignment
{
   /// <summary>
   /// RecruitmentAssignment is a model that involves assigning candidates to positions.
   /// </summary>
   public class RecruitmentAssignment : IRecruitmentAssignment, IXmlSerializable
   {
      /// <summary>
      /// These counters are the next ids to hand out. They only grow until the matching Clear
      /// method resets them, so removed ids are not reused meanwhile.
      /// </summary>
      private int newSkillId = 0;
      private int newPositionId = 0;
      private int newCandidateId = 0;

      private Dictionary<int, Skill> skillDic = null;
      private Dictionary<int, Position> positionDic = null;
      private Dictionary<int, Candidate> candidateDic = null;

      public RecruitmentAssignment()
      {
         skillDic = new Dictionary<int, Skill>();
         positionDic = new Dictionary<int, Position>();
         candidateDic = new Dictionary<int, Candidate>();
         newSkillId = 0;
         newPositionId = 0;
         newCandidateId = 0;
      }

      #region IRecruitmentAssignment Members

      /// <summary>
      /// Returns the contribution-weighted average of per-skill ratios in 0..1. Each ratio rises
      /// linearly from 0 at CriticalNiveau to 1 at SaturatedNiveau. Example: critical 2, saturated
      /// 6 and niveau 5 give (5-2)/(6-2) = 0.75.
      /// </summary>
      private float getConformity(Candidate candidate, Position position)
      {
         float conformity = 0.0f;
         float weight = 0.0f;
         foreach (int skillId in position.QualificationDic.Keys)
         {
            // Throws KeyNotFoundException if a qualification refers to a skill id that is no
            // longer in skillDic. The value itself is not used in the calculation.
            Skill skill = skillDic[skillId];
            Qualification q = position.QualificationDic[skillId];
            Competence c;

            float ratio;
            if (candidate.CompetenceDic.TryGetValue(skillId, out c))
            {
               if (c.Niveau < q.CriticalNiveau)
               {
                  ratio = 0.0f;
               }
               else if (c.Niveau > q.SaturatedNiveau)
               {
                  ratio = 1.0f;
               }
               else
               {
                  // The ratio stays within 0..1 because of the two clamps above. Niveau values
                  // exactly at either bound fall into this branch and still give 0 or 1.
                  ratio = (c.Niveau - q.CriticalNiveau) / (q.SaturatedNiveau - q.CriticalNiveau);
               }
               // A skill the candidate lacks adds nothing here but still adds its contribution to
               // the weight below, so it pulls the score down. Example: contributions 0.5 and 0.25
               // with ratios 1 and missing give 0.5 / 0.75 = 0.67.
               conformity += q.Contribution * ratio;
            }
            weight += q.Contribution;
         }

         // A position with no qualifications scores 0 rather than dividing by an empty weight.
         if (position.QualificationDic.Count > 0)
         {
            conformity /= weight;
         }
         else
         {
            conformity = 0.0f;
         }

         return conformity;
      } // getConformity

      /// <summary>
      /// The plain score is multiplied by candidate priority and position importance, so the result
      /// can exceed 1. Example: 0.75 * 2 * 1.5 = 2.25.
      /// </summary>
      private float getWeightedConformity(Candidate candidate, Position position)
      {
         return getConformity(candidate, position) * candidate.Priority * position.Importance;
      }

      private void checkSkillId(int id)
      {
         if (!skillDic.ContainsKey(id))
         {
            throw new SmartAssignmentException(
                              String.Format("Skill 'id={0}' doesn't exist", id));
         }
      }

      private void checkPositionId(int id)
      {
         if (!positionDic.ContainsKey(id))
         {
            throw new SmartAssignmentException(
                              String.Format("Position 'id={0}' doesn't exist", id));
         }
      }

      private void checkCandidateId(int id)
      {
         if (!candidateDic.ContainsKey(id))
         {
            throw new SmartAssignmentException(
                              String.Format("Candidate 'id={0}' doesn't exist", id));
         }
      }

      /// <summary>
      /// Add a new skill (knowledge or experience the candidates should have).
      /// </summary>
      /// <param name="name">skill name</param>
      /// <param name="minNiveau">skill minimum niveau (must be lower then 'maxNiveau')</param>
      /// <param name="maxNiveau">skill maximum niveau (must be greater then 'minNiveau')</param>
      /// <returns>skill identifier</returns>
      public int AddSkill(string name, float minNiveau, float maxNiveau)
      {
         // Ids come from the counter, not from the caller. A constructor exception leaves the
         // counter unchanged, so no id is skipped.
         skillDic.Add(newSkillId, new Skill(newSkillId, name, minNiveau, maxNiveau));
         return newSkillId++;
      } // end AddSkill

      /// <summary>
      /// Remove an existing skill and all its occurences in competences and qualifications.
      /// </summary>
      /// <param name="id">skill identifier</param>
      public void RemoveSkill(int id)
      {
         checkSkillId(id);

         // The skill is also removed from every qualification and competence. Otherwise scoring
         // would hit the missing key in skillDic.
         skillDic.Remove(id);
         foreach (Position p in positionDic.Values)
         {
            if (p.QualificationDic.ContainsKey(id))
            {
               p.QualificationDic.Remove(id);
            }
         }
         foreach (Candidate c in candidateDic.Values)
         {
            if (c.CompetenceDic.ContainsKey(id))
            {
               c.CompetenceDic.Remove(id);
            }
         }
      } // end RemoveSkill

      /// <summary>
      /// Get all skills identifiers (it may be useful for enumerate eg. in a loop).
      /// </summary>
      /// <returns>array of skills identifiers</returns>
      public int[] GetAllSkills()
      {
         return skillDic.Keys.ToArray();
      } // end GetAllSkills

      /// <summary>
      /// Remove all skills, competences and qualifications.
      /// </summary>
      public void ClearSkills()
      {
         skillDic.Clear();
         // The counter restarts at 0 only because every reference to old skill ids is cleared
         // below in the same call.
         newSkillId = 0;
         foreach(Position p in positionDic.Values)
         {
            p.QualificationDic.Clear();
         }
         foreach(Candidate c in candidateDic.Values)
         {
            c.CompetenceDic.Clear();
         }
      } // end ClearSkills

      /// <summary>
      /// Get name of an existing skill
      /// </summary>
      /// <param name="id>skill identifier</param>
      /// <returns>skill name</returned>
      public string GetSkillName(int id)
      {
         checkSkillId(id);
         return skillDic[id].Name;
      } // end GetSkillName

      /// <summary>
      /// Change name of an existing skill
      /// </summary>
      /// <param name="id">skill identifier</param>
      /// <param name="name">new skill name</param>
      public void SetSkillName(int id, string name)
      {
         checkSkillId(id);
         skillDic[id].Name = name;
      } // end SetSkillName

      /// <summary>
      /// Set new niveau range of an existing skill
      /// </summary>
      /// <param name="id">skill identifier</param>
      /// <param name="minNiveau">skill minimum niveau (must be lower then 'maxNiveau')</param>
      /// <param name="maxNiveau">skill maximum niveau (must be greater then 'minNiveau')</param>
      public void SetSkillNiveauRange(int id, float minNiveau, float maxNiveau)
      {
         checkSkillId(id);
         
         Skill skill = skillDic[id];
         // Nothing is changed when the range is unchanged, so existing qualification niveaus and
         // competence levels are left alone.
         if ( skill.MinNiveau == minNiveau && skill.MaxNiveau == maxNiveau)
         {
            return;
         }
         // If the new minimum is not below the current maximum, setting the minimum first would
         // throw, so the maximum is raised first. Example: range 0..10 changed to 20..30 sets 30
         // and then 20. Otherwise the minimum goes first, as in 5..10 changed to 1..3.
         if (minNiveau >= skill.MaxNiveau)
         {
            skill.MaxNiveau = maxNiveau;
            skill.MinNiveau = minNiveau;
         }
         else
         {
            skill.MinNiveau = minNiveau;
            skill.MaxNiveau = maxNiveau;
         }

         // set new range to qualifications
         foreach (Position position in positionDic.Values)
         {
            if (position.QualificationDic.ContainsKey(id))
            {
               Qualification qua = position.QualificationDic[id];
               // Every qualification on this skill has its critical and saturated niveaus
               // overwritten with the new skill bounds, discarding any per-position values.
               qua.CriticalNiveau = skill.MinNiveau;
               qua.SaturatedNiveau = skill.MaxNiveau;
            }
         }

         // fit competences to the new range
         foreach (Candidate c in candidateDic.Values)
         {
            if (c.CompetenceDic.ContainsKey(id))
            {
               Competence com = c.CompetenceDic[id];
               // Competence levels are clamped into the new range. Example: range 2..6 turns a
               // level of 8 into 6 and a level of 1 into 2.
               if (com.Niveau < skill.MinNiveau)
               {
                  com.Niveau = skill.MinNiveau;
               }
               if (com.Niveau > skill.MaxNiveau)
               {
                  com.Niveau = skill.MaxNiveau;
               }
            }
         }
      } // end SetSkillNiveauRange

      /// <summary>
      /// Get niveau range of an existing skill
      /// </summary>
      /// <param name="id">skill identifier</param>
      /// <param name="minNiveau">output minimum niveau</param>
      /// <param name="maxNiveau">output maximum niveau</param>
      public void GetSkillNiveauRange(int id, out float minNiveau, out float maxNiveau)
      {
         checkSkillId(id);
         minNiveau = skillDic[id].MinNiveau;
         maxNiveau = skillDic[id].MaxNiveau;
      } // end GetSkillNiveauRange

      /// <summary>
      /// Add a new position (candidates may be assigned to this position)
      /// </summary>
      /// <param name="name">position name</param>
      /// <param name="importance">position importance (relative to other positions))</param>
      /// <returns>position identifier</returns>
      public int AddPosition(string name, float importance)
      {
         // A name or importance rejected by Position throws before Add, so the counter only
         // advances on success.
         positionDic.Add(newPositionId, new Position(newPositionId, name, importance));
         return newPositionId++;
      } // end AddPosition

      /// <summary>
      /// Remove an existing position and all its qualifications
      /// </summary>
      /// <param name="id">position identifier</param>
      public void RemovePosition(int id)
      {
         checkPositionId(id);
         positionDic.Remove(id);
      } // end RemovePosition

      /// <summary>
      /// Get all positions identifiers (it may be useful for enumerate eg. in a loop)
      /// </summary>
      /// <returns>array of positions identifiers</returns>
      public int[] GetAllPositions()
      {
         return positionDic.Keys.ToArray();
      } // end GetAllPositions

      /// <summary>
      /// Remove all positions and their qualifications.
      /// </summary>
      public void ClearPositions()
      {
         positionDic.Clear();
         // The counter is reset only together with the dictionary, so restarted ids cannot collide
         // with existing ones.
         newPositionId = 0;
      } // end ClearPositions

      /// <summary>
      /// Get name of an existing position
      /// </summary>
      /// <param name="id">position identifier</param>
      /// <returns>position name</returns>
      public string GetPositionName(int id)
      {
         checkPositionId(id);
         return positionDic[id].Name;
      } // end GetPositionName

      /// <summary>
      /// Change name of an existing position
      /// </summary>
      /// <param name="id">position identifier</param>
      /// <param name="name">new position name</param>
      public void SetPositionName(int id, string name)
      {
         checkPositionId(id);
         positionDic[id].Name = name;
      } // end SetPositionName

      /// <summary>
      /// Get importance of an existing position
      /// </summary>
      /// <param name="id">position identifier</param>
      /// <returns>position importance</returns>
      public float GetPositionImportance(int id)
      {
         checkPositionId(id);
         return positionDic[id].Importance;
      } // end GetPositionImportance

      /// <summary>
      /// Change importance of an existing position
      /// (relative to other positions)
      /// </summary>
      /// <param name="id">position identifier</param>
      /// <param name="importance">position importance</param>
      public void SetPositionImportance(int id, float importance)
      {
         checkPositionId(id);
         positionDic[id].Importance = importance;
      } // end SetPositionImportance

      /// <summary>
      /// Add a new candidate
      /// </summary>
      /// <param name="name">candidate name</param>
      /// <param name="priority">candidate priority (relative to other candidates)</param>
      /// <returns>candidate identifier</returns>
      public int AddCandidate(string name, float priority)
      {
         // A name or priority rejected by Candidate throws before Add, so the counter only
         // advances on success.
         candidateDic.Add(newCandidateId, new Candidate(newCandidateId, name, priority));
         return newCandidateId++;
      } // end AddCandidate

      /// <summary>
      /// Remove an existing candidate and all its competences
      /// </summary>
      /// <param name="id">candidate identifier</param>
      public void RemoveCandidate(int id)
      {
         checkCandidateId(id);
         candidateDic.Remove(id);
      } // end RemoveCandidate

      /// <summary>
      /// Get all candidates identifiers (it may be useful for enumerate eg. in a loop).
      /// </summary>
      /// <returns>array of candidates identifiers</returns>
      public int[] GetAllCandidates()
      {
         return candidateDic.Keys.ToArray();
      } // end GetAllCandidates

      /// <summary>
      /// Remove all candidates and their competences
      /// </summary>
      public void ClearCandidates()
      {
         candidateDic.Clear();
         // The counter is reset only together with the dictionary, so restarted ids cannot collide
         // with existing ones.
         newCandidateId = 0;
      } // end ClearCandidates

      /// <summary>
      /// Get name of an existing candidate
      /// </summary>
      /// <param name="id">candidate identifier</param>
      /// <returns>candidate name</returns>
      public string GetCandidateName(int id)
      {
         checkCandidateId(id);
         return candidateDic[id].Name;
      } // end GetCandidateName

      /// <summary>
      /// Change name of an existing candidate
      /// </summary>
      /// <param name="id">candidate identifier</param>
      /// <param name="name">new candidate name</param>
      public void SetCandidateName(int id, string name)
      {
         checkCandidateId(id);
         candidateDic[id].Name = name;
      } // end SetCandidateName

      /// <summary>
      /// Get priority of an existing candidate
      /// </summary>
      /// <param name="id">candidate identifier</param>
      /// <returns>candidate importance</returns>
      public float GetCandidatePriority(int id)
      {
         checkCandidateId(id);
         return candidateDic[id].Priority;
      } // end GetCandidatePriority

      /// <summary>
      /// Change priority of an existing candidate
      /// (relative to other candidates)
      /// </summary>
      /// <param name="id">candidate identifier</param>
      /// <param name="priority">candidate priority</param>
      public void SetCandidatePriority(int id, float priority)
      {
         checkCandidateId(id);
         candidateDic[id].Priority = priority;
      } // end SetCandidatePriority

      /// <summary>
      /// Add a new qualification into a position
      /// </summary>
      /// <param name="idPosition">position identifier</param>
      /// <param name="idSkill">skill identifier</param>
      /// <param name="contribution">skill contribution (relative to other skills)</param>
      /// <param name="criticalNiveau">qualification critical niveau</param>
      /// <param name="saturatedNiveau">qualification saturated niveau</param>
      public void AddQualification(int idPosition, int idSkill, float contribution, float criticalNiveau, float saturatedNiveau)
      {
         checkPositionId(idPosition);
         checkSkillId(idSkill);
         // Adding a second qualification for the same skill on one position makes Dictionary.Add
         // throw ArgumentException. The critical and saturated niveaus are stored without being
         // checked against the skill range.
         positionDic[idPosition].QualificationDic.Add(idSkill, new Qualification(idSkill, contribution, criticalNiveau, saturatedNiveau));
      } // end AddQualification

      /// <summary>
      /// Remove an existing qualification for a position
      /// </summary>
      /// <param name="idPosition">position identifier</param>
      /// <param name="idSkill">skill identifier</param>
      public void RemoveQualification(int idPosition, int idSkill)
      {
         checkPositionId(idPosition);
         checkSkillId(idSkill);
         // Removing a skill the position does not require is a silent no-op.
         positionDic[idPosition].QualificationDic.Remove(idSkill);
      } // end RemoveQualification

      /// <summary>
      /// Get all skills identifiers of an existing position
      /// (it may be useful for enumerate eg. in a loop)
      /// </summary>
      /// <param name="idPosition">position identifier</param>
      /// <returns>array of all skills identifiers</returns>
      public int[] GetAllQualifications(int idPosition)
      {
         checkPositionId(idPosition);
         return positionDic[idPosition].QualificationDic.Keys.ToArray();
      } // GetAllQualifications

      /// <summary>
      /// Remove all qualifications of an existing position.
      /// </summary>
      /// <param name="idPosition">position identifier</param>
      public void ClearQualifications(int idPosition)
      {
         checkPositionId(idPosition);
         positionDic[idPosition].QualificationDic.Clear();
      } // end ClearQualifications

      /// <summary>
      /// Get contribution of a existing qualification in a position
      /// </summary>
      /// <param name="idPosition">position identifier</param>
      /// <param name="idSkill">skill identifier</param>
      /// <returns>skill contribution</returns>
      public float GetQualificationContribution(int idPosition, int idSkill)
      {
         checkPositionId(idPosition);
         checkSkillId(idSkill);
         // Throws KeyNotFoundException when the position has no qualification for this existing
         // skill.
         return positionDic[idPosition].QualificationDic[idSkill].Contribution;
      } // end GetQualificationContribution

      /// <summary>
      /// Change contribution of an existing qualification in a position
      /// </summary>
      /// <param name="idPosition">position identifier</param>
      /// <param name="idSkill">skill identifier</param>
      /// <param name="contribution">skill contribution</param>
      public void SetQualificationContribution(int idPosition, int idSkill, float contribution)
      {
         checkPositionId(idPosition);
         checkSkillId(idSkill);
         positionDic[idPosition].QualificationDic[idSkill].Contribution = contribution;
      } // end SetQualificationContribution

      /// <summary>
      /// Add a new competence in a candidate
      /// </summary>
      /// <param name="idCandidate">candidate identifier</param>
      /// <param name="idSkill">skill identifier</param>
      /// <param name="niveau">skill niveau</param>
      public void AddCompetence(int idCandidate, int idSkill, float niveau)
      {
         checkCandidateId(idCandidate);
         checkSkillId(idSkill);
         // Adding a second competence for the same skill on one candidate makes Dictionary.Add
         // throw ArgumentException. The level is not clamped to the skill range here.
         candidateDic[idCandidate].CompetenceDic.Add(idSkill, new Competence(idSkill, niveau));
      } // end AddCompetence

      /// <summary>
      /// Remove an existing competence for a candidate
      /// </summary>
      /// <param name="idCandidate">candidate identifier</param>
      /// <param name="idSkill">skill identifier</param>
      public void RemoveCompetence(int idCandidate, int idSkill)
      {
         checkCandidateId(idCandidate);
         checkSkillId(idSkill);
         candidateDic[idCandidate].CompetenceDic.Remove(idSkill);
      } // end RemoveCompetence

      /// <summary>
      /// Get all skills identifiers of an existing candidate
      /// (it may be useful for enumerate eg. in a loop)
      /// </summary>
      /// <param name="idCandidate">candidate identifier</param>
      /// <returns>array of all skills identifiers</returns>
      public int[] GetAllCompetences(int idCandidate)
      {
         checkCandidateId(idCandidate);
         return candidateDic[idCandidate].CompetenceDic.Keys.ToArray();
      } // GetAllCompetences

      /// <summary>
      /// Remove all competences of an existing candidate.
      /// </summary>
      /// <param name="idCandidate">candidate identifier</param>
      public void ClearCompetences(int idCandidate)
      {
         checkCandidateId(idCandidate);
         candidateDic[idCandidate].CompetenceDic.Clear();
      } // end ClearCompetences

      /// <summary>
      /// Get niveau of a competence of a existing candidate
      /// </summary>
      /// <param name="idCandidate">candidate identifier</param>
      /// <param name="idSkill">skill identifier</param>
      /// <returns>competence niveau</returns>
      public float GetCompetenceNiveau(int idCandidate, int idSkill)
      {
         checkCandidateId(idCandidate);
         checkSkillId(idSkill);
         // Throws KeyNotFoundException when the candidate has no competence for this existing
         // skill.
         return candidateDic[idCandidate].CompetenceDic[idSkill].Niveau;
      } // end GetCompetenceNiveau

      /// <summary>
      /// Change niveau of a competence of a existing candidate
      /// </summary>
      /// <param name="idCandidate">candidate identifier</param>
      /// <param name="idSkill">skill identifier</param>
      /// <param name="niveau">competence niveau</param>
      public void SetCompetenceNiveau(int idCandidate, int idSkill, float niveau)
      {
         checkCandidateId(idCandidate);
         checkSkillId(idSkill);
         // The new level is not clamped to the skill range. Only SetSkillNiveauRange clamps
         // levels.
         candidateDic[idCandidate].CompetenceDic[idSkill].Niveau = niveau;
      } // end SetCompetenceNiveau

      /// <summary>
      /// Gets conformity score of a candidate for a position
      /// </summary>
      /// <param name="idCandidate">candidate identifier</param>
      /// <param name="idPosition">position identifier</param>
      /// <param name="weighted">if true the conformity score will be weighted by importance of candidate and position</param>
      /// <returns>conformity score (0.0 to 1.0, multiplied by priority and importance if weighted)</returns>
      public float GetConformity(int idCandidate, int idPosition, bool weighted)
      {
         checkCandidateId(idCandidate);
         checkPositionId(idPosition);
         if ( weighted )
         {
            return getWeightedConformity(candidateDic[idCandidate], positionDic[idPosition]);
         }
         else
         {
            return getConformity(candidateDic[idCandidate], positionDic[idPosition]);
         }
      } // end GetConformity

      /// <summary>
      /// Gets assignment of candidates to positions
      /// </summary>
      /// <returns>array of arrays containing structure like [candidateId, positionId] or [candidateId, -1] if none</returns>
      public int[][] GetAssignment()
      {
         // Every position and every candidate must have at least one qualification or competence.
         // Otherwise SmartAssignmentException is thrown before any scoring is done.
         int nPosition = positionDic.Count;
         int nCandidate = candidateDic.Count;

         // Check some properties first...
         if (nPosition == 0)
         {
            throw new SmartAssignmentException("Position list is empty");
         }
         if (nCandidate == 0)
         {
            throw new SmartAssignmentException("Candidate list is empty");
         }
         foreach(Position p in positionDic.Values)
         {
            if (p.QualificationDic.Count == 0)
            {
               throw new SmartAssignmentException(
                                  String.Format("Qualification list of Position '{0}({1})' is empty", p.Name, p.Id));
            }
         }
         foreach (Candidate c in candidateDic.Values)
         {
            if (c.CompetenceDic.Count == 0)
            {
               throw new SmartAssignmentException(
                                  String.Format("Competence list of Candidate '{0}({1})' is empty", c.Name, c.Id));
            }            
         }

         // Build the cost matrix...
         // Rows should contain candidates and columns positions.
         float[][] costMatrix = null;
         // Array.Resize on a null reference allocates a new array, giving an nCandidate by
         // nPosition jagged matrix.
         Array.Resize(ref costMatrix, nCandidate);
         for (int i = 0; i < nCandidate; i++)
         {
            Array.Resize(ref costMatrix[i], nPosition);
         }

         // The key arrays are taken once, so row i and column j map back to candidateIds[i] and
         // positionIds[j] below.
         int[] candidateIds = candidateDic.Keys.ToArray();
         int[] positionIds = positionDic.Keys.ToArray();
         for (int i = 0; i < nCandidate; i++)
         {
            for (int j = 0; j < positionDic.Count; j++)
            {
               // Each cell holds the weighted conformity, a score where higher means a better fit,
               // even though the matrix is named costMatrix.
               costMatrix[i][j] = getWeightedConformity(candidateDic[candidateIds[i]], positionDic[positionIds[j]]);
            } // end for
         } // end for

         Assignment.Munkres mk = new Assignment.Munkres();
         // buff has one entry per matrix row. An entry of -1 means the candidate in that row
         // received no position.
         int[] buff = mk.Assign(costMatrix, nCandidate, nPosition, false);
         int[][] results = new int[nCandidate][];
         for (int i = 0; i < nCandidate; i++)
         {
            if (buff[i] == -1)
            {
               results[i] = new int[2] { candidateIds[i], -1 };
            }
            else
            {
               // The column index returned for a row is translated back to the position id.
               results[i] = new int[2] { candidateIds[i], positionIds[buff[i]] };
            }
         }

         return results;
      } // GetAssignment

      #endregion

      #region IXmlSerializable Members

      public System.Xml.Schema.XmlSchema GetSchema()
      {
         // donothing
         return null;
      } // end GetSchema

      /// <summary>
      /// Elements must appear in the order of WriteXml: the three id counters, then Skills,
      /// Positions and Candidates. Restoring the counters keeps newly added ids from colliding with
      /// loaded ones.
      /// </summary>
      public void ReadXml(System.Xml.XmlReader reader)
      {
         reader.ReadStartElement("RecruitmentAssignment");

         newSkillId = reader.ReadElementContentAsInt("newSkillId", "");
         newPositionId = reader.ReadElementContentAsInt("newPositionId", "");
         newCandidateId = reader.ReadElementContentAsInt("newCandidateId", "");

         // The count attribute is read before each ReadStartElement, for the same reason as in
         // Position.ReadXml.
         int count = int.Parse(reader.GetAttribute("count"));
         reader.ReadStartElement("Skills");
         skillDic.Clear();
         for (int i = 0; i < count; i++)
         {
            Skill skill = new Skill();
            skill.ReadXml(reader);
            // Entities are keyed by the Id stored in the file. A duplicate Id makes Dictionary.Add
            // throw ArgumentException.
            skillDic.Add(skill.Id, skill);
         } // end for
         // An empty collection element has no separate end tag once ReadStartElement has consumed
         // it.
         if (count > 0) { reader.ReadEndElement(); }

         count = int.Parse(reader.GetAttribute("count"));
         reader.ReadStartElement("Positions");
         positionDic.Clear();
         for (int i = 0; i < count; i++)
         {
            Position position = new Position();
            position.ReadXml(reader);
            positionDic.Add(position.Id, position);
         } // end for
         if (count > 0) { reader.ReadEndElement(); }

         count = int.Parse(reader.GetAttribute("count"));
         reader.ReadStartElement("Candidates");
         candidateDic.Clear();
         for (int i = 0; i < count; i++)
         {
            Candidate candidate = new Candidate();
            candidate.ReadXml(reader);
            candidateDic.Add(candidate.Id, candidate);
         } // end for
         if (count > 0) { reader.ReadEndElement(); }

         reader.ReadEndElement();
      } // end ReadXml

      /// <summary>
      /// Skills are written before positions and candidates, in the same order that ReadXml
      /// expects.
      /// </summary>
      public void WriteXml(System.Xml.XmlWriter writer)
      {
         writer.WriteStartElement("RecruitmentAssignment");

         writer.WriteElementString("newSkillId", newSkillId.ToString());
         writer.WriteElementString("newPositionId", newPositionId.ToString());
         writer.WriteElementString("newCandidateId", newCandidateId.ToString());

         writer.WriteStartElement("Skills");
         writer.WriteAttributeString("count", skillDic.Count.ToString());
         foreach(KeyValuePair<int, Skill> item in skillDic)
         {
            item.Value.WriteXml(writer);
         }
         writer.WriteEndElement();

         writer.WriteStartElement("Positions");
         writer.WriteAttributeString("count", positionDic.Count.ToString());
         foreach(KeyValuePair<int, Position> item in positionDic)
         {
            item.Value.WriteXml(writer);
         }
         writer.WriteEndElement();

         writer.WriteStartElement("Candidates");
         writer.WriteAttributeString("count", candidateDic.Count.ToString());
         foreach (KeyValuePair<int, Candidate> item in candidateDic)
         {
            item.Value.WriteXml(writer);
         }
         writer.WriteEndElement();

         writer.WriteEndElement();
      } // WriteXml

      #endregion
   } // end class RecruitmentAssignment
} // end namespace SmartAssignment
