namespace SmartAssignment
{
   /// <summary>
   /// Interface of RecruitmentAssignment which contains all the functions
   /// used to solve a recruitment assignment problem.
   /// </summary>
   public interface IRecruitmentAssignment
   {
      /// <summary>
      /// Add a new skill (knowledge or experience the candidates should have).
      /// </summary>
      /// <param name="name">skill name</param>
      /// <param name="minNiveau">skill minimum niveau (must be lower then 'maxNiveau')</param>
      /// <param name="maxNiveau">skill maximum niveau (must be greater then 'minNiveau')</param>
      /// <returns>skill identifier</returns>
      int AddSkill(string name, float minNiveau, float maxNiveau);

      /// <summary>
      /// Remove an existing skill and all its occurences in competences and qualifications.
      /// </summary>
      /// <param name="id">skill identifier</param>
      void RemoveSkill(int id);

      /// <summary>
      /// Get all skills identifiers (it may be useful for enumerating eg. in a loop).
      /// </summary>
      /// <returns>array of skills identifiers</returns>
      int[] GetAllSkills();

      /// <summary>
      /// Remove all skills, competences and qualifications.
      /// </summary>
      void ClearSkills();

      /// <summary>
      /// Get name of an existing skill
      /// </summary>
      /// <param name="id>skill identifier</param>
      /// <returns>skill name</returns>
      string GetSkillName(int id);

      /// <summary>
      /// Change name of an existing skill
      /// </summary>
      /// <param name="id">skill identifier</param>
      /// <param name="name">new skill name</param>
      void SetSkillName(int id, string name);

      /// <summary>
      /// Set new niveau range of an existing skill
      /// </summary>
      /// <param name="id">skill identifier</param>
      /// <param name="minNiveau">skill minimum niveau (must be lower then 'maxNiveau')</param>
      /// <param name="maxNiveau">skill maximum niveau (must be greater then 'minNiveau')</param>
      void SetSkillNiveauRange(int id, float minNiveau, float maxNiveau);

      /// <summary>
      /// Get niveau range of an existing skill
      /// </summary>
      /// <param name="id">skill identifier</param>
      /// <param name="minNiveau">output minimum niveau</param>
      /// <param name="maxNiveau">output maximum niveau</param>
      void GetSkillNiveauRange(int id, out float minNiveau, out float maxNiveau);

      /// <summary>
      /// Add a new position (candidates may be assigned to this position)
      /// </summary>
      /// <param name="name">position name</param>
      /// <param name="importance">position importance (relative to other positions))</param>
      /// <returns>position identifier</returns>
      int AddPosition(string name, float importance);

      /// <summary>
      /// Remove an existing position and all its qualifications
      /// </summary>
      /// <param name="id">position identifier</param>
      void RemovePosition(int id);

      /// <summary>
      /// Get all positions identifiers (it may be useful for enumerating eg. in a loop)
      /// </summary>
      /// <returns>array of positions identifiers</returns>
      int[] GetAllPositions();

      /// <summary>
      /// Remove all positions and their qualifications.
      /// </summary>
      void ClearPositions();

      /// <summary>
      /// Get name of an existing position
      /// </summary>
      /// <param name="id">position identifier</param>
      /// <returns>position name</returns>
      string GetPositionName(int id);

      /// <summary>
      /// Change name of an existing position
      /// </summary>
      /// <param name="id">position identifier</param>
      /// <param name="name">new position name</param>
      void SetPositionName(int id, string name);

      /// <summary>
      /// Get importance of an existing position
      /// </summary>
      /// <param name="id">position identifier</param>
      /// <returns>position importance</returns>
      float GetPositionImportance(int id);

      /// <summary>
      /// Change importance of an existing position
      /// (relative to other positions)
      /// </summary>
      /// <param name="id">position identifier</param>
      /// <param name="importance">position importance</param>
      void SetPositionImportance(int id, float importance);

      /// <summary>
      /// Add a new candidate
      /// </summary>
      /// <param name="name">candidate name</param>
      /// <param name="priority">candidate priority (relative to other candidates)</param>
      /// <returns>candidate identifier</returns>
      int AddCandidate(string name, float priority);

      /// <summary>
      /// Remove an existing candidate and all its competences
      /// </summary>
      /// <param name="id">candidate identifier</param>
      void RemoveCandidate(int id);

      /// <summary>
      /// Get all candidates identifiers (it may be useful for enumerating eg. in a loop).
      /// </summary>
      /// <returns>array of candidates identifiers</returns>
      int[] GetAllCandidates();

      /// <summary>
      /// Remove all candidates and their competences
      /// </summary>
      void ClearCandidates();

      /// <summary>
      /// Get name of an existing candidate
      /// </summary>
      /// <param name="id">candidate identifier</param>
      /// <returns>candidate name</returns>
      string GetCandidateName(int id);

