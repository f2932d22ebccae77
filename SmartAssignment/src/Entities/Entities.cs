/*
 * Defines the skill, qualification, competence, position and candidate records, with setters that
 * check their values and hand-written XML reading and writing. A position holds qualifications
 * keyed by skill id, and a candidate holds competences keyed by skill id. Each parent's ReadXml
 * and WriteXml pass the shared reader or writer to each child in turn. Every value read from XML
 * goes through the same setters, so bad data throws during reading.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SmartAssignment.Entities
{
   /// <summary>
   /// Skill entity represents knowledge or experience that
   /// candidate has or should have.
   /// </summary>
   class Skill : IXmlSerializable
   {
      /// <summary>
      /// Backing fields for the checked properties. Both niveau bounds start at 0, so MinNiveau
      /// cannot be set until MaxNiveau has been raised above 0.
      /// </summary>
      private string name;
      private float minNiveau;
      private float maxNiveau;

      /// <summary>
      /// Identifier
      /// </summary>
      public int Id { get; set; }
      /// <summary>
      /// Name
      /// </summary>
      public string Name
      {
         get { return name; }
         set
         {
            // Whitespace-only names are rejected, but the name is stored untrimmed. A null value
            // throws NullReferenceException from Trim rather than SmartAssignmentException.
            if (value.Trim() == "")
            {
               throw new SmartAssignmentException(
                                  String.Format("skill name '{0}' is invalid", value));
            }
            name = value;
         }
      } // end Name

      /// <summary>
      /// Lowest level of competence or need on this skill.
      /// Contribution to gross score will be 0 below this threshold.
      /// </summary>
      public float MinNiveau
      {
         get { return minNiveau; }
         set
         {
            if (value < 0.0f)
            {
               throw new SmartAssignmentException(
                                  "skill minimum niveau must be positif");
            }

            // The upper check is strict against the current maximum. With a maximum of 10, a
            // minimum of 10 throws and 9.5 is accepted. Because of this, MaxNiveau must already be
            // set before MinNiveau.
            if (value >= maxNiveau)
            {
               throw new SmartAssignmentException(
                                  String.Format("skill minimum niveau must be less then maximum niveau ({0})", maxNiveau));
            }
            minNiveau = value;
         }
      } // end MinNiveau

      /// <summary>
      /// Highest level of competence or need on this skill.
      /// Contribution to gross score will be 1 after this threshold.
      /// </summary>
      public float MaxNiveau
      {
         get { return maxNiveau; }
         set
         {
            if (value < 0.0f)
            {
               throw new SmartAssignmentException(
                                  "skill maximum niveau must be positif");
            }

            // Also strict: a maximum equal to the current minimum throws, so the range can never
            // be empty.
            if (value <= minNiveau)
            {
               throw new SmartAssignmentException(
                                  String.Format("skill maximum niveau must be greater then minimum niveau ({0})", minNiveau));
            }
            maxNiveau = value;
         }
      } // end MaxNiveau

      #region IXmlSerializable Members

      /// <summary>
      /// MaxNiveau is set before MinNiveau because the minimum setter needs a larger maximum, which
      /// is still 0 at this point. The result is the range 0 to float.MaxValue.
      /// </summary>
      public Skill()
      {
         Id = -1;
         Name = "Unknown Skill";
         MaxNiveau = float.MaxValue;
         MinNiveau = 0;
      }

      /// <summary>
      /// Example: (min 2, max 5) sets max to MaxValue, then min to 2, then max to 5 (5 &gt; 2). If
      /// maxNiveau is not greater than minNiveau, the last assignment throws.
      /// </summary>
      public Skill(int id, string name, float minNiveau, float maxNiveau)
      {
         Id = id;
         Name = name;
         // Ensure that MaxNiveau shouldn't greater then previous MinNiveau
         // Temporary set it with MaxValue
         MaxNiveau = float.MaxValue;
         MinNiveau = minNiveau;
         MaxNiveau = maxNiveau;
      }

      /// <summary>
      /// Returning null is what IXmlSerializable expects when no schema is supplied.
      /// </summary>
      public System.Xml.Schema.XmlSchema GetSchema()
      {
         // donothing
         return null;
      } // end GetSchema

      /// <summary>
      /// Expects a Skill element whose children appear in the order Id, Name, MinNiveau, MaxNiveau,
      /// with no namespace. If a setter throws partway through, the fields already assigned keep
      /// their new values.
      /// </summary>
      public void ReadXml(System.Xml.XmlReader reader)
      {
         reader.ReadStartElement("Skill");

         Id = reader.ReadElementContentAsInt("Id", "");
         Name = reader.ReadElementContentAsString("Name", "");
         // Ensure that MaxNiveau shouldn't greater then previous MinNiveau
         // Temporary set it with MaxValue
         MaxNiveau = float.MaxValue;
         MinNiveau = reader.ReadElementContentAsFloat("MinNiveau", "");
         MaxNiveau = reader.ReadElementContentAsFloat("MaxNiveau", "");

         reader.ReadEndElement();
      } // end ReadXml

      public void WriteXml(System.Xml.XmlWriter writer)
      {
         writer.WriteStartElement("Skill");

         writer.WriteElementString("Id", Id.ToString());
         writer.WriteElementString("Name", Name);
         // "0.00" rounds to two decimals, and the comma is replaced because cultures with a
         // decimal comma would otherwise write "1,50", which the float reader cannot parse. Values
         // therefore come back from XML only to two decimals.
         writer.WriteElementString("MinNiveau", MinNiveau.ToString("0.00").Replace(",", "."));
         writer.WriteElementString("MaxNiveau", MaxNiveau.ToString("0.00").Replace(",", "."));

         writer.WriteEndElement();
      } // WriteXml

      #endregion
   } // end class Skill

   /// <summary>
   /// Thrown by the setters and lookups in this namespace when a value or id is out of range.
   /// </summary>
   class SmartAssignmentException : Exception
   {
      public SmartAssignmentException() : base() { }
      public SmartAssignmentException(string message) : base(message) { }
      public SmartAssignmentException(string message, Exception e) : base(message, e) { }

   } // end class SmartAssignmentException

   /// <summary>
   /// Qualification entity represents ideal or required skill
   /// for a position.
   /// </summary>
   class Qualification : IXmlSerializable
   {
      /// <summary>
      /// Relative weight of this qualification among a position's qualifications.
      /// </summary>
      private float contribution = 0.0f;
  
      /// <summary>
      /// Skill identifier
      /// </summary>
      public int SkillId { get; set; }

      /// <summary>
      /// Contribution (relative to other skills).
      /// </summary>
      public float Contribution
      {
         get { return contribution; }
         set
         {
            // The range is inclusive, so 0 and 1 are accepted. This setter throws a plain
            // Exception, which a handler that catches only SmartAssignmentException will not
            // catch.
            if (value < 0 || value > 1)
            {
               throw new Exception(String.Format("Contribution ({0}) is invalid (must between 0.0 and 1.0)", value));
            }
            contribution = value;
         }
      } // end Contribution

      /// <summary>
      /// Neither niveau is checked, so any float is accepted, including a critical niveau at or
      /// above the saturated one.
      /// </summary>
      public float CriticalNiveau { get; set; }
      public float SaturatedNiveau { get; set; }

      #region IXmlSerializable Members

      /// <summary>
      /// The default has zero contribution and a 0 to 1 niveau span.
      /// </summary>
      public Qualification()
      {
         SkillId = -1;
         Contribution = 0.0f;
         CriticalNiveau = 0.0f;
         SaturatedNiveau = 1.0f;
      }

      public Qualification(int skillId, float contribution, float criticalNiveau, float saturatedNiveau)
      {
         SkillId = skillId;
         Contribution = contribution;
         CriticalNiveau = criticalNiveau;
         SaturatedNiveau = saturatedNiveau;
      }

      public System.Xml.Schema.XmlSchema GetSchema()
      {
         // donothing
         return null;
      } // end GetSchema

      /// <summary>
      /// Children must appear in the order SkillId, Contribution, CriticalNiveau, SaturatedNiveau.
      /// An out-of-range Contribution throws here.
      /// </summary>
      public void ReadXml(System.Xml.XmlReader reader)
      {
         reader.ReadStartElement("Qualification");

         SkillId = reader.ReadElementContentAsInt("SkillId", "");
         Contribution = reader.ReadElementContentAsFloat("Contribution", "");
         CriticalNiveau = reader.ReadElementContentAsFloat("CriticalNiveau", "");
         SaturatedNiveau = reader.ReadElementContentAsFloat("SaturatedNiveau", "");

         reader.ReadEndElement();
      } // end ReadXml

      public void WriteXml(System.Xml.XmlWriter writer)
      {
         writer.WriteStartElement("Qualification");

         writer.WriteElementString("SkillId", SkillId.ToString());
         writer.WriteElementString("Contribution", Contribution.ToString("0.00").Replace(",", "."));
         writer.WriteElementString("CriticalNiveau", CriticalNiveau.ToString("0.00").Replace(",", "."));
         writer.WriteElementString("SaturatedNiveau", SaturatedNiveau.ToString("0.00").Replace(",", "."));

         writer.WriteEndElement();
      } // WriteXml

      #endregion
   } // end Qualification

   /// <summary>
   /// Competence entity represents skill for a candidate.
   /// </summary>
   class Competence : IXmlSerializable
   {
      /// <summary>
      /// Zero is the lowest accepted niveau.
      /// </summary>
      private float niveau = 0.0f;

      /// <summary>
      /// Skill identifier
      /// </summary>
      public int SkillId { get; set; }

      /// <summary>
      /// Competence niveau (relative to a base)
      /// </summary>
      public float Niveau
      {
         get { return niveau; }
         set
         {
            // Zero is allowed; only negative values throw.
            if (value < 0)
            {
               throw new SmartAssignmentException(
                                  "competence niveau must be positif");
            }
            niveau = value;
         }
      } // end Niveau

      #region IXmlSerializable Members

      public Competence()
      {
         SkillId = -1;
         Niveau = 0.0f;
      }

      public Competence(int skillId, float niveau)
      {
         SkillId = skillId;
         Niveau = niveau;
      }

      public System.Xml.Schema.XmlSchema GetSchema()
      {
         // donothing
         return null;
      } // end GetSchema

      /// <summary>
      /// Reads SkillId and then Niveau inside a Competence element. A negative Niveau throws from
      /// the setter.
      /// </summary>
      public void ReadXml(System.Xml.XmlReader reader)
      {
         reader.ReadStartElement("Competence");

         SkillId = reader.ReadElementContentAsInt("SkillId", "");
         Niveau = reader.ReadElementContentAsFloat("Niveau", "");

         reader.ReadEndElement();
      } // end ReadXml

      public void WriteXml(System.Xml.XmlWriter writer)
      {
         writer.WriteStartElement("Competence");

         writer.WriteElementString("SkillId", SkillId.ToString());
         writer.WriteElementString("Niveau", Niveau.ToString("0.00").Replace(",", "."));

         writer.WriteEndElement();
      } // WriteXml

      #endregion
   } // end Competence

   /// <summary>
   /// Position entity represents a group of job offers for the candidates.
   /// </summary>
   class Position : IXmlSerializable
   {
      private string name;
      /// <summary>
      /// The constructors always replace this starting value through the checked setter.
      /// </summary>
      private float importance = 0.0f;
      /// <summary>
      /// One qualification per skill id. The constructors always create this dictionary, and
      /// ReadXml fills it.
      /// </summary>
      public Dictionary<int, Qualification> QualificationDic = null;

      /// <summary>
      /// Identifier
      /// </summary>
      public int Id { get; set; }

      /// <summary>
      /// Name
      /// </summary>
      public string Name
      {
         get { return name; }
         set
         {
            if (value.Trim() == "")
            {
               throw new SmartAssignmentException(
                                  String.Format("position name '{0}' is invalid", value));
            }
            name = value;
         }
      } // end Name

      /// <summary>
      /// Importance or weight
      /// </summary>
      public float Importance
      {
         get { return importance; }
         set
         {
            // Zero is accepted, so a position can have no weight at all.
            if (value < 0)
            {
               throw new SmartAssignmentException(
                                  "position importance must be positif");
            }
            importance = value;
         }
      } // end Importance

      #region IXmlSerializable Members

      public Position()
      {
         Id = -1;
         Name = "Unknown position";
         Importance = 1.0f;
         QualificationDic = new Dictionary<int, Qualification>();
      }

      public Position(int id, string name, float importance)
      {
         Id = id;
         Name = name;
         Importance = importance;
         QualificationDic = new Dictionary<int, Qualification>();
      }

      public System.Xml.Schema.XmlSchema GetSchema()
      {
         // donothing
         return null;
      } // end GetSchema

      /// <summary>
      /// Must read exactly the layout WriteXml produces: Id, Name, Importance, then a
      /// Qualifications element carrying a count attribute.
      /// </summary>
      public void ReadXml(System.Xml.XmlReader reader)
      {
         reader.ReadStartElement("Position");

         Id = reader.ReadElementContentAsInt("Id", "");
         Name = reader.ReadElementContentAsString("Name", "");
         Importance = reader.ReadElementContentAsFloat("Importance", "");

         // The attribute is read while the reader is still on the Qualifications start tag, before
         // ReadStartElement moves past it. A missing attribute makes int.Parse throw.
         int count = int.Parse(reader.GetAttribute("count"));
         reader.ReadStartElement("Qualifications");
         // Existing qualifications are discarded, so reading replaces the list instead of merging
         // into it.
         QualificationDic.Clear();
         for (int i = 0; i < count; i++)
         {
            Qualification qualification = new Qualification();
            qualification.ReadXml(reader);
            // A repeated SkillId makes Dictionary.Add throw ArgumentException.
            QualificationDic.Add(qualification.SkillId, qualification);
         } // end for
         // With count 0 the writer emits an empty Qualifications element. ReadStartElement
         // consumes it whole, leaving no end tag to read, so the end tag is read only when there
         // were children.
         if (count > 0) { reader.ReadEndElement(); }

         reader.ReadEndElement();
      } // end ReadXml

      /// <summary>
      /// Element order here must match ReadXml, which reads by position and not by name lookup.
      /// </summary>
      public void WriteXml(System.Xml.XmlWriter writer)
      {
         writer.WriteStartElement("Position");

         writer.WriteElementString("Id", Id.ToString());
         writer.WriteElementString("Name", Name);
         writer.WriteElementString("Importance", Importance.ToString("0.00").Replace(",", "."));

         writer.WriteStartElement("Qualifications");
         // The count is written before the children so the reader knows how many to read. It must
         // equal the number of items the loop below writes.
         writer.WriteAttributeString("count", QualificationDic.Count.ToString());
         foreach(Qualification qualification in QualificationDic.Values)
         { qualification.WriteXml(writer); }
         writer.WriteEndElement();

         writer.WriteEndElement();
      } // WriteXml

      #endregion
   } // end Position

   /// <summary>
   /// Candidate entity represents a person.
   /// </summary>
   class Candidate : IXmlSerializable
   {
      private string name;
      private float priority = 0.0f;
      /// <summary>
      /// One competence per skill id, created by the constructors and filled by ReadXml.
      /// </summary>
      public Dictionary<int, Competence> CompetenceDic = null;

      /// <summary>
      /// Identifier
      /// </summary>
      public int Id { get; set; }

      /// <summary>
      /// Name
      /// </summary>
      public string Name
      {
         get { return name; }
         set
         {
            if (value.Trim() == "")
            {
               throw new SmartAssignmentException(
                                  String.Format("candidate name '{0}' is invalid", value));
            }
            name = value;
         }
      } // end Name

      /// <summary>
      /// Priority or weight
      /// </summary>
      public float Priority
      {
         get { return priority; }
         set
         {
            // Zero priority is accepted.
            if (value < 0)
            {
               throw new SmartAssignmentException(
                                  "candidate priority must be positif");
            }
            priority = value;
         }
      } // end Priority

      #region IXmlSerializable Members

      public Candidate()
      {
         Id = -1;
         Name = "Unknown candidate";
         Priority = 1.0f;
         CompetenceDic = new Dictionary<int, Competence>();
      }

      public Candidate(int id, string name, float priority)
      {
         Id = id;
         Name = name;
         Priority = priority;
         CompetenceDic = new Dictionary<int, Competence>();
      }

      public System.Xml.Schema.XmlSchema GetSchema()
      {
         // donothing
         return null;
      } // end GetSchema

      /// <summary>
      /// Same pattern as Position.ReadXml: scalar fields first, then the count attribute on
      /// Competences, then that many competences. The outer element name must match the one
      /// WriteXml writes.
      /// </summary>
      public void ReadXml(System.Xml.XmlReader reader)
      {
         reader.ReadStartElement("Position");

         Id = reader.ReadElementContentAsInt("Id", "");
         Name = reader.ReadElementContentAsString("Name", "");
         Priority = reader.ReadElementContentAsFloat("Priority", "");
         
         // Read before ReadStartElement consumes the Competences start tag. A missing attribute
         // makes int.Parse throw.
         int count = int.Parse(reader.GetAttribute("count"));
         reader.ReadStartElement("Competences");
         // Reading replaces all existing competences.
         CompetenceDic.Clear();
         for (int i = 0; i < count; i++)
         {
            // The starting values are overwritten by ReadXml right away.
            Competence competence = new Competence(0, 0.0f);
            competence.ReadXml(reader);
            // A duplicate SkillId throws ArgumentException from Dictionary.Add.
            CompetenceDic.Add(competence.SkillId, competence);
         } // end for
         // An empty Competences element has no separate end tag once ReadStartElement has consumed
         // it, hence the check on count.
         if (count > 0) { reader.ReadEndElement(); }

         reader.ReadEndElement();
      } // end ReadXml

      /// <summary>
      /// Writes the layout Candidate.ReadXml expects: outer element, Id, Name, Priority, then
      /// Competences with its count attribute.
      /// </summary>
      public void WriteXml(System.Xml.XmlWriter writer)
      {
         writer.WriteStartElement("Position");

         writer.WriteElementString("Id", Id.ToString());
         writer.WriteElementString("Name", Name);
         writer.WriteElementString("Priority", Priority.ToString("0.00").Replace(",", "."));

         writer.WriteStartElement("Competences");
         // The reader relies on this count to know how many Competence elements follow.
         writer.WriteAttributeString("count", CompetenceDic.Count.ToString());
         foreach(Competence competence in CompetenceDic.Values)
         { competence.WriteXml(writer); }
         writer.WriteEndElement();

         writer.WriteEndElement();
      } // WriteXml

      #endregion
   } // end Candidate
} // end namespace SmartAssignment.Entities
