/*
 * Keeps bind-variable entries, each pairing one variable with the scenario and temp-table owner
 * IDs it belongs to, and moves variables in and out of the list by owner ID. The AddOrUpdate
 * overloads register a variable under each of its owner IDs, and UpdateBindVarValue replaces
 * stored values. RemoveID detaches owners and drops entries left with none.
 * GetBindVariablesByIDList turns entries back into cloned variables whose Owner field carries the
 * matching IDs joined with "|". ToXML and FillfromXML persist the entries together with
 * ScenarioIDs_Detected.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZenmeMex.SQLSvr.Business.Common;
using ZenmeMex.Common;
using ZenmeMex.SQLSvr.Common;
using System.Xml;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public class BindVariableList:List<BindVariableType>
    {
        private string FScenarioIDs_Detected;          //为了加快场景打开速度，记录上次detect的场景号

        public BindVariableList():base()
        {

        }

        /// <summary>
        /// Entries parsed from aXML are appended to the list, which the base constructor has just
        /// left empty.
        /// </summary>
        public BindVariableList(string aXML):this()
        {
            FillfromXML(aXML);
        }

        /// <summary>
        /// Written first by ToXML, read back by FillfromXML and copied by Clone only when it is not
        /// empty.
        /// </summary>
        public string ScenarioIDs_Detected
        {
            get { return FScenarioIDs_Detected; }
            set { this.FScenarioIDs_Detected = value; }
        }

        public void AddOrUpdate(List<BindVariables> aBindVariables, BindVarOwnerIDType aIDType)
        {
            foreach (BindVariables bindVar in aBindVariables)
            {
               // The variable's Owner string and the "|" separator go to
               // BindVariableType.SplitSpeparteOwnerIDs for the ID list, so a variable read back
               // from GetBindVariablesByIDList can be registered again under all of its owners.
               AddOrUpdate(bindVar, BindVariableType.SplitSpeparteOwnerIDs("|",bindVar.Owner),aIDType);
            }

        }

        public void AddOrUpdate(BindVariables aBindVariable, List<string> aIDList, BindVarOwnerIDType aIDType)
        {
            foreach (string aID in aIDList)
            {
                AddOrUpdate(aBindVariable, aID,aIDType);
            }

        }

        public void AddOrUpdate(BindVariables aBindVariables, string aID, BindVarOwnerIDType aIDType)
        {
            BindVariableType aBindVarType= new BindVariableType(aBindVariables);
            // IndexOf matches through BindVariableType's own Equals, so whether an entry counts as
            // existing depends on that type's comparison, not on reference identity.
            int index = this.IndexOf(aBindVarType);
            if (index!=-1)
            {
                // An existing entry only gains the owner ID and keeps its stored BindVariable, so
                // changed values must go through UpdateBindVarValue.
                this[index].AddID(aID, aIDType);
            }
            else
            {
               aBindVarType.AddID(aID, aIDType);
               this.Add(aBindVarType);
            }
        }

        /// <summary>
        /// Applies every variable to every ID, so 2 variables and 3 IDs make 6 single updates; a
        /// variable with no matching entry is skipped, not added.
        /// </summary>
        public void UpdateBindVarValue(List<BindVariables> aBindVariables, List<string> aIDList, BindVarOwnerIDType aIDType)
        {
            foreach (BindVariables aBindVar in aBindVariables)
            {
                foreach (string aID in aIDList)
                {
                    UpdateBindVarValue(aBindVar, aID, aIDType);
                }
            }

        }

        public void UpdateBindVarValue(List<BindVariables> aBindVariables, string aID, BindVarOwnerIDType aIDType)
        {
            foreach (BindVariables aBindVar in aBindVariables)
            {
                UpdateBindVarValue(aBindVar, aID, aIDType);
            }
        }

        public bool UpdateBindVarValue(BindVariables aBindVariables, string aID, BindVarOwnerIDType aIDType)
        {
            bool boFound = false;
            foreach (BindVariableType aBindVarType in this)
            {
                // An entry must list the owner ID and also hold a variable with the same Id. Only
                // the first such entry is replaced, and false is returned when none matches.
                if (aBindVarType.ContainOwnerID(aID, aIDType))
                {
                    if (aBindVarType.BindVariable.Id == aBindVariables.Id)
                    {
                        // The entry stores the result of Clone() rather than the caller's
                        // instance.
                        aBindVarType.BindVariable = aBindVariables.Clone();
                        boFound = true;
                        break;
                    }
                }
            }

            return boFound;
        }

        public List<BindVariables> CloneBindVarListBySid(List<BindVariables> aBindVariables, int sceId, BindVarOwnerIDType aIDType)
        {
            // The scenario's own variables are fetched first; any supplied variable with the same
            // Id then overwrites that slot. Supplied variables the scenario does not own are not
            // added, and the stored entries are left unchanged.
            List<BindVariables> oBindVarList = GetBindVariablesByID(sceId.ToString(), aIDType);

            foreach (BindVariables aBindVariable in aBindVariables)
            {
                for (int i = 0; i < oBindVarList.Count; i++)
                {
                    if (aBindVariable.Id == oBindVarList[i].Id)
                    {
                        oBindVarList[i] = aBindVariable.Clone();
                    }
                }
            }

            return oBindVarList;
        }

        public void RemoveID(List<string> aIDs, BindVarOwnerIDType aIDType)
        {
            // Walks backwards so RemoveAt does not shift entries that have not been visited yet.
            for (int i = Count - 1; i >= 0; i--)
            {
                this[i].RemoveID(aIDs, aIDType);
                // An entry is dropped only once it has neither scenario nor temp-table owners
                // left.
                if ((this[i].ScenarioIDList.Count == 0) && (this[i].TempTableIDList.Count == 0))
                {
                    RemoveAt(i);
                }
            }

        }

        public void RemoveID(string aID, BindVarOwnerIDType aIDType)
        {
            // Entries are collected here and removed after the loop, because removing from a
            // List<T> inside foreach makes the enumerator throw. Only entries whose RemoveID
            // returned true are checked for being empty.
            List<BindVariableType> oList = new List<BindVariableType>();
            foreach (BindVariableType oItem in this)
            {
                if (oItem.RemoveID(aID, aIDType))
                {
                    oList.Add(oItem);
                }
            }

            foreach (BindVariableType oItem in oList)
            {
                if ((oItem.ScenarioIDList.Count == 0) && (oItem.TempTableIDList.Count == 0))
                {
                    Remove(oItem);
                }
            }

        }

        public List<BindVariables> GetBindVariablesByID(string aID, BindVarOwnerIDType aOwnerIDType)
        {
            List<string> aIDList = new List<string>();
            aIDList.Add(aID);
            return GetBindVariablesByIDList(aIDList, aOwnerIDType);
        }

        public List<BindVariables> GetBindVariablesByIDList(List<string> aScesIds, BindVarOwnerIDType aOwnerIDType)
        {
            List<BindVariables> result = new List<BindVariables>();

            List<string> ownerIds = new List<string>();

            foreach (BindVariableType vInfo in this)
            {
                // ownerIds is reused for each entry; its contents are joined into a string before
                // the next entry clears it.
                ownerIds.Clear();
                foreach (string sceId in aScesIds)
                {
                    if (vInfo.ContainOwnerID(sceId, aOwnerIDType))
                    {
                        ownerIds.Add(sceId);
                    }
                }

                if (ownerIds.Count > 0)
                {
                    bool boFound = false;
                    BindVariables aBindVariable = vInfo.BindVariable.Clone();
                    int index = -1;
                    // The result is deduplicated by Id. index is raised before the compare, so
                    // after break it points at the matching variable.
                    foreach (BindVariables variable in result)
                    {
                        index++;
                        if (aBindVariable.Id == variable.Id)
                        {
                            boFound = true;
                            break;
                        }
                    }

                    if (!boFound)
                    {
                        aBindVariable.Owner = BindVariableType.JoinSpeparateOwnerIDs("|", ownerIds);
                        result.Add(aBindVariable);
                    }
                    else
                    {
                        // Entries sharing an Id are merged, and their owner IDs are appended with
                        // "|". For example, if one entry with Id 5 owns scenarios 1 and 2 and
                        // another owns 3, the result holds a single Id 5 variable whose Owner is
                        // the join of 1 and 2, then "|", then the join of 3.
                        result[index].Owner = result[index].Owner + "|" + BindVariableType.JoinSpeparateOwnerIDs("|", ownerIds);
                    }
                }
            }

            return result;
        }

        #region IO
        public string ToXML()
        {
            StringBuilder oSB = new StringBuilder();

            using (XmlWriter xmlOut = XmlWriter.Create(oSB, TXMLOperator.InterWriteSettings))
            {
                xmlOut.WriteStartDocument();
                // The layout is a Binds root with ScenarioIDs_Detected first, followed by one
                // fragment per entry.
                xmlOut.WriteStartElement("Binds");
                LabXML.WriteAsCDataWithHTMLEncodeInElement(xmlOut, "ScenarioIDs_Detected", ScenarioIDs_Detected);
                foreach (BindVariableType vInfo in this)
                {
                    // WriteRaw inserts each entry's XML text as is, without the writer escaping or
                    // checking it.
                    xmlOut.WriteRaw(vInfo.ToXML());
                }

                xmlOut.WriteEndElement();
                xmlOut.WriteEndDocument();
                xmlOut.Close();
            }
            return oSB.ToString();
        }

        public void FillfromXML(string aXML)
        {
            using (XmlReader Reader = XmlReader.Create(new System.IO.StringReader(aXML)))
            {
                while (Reader.Read())
                {
                    // Every node named Bind is read as a subtree into a new entry. Add is used
                    // rather than AddOrUpdate, so loading onto a non-empty list does no merging by
                    // Id or owner.
                    if (Reader.Name.Equals("Bind")) 
                    {
                        Add(new BindVariableType(TXMLOperator.readNodeTreeString(Reader)));
                    }
                    else if (Reader.Name.Equals("ScenarioIDs_Detected"))
                    {
                        ScenarioIDs_Detected = TXMLOperator.readNodeValue(Reader);
                    }
   
                }
            }
        }
        #endregion

        public BindVariableList Clone()
        {
            BindVariableList oList = new BindVariableList();

            // An empty ScenarioIDs_Detected is not copied and stays null in the copy.
            if (!string.IsNullOrEmpty(ScenarioIDs_Detected))
            {
               oList.ScenarioIDs_Detected = this.ScenarioIDs_Detected;
            }

            foreach (BindVariableType vInfo in this)
            {
                oList.Add(vInfo.Clone());
            }

            return oList;
        }
    }
}
