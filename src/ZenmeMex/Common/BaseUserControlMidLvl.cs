using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZenmeMex.Common
{
    /// <summary>
    /// The base of the mid-level UIs (lab main, session tab, ...): controls that a module's
    /// BaseUserControl hosts and reaches by id. A mid UI gets its base through BaseUserControlObj,
    /// registers itself with AddUserControlToBase, receives the commands addressed to its id in
    /// ExecuteInUI, and talks to the controller through ExecuteInController (synchronous) and
    /// ExecuteInController_Dispatcher (queued; the command is sent with this UI's id, so the
    /// replies come back here). UIStore keeps per-session UI state of the child controls.
    /// </summary>
    public class BaseUserControlMidLvl : XtraUserControl
    {
        #region Fields
        private BaseUserControl FBaseUserControlObj;
        private object FUserControlID;
        private readonly TUIStore FUIStore = new TUIStore();
        private SizeF FAutoScaleFactor = new SizeF(1f, 1f);
        #endregion

        #region Properties

        public BaseUserControl BaseUserControlObj
        {
            get { return FBaseUserControlObj; }
            set { FBaseUserControlObj = value; }
        }

        /// <summary>
        /// Synchronous request to the controller through the base; answers null while no base or
        /// controller is bound.
        /// </summary>
        public Func<object, object, object> ExecuteInController
        {
            get { return CallController; }
        }

        /// <summary>
        /// Queued request to the controller through the base. A bare command is sent as a
        /// TCommandWithCallerID carrying the id this UI registered under, so the controller's
        /// replies are addressed back to it.
        /// </summary>
        public Func<object, object, object> ExecuteInController_Dispatcher
        {
            get { return CallController_Dispatcher; }
        }

        /// <summary>The scale Windows Forms applied to this control so far (1.0, 1.0 when none).</summary>
        public SizeF QAutoScaleFactor
        {
            get { return FAutoScaleFactor; }
        }

        protected TUIStore UIStore
        {
            get { return FUIStore; }
        }

        #endregion

        #region Methods

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            if (factor.Width > 0 && factor.Height > 0)
            {
                FAutoScaleFactor = new SizeF(FAutoScaleFactor.Width * factor.Width, FAutoScaleFactor.Height * factor.Height);
            }
        }

        /// <summary>
        /// Registers aControl with the base under aID (BaseUserControlObj must be set first). When
        /// a UI registers itself, the id is also the one its queued requests carry.
        /// </summary>
        public void AddUserControlToBase(object aID, BaseUserControlMidLvl aControl)
        {
            if (aControl == this)
            {
                FUserControlID = aID;
            }
            if (FBaseUserControlObj == null)
            {
                throw new InvalidOperationException("BaseUserControlObj must be set before " + aID + " is registered.");
            }
            FBaseUserControlObj.AddUserControlToBase(aID, aControl);
        }

        /// <summary>
        /// Receives the commands addressed to this UI's id. The base knows none and answers null.
        /// </summary>
        public virtual object ExecuteInUI(object aCommand, object aData)
        {
            return null;
        }

        /// <summary>
        /// The UI store key of a child's member: the parts joined with dots, e.g.
        /// "sessionID.ControlName.Member".
        /// </summary>
        protected string ComposeUIKey(object[] aParts)
        {
            List<string> vParts = new List<string>();
            if (aParts != null)
            {
                foreach (object vPart in aParts)
                {
                    vParts.Add(vPart == null ? string.Empty : vPart.ToString());
                }
            }
            return string.Join(".", vParts.ToArray());
        }

        private object CallController(object aCommand, object aMessage)
        {
            BaseUserControl vBase = FBaseUserControlObj;
            if (vBase == null || vBase.ExecuteInController == null)
            {
                return null;
            }
            return vBase.ExecuteInController(aCommand, aMessage);
        }

        private object CallController_Dispatcher(object aCommand, object aMessage)
        {
            BaseUserControl vBase = FBaseUserControlObj;
            if (vBase == null || vBase.ExecuteInController_Dispatcher == null)
            {
                return null;
            }
            object vCommand = aCommand is TCommandWithCallerID ? aCommand : new TCommandWithCallerID(aCommand, FUserControlID);
            return vBase.ExecuteInController_Dispatcher(vCommand, aMessage);
        }

        #endregion

        #region TUIStore

        /// <summary>
        /// Per-key store of UI state: each key keeps one member name and its value. Merge with a
        /// control reads the member (a property or field of that name) from the control; GetValue
        /// with a control writes the kept value back into that member.
        /// </summary>
        protected class TUIStore
        {
            private class TEntry
            {
                public string Member;
                public object Value;
            }

            private readonly Dictionary<string, TEntry> FEntries = new Dictionary<string, TEntry>();
            private readonly object FLock = new object();

            /// <summary>The value kept under aKey, or null.</summary>
            public object GetValue(string aKey)
            {
                lock (FLock)
                {
                    TEntry vEntry;
                    return FEntries.TryGetValue(aKey, out vEntry) ? vEntry.Value : null;
                }
            }

            /// <summary>
            /// Writes the value kept under aKey into aControl's member; false when nothing is kept
            /// or the member cannot take it.
            /// </summary>
            public bool GetValue(string aKey, Control aControl)
            {
                TEntry vEntry;
                lock (FLock)
                {
                    if (!FEntries.TryGetValue(aKey, out vEntry))
                    {
                        return false;
                    }
                }
                if (aControl == null || string.IsNullOrEmpty(vEntry.Member))
                {
                    return false;
                }
                try
                {
                    PropertyInfo vProperty = aControl.GetType().GetProperty(vEntry.Member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    if (vProperty != null && vProperty.CanWrite)
                    {
                        vProperty.SetValue(aControl, vEntry.Value, null);
                        return true;
                    }
                    FieldInfo vField = aControl.GetType().GetField(vEntry.Member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    if (vField != null)
                    {
                        vField.SetValue(aControl, vEntry.Value);
                        return true;
                    }
                }
                catch (ArgumentException)
                {
                }
                catch (TargetInvocationException)
                {
                }
                return false;
            }

            /// <summary>Keeps the current value of aControl's member aMember under aKey.</summary>
            public MergeReturn Merge(string aKey, Control aControl, string aMember)
            {
                if (aControl == null || string.IsNullOrEmpty(aMember))
                {
                    return MergeReturn.Failed;
                }
                object vValue;
                PropertyInfo vProperty = aControl.GetType().GetProperty(aMember, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (vProperty != null && vProperty.CanRead)
                {
                    vValue = vProperty.GetValue(aControl, null);
                }
                else
                {
                    FieldInfo vField = aControl.GetType().GetField(aMember, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    if (vField == null)
                    {
                        return MergeReturn.Failed;
                    }
                    vValue = vField.GetValue(aControl);
                }
                return Merge(aKey, aMember, vValue);
            }

            /// <summary>Keeps aValue as member aMember under aKey.</summary>
            public MergeReturn Merge(string aKey, string aMember, object aValue)
            {
                lock (FLock)
                {
                    bool vExisted = FEntries.ContainsKey(aKey);
                    FEntries[aKey] = new TEntry() { Member = aMember, Value = aValue };
                    return vExisted ? MergeReturn.Replaced : MergeReturn.Added;
                }
            }

            public bool Exist(string aKey)
            {
                lock (FLock)
                {
                    return FEntries.ContainsKey(aKey);
                }
            }

            public bool Remove(string aKey)
            {
                lock (FLock)
                {
                    return FEntries.Remove(aKey);
                }
            }
        }

        #endregion
    }
}
