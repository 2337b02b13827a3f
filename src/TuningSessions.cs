/*
 * Holds tuning sessions in a list keyed by SessionID and exposes them through the IGroups
 * interface. UpdateOrAddSession, UpdateOrAddSessionWithDetail and UpdateSessionHeaderInfo find the
 * stored entry with the same ID. If there is none, they append an empty one carrying only that ID,
 * then copy the incoming data into it, so stored instances are updated in place. XML enters
 * through FillDatafromXML, which builds a session per Group element, or one for a whole Section
 * document, and merges it by ID. ToXML writes each session's own XML inside a Groups element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using System.IO;
using ZenmeMex.SQLSvr.Common;
using ZenmeMex.Common;

namespace ZenmeMex.SQLSvr.SQLLab
{
    public class TuningSessions : ZenmeMex.SQLSvr.Common.IGroups
    {
        /// <summary>
        /// Every constructor starts this as an empty list; the Sessions setter replaces the whole
        /// list, and all lookups then use the new one.
        /// </summary>
        private List<TuningSession> FSessions;

        public List<TuningSession> Sessions
        {
            get { return FSessions; }
            set { FSessions = value; }
        }
                
        /// <summary>
        /// Linear scan comparing IDs by string content; returns the first match, or null when no
        /// session has that ID.
        /// </summary>
        public TuningSession GetSession(string aID)
        {
            foreach (TuningSession lSession in FSessions)
            {
                if (lSession.SessionID == aID)
                {
                    return lSession;
                }
            }
            return null;
        }

        public TuningSession GetSession(TuningSession ts)
        {
            if (ts == null)
                return null;
            return GetSession(ts.SessionID);
        }

        /// <summary>
        /// 返回只包含指定scenario副本的session
        /// </summary>
        /// <param name="ts"></param>
        /// <returns></returns>
        public TuningSession GetCloneSessionWithSpecifiedScenarioOnly(TuningSession ts)
        {
            // Precondition: a session with ts.SessionID must already be stored, since the lookup
            // result is used on the next line without a null check.
            TuningSession lSession = GetSession(ts.SessionID);
            // ts.ScenarioList picks which scenarios to keep, but they are taken from the stored
            // session rather than from ts.
            List<Scenario> lscenarios = lSession.GetScenarios(ts.ScenarioList);
            return lSession.CloneWithoutScenarioButAddCloneInstead(lscenarios);
        }

        public bool AddGroup(IGroup aNewGroup)
        {
            // Other group types are refused with false; a session whose ID is already stored
            // updates that entry instead of adding a second one, and still returns true.
            if (aNewGroup is TuningSession)
            {
                UpdateOrAddSession((TuningSession)aNewGroup);
                return true;
            }
            return false;
        }

        public bool RemoveGroup(IGroup aGroup)
        {
            // The as cast gives null for a non-session group, so Remove then finds nothing to
            // remove unless a null entry is stored.
            return FSessions.Remove(aGroup as TuningSession);
        }

        public IGroup GetGroup(int Index)
        {
            // Indexes outside 0..Count-1 return null instead of throwing.
            if (Index >= 0 && Index < Count)
            {
                return FSessions[Index];
            }
            return null;
        }

        public IGroup GetNewGroup()
        {
            return new TuningSession();
        }

        public IGroup GetaCloneGroupWithoutJobs(int Index)
        {
            if (Index >= 0 && Index < Count)
            {
                return FSessions[Index].CloneWithoutJobs();
            }
            return null;
        }

        public int Count
        {
            get { return FSessions.Count; }
        }

        //替换掉本对象所有相同ID的session实例的内容
        public void UpdateTuningSessions(TuningSessions aSessions)
        {
            // Merging the collection into itself is skipped; every ID would match and each session
            // would only be updated from itself.
            if (object.ReferenceEquals(this, aSessions))
                return;
            foreach (TuningSession lsession in aSessions.Sessions)
            {
                UpdateOrAddSession(lsession);
            }
        }

        /// <summary>
        /// 替换或增加本对象的session实例,并更新其scenario详细信息
        /// </summary>
        /// <param name="aSession"></param>
        public void UpdateOrAddSessionWithDetail(TuningSession aSession)
        {
            // Same find-or-create steps as UpdateOrAddSession; only the copy call differs, here
            // also bringing over scenario details.
            TuningSession lExistSession = GetSession(aSession.SessionID);
            if (lExistSession == null)
            {
                TuningSession lNewSession = new TuningSession();
                lNewSession.SessionID = aSession.SessionID;
                FSessions.Add(lNewSession);
                lExistSession = lNewSession;

            }
            lExistSession.UpdateTunSessionWithScenarioDetail(aSession);
        }

        /// <summary>
        /// Copies only header data into the stored session and returns that stored instance, not
        /// aSession.
        /// </summary>
        public TuningSession UpdateSessionHeaderInfo(TuningSession aSession)
        {
            TuningSession lExistSession = GetSession(aSession.SessionID);
            if (lExistSession == null)
            {
                TuningSession lNewSession = new TuningSession();
                lNewSession.SessionID = aSession.SessionID;
                FSessions.Add(lNewSession);
                lExistSession = lNewSession;
            }
            lExistSession.UpdateTunSessionHeader(aSession);

            return lExistSession;
        }

        //替换或增加本对象的session实例
        public TuningSession UpdateOrAddSession(TuningSession aSession)
        {
            // A new placeholder holds just the ID and is appended at the end of the list before
            // UpdateTunSession fills it.
            TuningSession lExistSession = GetSession(aSession.SessionID);
            if (lExistSession == null)
            {
                TuningSession lNewSession = new TuningSession();
                lNewSession.SessionID = aSession.SessionID;
                FSessions.Add(lNewSession);
                lExistSession = lNewSession;
            }
            lExistSession.UpdateTunSession(aSession);

            return lExistSession;
        }

        public bool RemoveSession(TuningSession aSession)
        {
            return FSessions.Remove(aSession);
        }

        public bool RemoveSession(string aSessionID)
        {
            // For an unknown ID, GetSession gives null and Remove returns false.
            return FSessions.Remove(GetSession(aSessionID));
        }

        public void DeleteScenarioInSession(TuningSession aSession)
        {
            // Removes from the stored session the scenarios that aSession describes; an unknown ID
            // is ignored.
            TuningSession lExistSession = GetSession(aSession.SessionID);
            if (lExistSession != null)
            {
                lExistSession.RemoveScenario(aSession);
            }
        }

        /// <summary>
        /// SetStatus, SetFirstRecordTested and SetAllRecordsTested do nothing for null input or an
        /// unknown ID; otherwise they pass ts to the stored session with that ID.
        /// </summary>
        public void SetStatus(TuningSession ts)
        {
            if (ts == null)
                return;

            TuningSession lExistSession = GetSession(ts.SessionID);
            if (lExistSession != null)
            {
                lExistSession.SetStatus(ts);
            }
        }

        public void SetFirstRecordTested(TuningSession ts)
        {
            if (ts == null)
                return;
            TuningSession lExistSession = GetSession(ts.SessionID);
            if (lExistSession != null)
            {
                lExistSession.SetFirstRecordTested(ts);
            }
        }


        public  void SetAllRecordsTested(TuningSession ts)
        {
            if (ts == null)
                return;
            
            TuningSession lExistSession = GetSession(ts.SessionID);
            if (lExistSession != null)
            {
                lExistSession.SetAllRecordsTested(ts);
            }
        }
        #region Constructor
        public TuningSessions()
        {
            FSessions = new List<TuningSession>();
        }

        public TuningSessions(TuningSession aTS)
            : this()
        {
            // Stores aTS itself, appended without the ID merge the update methods use.
            FSessions.Add(aTS);
        }

        public TuningSessions(string aXML)
            : this()
        {
            FillDatafromXML(aXML);
        }

        public TuningSessions(List<string> aXMLList)
            : this()
        {
            FillDatafromXML(aXMLList);
        }
        #endregion

        /// <summary>
        /// 将组合作为XML字符串输出
        /// </summary>
        /// <param name="aCommand"></param>
        /// <returns></returns>
        public string ToXML(TSQLLabUIActions aCommand)
        {
            StringBuilder lResult = new StringBuilder();
            using (XmlWriter lw = System.Xml.XmlWriter.Create(lResult, TXMLOperator.InterWriteSettings))
            {
                lw.WriteStartDocument();
                #region list of sessions
                // For LabGetListOfLab no Groups element is written, so the result holds only the
                // XML declaration.
                if (aCommand != TSQLLabUIActions.LabGetListOfLab)
                {
                    lw.WriteStartElement("Groups");
                    foreach (TuningSession ts in FSessions)
                    {
                        // WriteRaw inserts each session's text as is, so it must already be
                        // well-formed element markup.
                        lw.WriteRaw(ts.toXML(aCommand));
                    }
                    lw.WriteEndElement();
                }
                #endregion
                lw.WriteEndDocument();
                lw.Close();
            }
            return lResult.ToString();
        }

        /// <summary>
        /// 将XML转换成组合集
        /// </summary>
        /// <param name="aXMLList"></param>
        public void FillDatafromXML(List<string> aXMLList)
        {
            // Strings are parsed one by one and merged, so a later string with an ID already seen
            // updates that session.
            foreach (string s in aXMLList)
            {
                FillDatafromXML(s);
            }
        }

        public void FillDatafromXML(string aXML)
        {
            using (StringReader lSR = new StringReader(aXML))
            {
                using (XmlReader lr = System.Xml.XmlReader.Create(lSR))
                {
                    // MoveToContent skips the declaration and whitespace to the next content node;
                    // Read then advances through the document until it ends.
                    do
                    {
                        lr.MoveToContent();
                        // A Section element means the whole string describes one session, so the
                        // full text is parsed once and the method returns at once.
                        if (lr.NodeType == XmlNodeType.Element && lr.Name == "Section")
                        {
                            TuningSession lsession = new TuningSession(aXML);
                            UpdateOrAddSessionWithDetail(lsession);
                            return;
                        }
                        else if (lr.NodeType == XmlNodeType.Element && lr.Name == "Group")
                        {
                            // The reader is passed while positioned on the Group element; each
                            // resulting session is merged by its ID.
                            TuningSession lsession = new TuningSession(TXMLOperator.readNodeTreeString(lr));
                            UpdateOrAddSessionWithDetail(lsession);
                        }
                    } while (lr.Read());
                }
            }
        }

        public bool HasSession(string aSessionID)
        {
            return (this.GetSession(aSessionID) != null);
        }

        public void ManageAvailableIndex(TuningSession aTun)
        {
            if (HasSession(aTun.SessionID))
            {
                // HasSession and GetSession each scan the list, so the ID is looked up twice.
                GetSession(aTun.SessionID).ManageAvailableIndex(aTun.AvailableIndex);
            }
        }

        public override string ToString()
        {
            string lText = "Session count={0}";
            // Gives -1 when the list is null, for example after the Sessions setter was given
            // null, instead of throwing.
            return string.Format(lText, (FSessions) == null ? -1 : Sessions.Count);
        }
    }
}
