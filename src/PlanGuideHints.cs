/*
 * Loads the PlanGuideHint entries for one target level from XML into a dictionary keyed by HintID.
 * A Hint element is taken only while the Name attribute of the most recent Level element equals
 * the target level.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZenmeMex.SQLSvr.SQLLab
{
	/// <summary>
	/// This is the PlanGuideHint list respectively.
	/// </summary>
	public class PlanGuideHints
	{
		#region constant
		private const string C_Hint = "Hint";
		private const string C_Level = "Level";
		private const string C_Name = "Name";
		#endregion

		#region private property

		private Dictionary<string, PlanGuideHint> FHints;

		#endregion

		#region property

		/// <summary>
		/// Get and set class PlanGuideHint Dictionary.
		/// </summary>
		public Dictionary<string,PlanGuideHint> Hints
		{
			get { return FHints; }
			set { FHints = value; }
		}

		#endregion

		#region method

		public PlanGuideHint GetHing(string aHintID)
		{
			// The dictionary indexer throws KeyNotFoundException when the ID is absent.
			return FHints[aHintID];
		}

		#endregion

		#region ctor

		public PlanGuideHints()
		{
			FHints = new Dictionary<string, PlanGuideHint>();
		}

		public PlanGuideHints(string aXML, int aTargetLevel)
			: this()
		{
			FillDatafromXML(aXML, aTargetLevel);
		} 

		#endregion

		#region public method

		public void FillDatafromXML(string aXML, int aTargetLevel)
		{
			// A new dictionary replaces the old one, so hints from an earlier load are dropped.
			FHints = new Dictionary<string, PlanGuideHint>();

			using (System.IO.StringReader _StringReader = new System.IO.StringReader(aXML))
			using (XmlReader reader = XmlReader.Create(_StringReader))
			{
				// -1 means no Level has been seen yet, so hints before the first Level are taken
				// only when the target is -1.
				int level = -1;
				do
				{
					//select Level, Name attribute value from Level nodes
					reader.MoveToContent();
					if (reader.NodeType == XmlNodeType.Element)
					{
						if (reader.Name.Equals(C_Level))
						{
							level = -1; // clear
							// int.Parse throws when Name is missing or not a whole number. For
							// example, Level Name="2" sets level to 2, and the Hint elements after
							// it are kept when the target is 2.
							level = int.Parse(reader.GetAttribute(C_Name));
						}
						//select hints which belong to the level
						else if (reader.Name.Equals(C_Hint) && aTargetLevel == level)
						{
							PlanGuideHint h = new PlanGuideHint(reader.ReadSubtree(), level);
							// Dictionary.Add throws ArgumentException when a HintID repeats within
							// the target level.
							FHints.Add(h.HintID, h);
						}
					}
				}
				while (reader.Read());
			}
		}

		#endregion

	}

}