      /// <summary>
      /// Change name of an existing candidate
      /// </summary>
      /// <param name="id">candidate identifier</param>
      /// <param name="name">new candidate name</param>
      void SetCandidateName(int id, string name);

      /// <summary>
      /// Get priority of an existing candidate
      /// </summary>
      /// <param name="id">candidate identifier</param>
      /// <returns>candidate importance</returns>
      float GetCandidatePriority(int id);

      /// <summary>
      /// Change priority of an existing candidate
      /// (relative to other candidates)
      /// </summary>
      /// <param name="id">candidate identifier</param>
      /// <param name="priority">candidate priority</param>
      void SetCandidatePriority(int id, float priority);

      /// <summary>
      /// Add a new qualification into a position
      /// </summary>
      /// <param name="idPosition">position identifier</param>
      /// <param name="idSkill">skill identifier</param>
      /// <param name="contribution">skill contribution (relative to other skills)</param>
      /// <param name="criticalNiveau">qualification critical niveau</param>
      /// <param name="saturatedNiveau">qualification saturated niveau</param>
      void AddQualification(int idPosition, int idSkill, float contribution, float criticalNiveau, float saturatedNiveau);

      /// <summary>
      /// Remove an existing qualification for a position
      /// </summary>
      /// <param name="idPosition">position identifier</param>
      /// <param name="idSkill">skill identifier</param>
      void RemoveQualification(int idPosition, int idSkill);

      /// <summary>
      /// Get all skills identifiers of an existing position
      /// (it may be useful for enumerating eg. in a loop)
      /// </summary>
      /// <param name="idPosition">position identifier</param>
      /// <returns>array of all skills identifiers</returns>
      int[] GetAllQualifications(int idPosition);

      /// <summary>
      /// Remove all qualifications of an existing position.
      /// </summary>
      /// <param name="idPosition">position identifier</param>
      void ClearQualifications(int idPosition);

      /// <summary>
      /// Get contribution of a existing qualification in a position
      /// </summary>
      /// <param name="idPosition">position identifier</param>
      /// <param name="idSkill">skill identifier</param>
      /// <returns>skill contribution</returns>
      float GetQualificationContribution(int idPosition, int idSkill);

      /// <summary>
      /// Change contribution of an existing qualification in a position
      /// </summary>
      /// <param name="idPosition">position identifier</param>
      /// <param name="idSkill">skill identifier</param>
      /// <param name="contribution">skill contribution</param>
      void SetQualificationContribution(int idPosition, int idSkill, float contribution);

      /// <summary>
      /// Add a new competence in a candidate
      /// </summary>
      /// <param name="idCandidate">candidate identifier</param>
      /// <param name="idSkill">skill identifier</param>
      /// <param name="niveau">skill niveau</param>
      void AddCompetence(int idCandidate, int idSkill, float niveau);

      /// <summary>
      /// Remove an existing competence for a candidate
      /// </summary>
      /// <param name="idCandidate">candidate identifier</param>
      /// <param name="idSkill">skill identifier</param>
      void RemoveCompetence(int idCandidate, int idSkill);

      /// <summary>
      /// Get all skills identifiers of an existing candidate
      /// (it may be useful for enumerating eg. in a loop)
      /// </summary>
      /// <param name="idCandidate">candidate identifier</param>
      /// <returns>array of all skills identifiers</returns>
      int[] GetAllCompetences(int idCandidate);

      /// <summary>
      /// Remove all competences of an existing candidate.
      /// </summary>
      /// <param name="idCandidate">candidate identifier</param>
      void ClearCompetences(int idCandidate);

      /// <summary>
      /// Get niveau of a competence of a existing candidate
      /// </summary>
      /// <param name="idCandidate">candidate identifier</param>
      /// <param name="idSkill">skill identifier</param>
      /// <returns>competence niveau</returns>
      float GetCompetenceNiveau(int idCandidate, int idSkill);

      /// <summary>
      /// Change niveau of a competence of a existing candidate
      /// </summary>
      /// <param name="idCandidate">candidate identifier</param>
      /// <param name="idSkill">skill identifier</param>
      /// <param name="niveau">competence niveau</param>
      void SetCompetenceNiveau(int idCandidate, int idSkill, float niveau);

      /// <summary>
      /// Gets conformity score of a candidate for a position
      /// </summary>
      /// <param name="idCandidate">candidate identifier</param>
      /// <param name="idPosition">position identifier</param>
      /// <param name="weighted">if true the conformity score will be weighted by importance of candidate and position</param>
      /// <returns>conformity score (0.0 to 1.0, multiplied by priority and importance if weighted)</returns>
      float GetConformity(int idCandidate, int idPosition, bool weighted);

      /// <summary>
      /// Gets assignment of candidates to positions
      /// </summary>
      /// <returns>array of array containing assignments (1 element = the assignment of a candidate [candidateId, positionId] or [candidateId, -1] if none)</returns>
      int[][] GetAssignment();
   } // end interface IRecruitmentAssignment
} // end namespace SmartAssignment
