using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ZenmeMex.Preferences
{
    /// <summary>
    /// One intelligence set: its name, description, level names and the level the user chose in
    /// it. A value type: callers copy it out of a list, change it and put it back.
    /// </summary>
    public struct IntSet
    {
        public string Name;
        public string Desc;
        public string SelectedLevelName;
        public List<string> LevelNames;

        public IntSet(string aName, string aDesc, string aDefaultLevelName)
        {
            Name = aName;
            Desc = aDesc;
            SelectedLevelName = aDefaultLevelName;
            LevelNames = new List<string>();
        }

        /// <summary>
        /// Selects aLevelName when the set has such a level (or when its level names are unknown).
        /// </summary>
        public void SetLevelName(string aLevelName)
        {
            if (string.IsNullOrEmpty(aLevelName))
            {
                return;
            }
            if (LevelNames == null || LevelNames.Count == 0 || LevelNames.Contains(aLevelName))
            {
                SelectedLevelName = aLevelName;
            }
        }

        /// <summary>
        /// Takes this set's level from the per-set selection XML that
        /// TParaHelper.GetSelectedLvForSetXml writes. Text that is not that XML is ignored.
        /// </summary>
        public void SetSelectedLvName(string aSelectedLvForSetXml)
        {
            if (string.IsNullOrEmpty(aSelectedLvForSetXml))
            {
                return;
            }
            try
            {
                using (XmlReader lReader = XmlReader.Create(new StringReader(aSelectedLvForSetXml)))
                {
                    while (lReader.Read())
                    {
                        if (lReader.NodeType == XmlNodeType.Element && lReader.Name == TParaHelper.C_SelectedSet
                            && lReader.GetAttribute(TParaHelper.C_Name) == Name)
                        {
                            SetLevelName(lReader.GetAttribute(TParaHelper.C_Level));
                            return;
                        }
                    }
                }
            }
            catch (XmlException)
            {
            }
        }
    }
}
