// Stand-in for the Actipro UIStudio Dock DockManager: the component that knows the tool windows of one host
// control. Tool windows register themselves by setting their DockManager; the containers show them where the
// designer code docks them. The tool window layout (which windows are open and which one each container shows)
// saves to and loads from a small XML text:
//   <ToolWindowLayout><ToolWindow Key="tlwSQLText" Open="true" Active="true" /> ...</ToolWindowLayout>
// Loading an empty text, another root or unknown keys changes nothing for the windows it does not name.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using ActiproSoftware.ComponentModel;

namespace ActiproSoftware.UIStudio.Dock
{
    public class DockManager : Component, ISupportInitialize
    {
        #region Fields
        private const string C_ROOT = "ToolWindowLayout";
        private const string C_WINDOW = "ToolWindow";
        private readonly List<ToolWindow> FToolWindows = new List<ToolWindow>();
        #endregion

        #region Constructors
        public DockManager()
        {
            ToolWindowsCanClose = true;
            ToolWindowsCanFloat = true;
        }

        public DockManager(IContainer aContainer) : this()
        {
            if (aContainer != null)
            {
                aContainer.Add(this);
            }
        }
        #endregion

        #region Events
        /// <summary>Raised when an auto-hidden tool window slides away (the stand-in has no auto-hide).</summary>
        public event TabbedMdiWindowEventHandler AutoHideToolWindowHiding;

        /// <summary>Raised after a tool window was dragged to a new place (the stand-in has no dragging).</summary>
        public event EventHandler ToolWindowDragged;
        #endregion

        #region Properties
        public DocumentMdiStyle DocumentMdiStyle { get; set; }

        /// <summary>The control whose client area the docked containers fill.</summary>
        public Control HostContainerControl { get; set; }

        public bool ToolWindowsCanClose { get; set; }

        public bool ToolWindowsCanFloat { get; set; }

        /// <summary>Every tool window that names this manager, in the order they registered.</summary>
        public ReadOnlyCollection<ToolWindow> ToolWindows
        {
            get { return FToolWindows.AsReadOnly(); }
        }

        /// <summary>The tool window that holds the keyboard focus, or null.</summary>
        public ToolWindow FocusedToolWindow
        {
            get
            {
                foreach (ToolWindow lWindow in FToolWindows)
                {
                    if (lWindow.ContainsFocus)
                    {
                        return lWindow;
                    }
                }
                return null;
            }
        }
        #endregion

        #region Methods
        internal void RegisterWindow(TabbedMdiWindow aWindow)
        {
            ToolWindow lToolWindow = aWindow as ToolWindow;
            if (lToolWindow != null && !FToolWindows.Contains(lToolWindow))
            {
                FToolWindows.Add(lToolWindow);
            }
        }

        internal void UnregisterWindow(TabbedMdiWindow aWindow)
        {
            ToolWindow lToolWindow = aWindow as ToolWindow;
            if (lToolWindow != null)
            {
                FToolWindows.Remove(lToolWindow);
            }
        }

        /// <summary>
        /// Closes the open tool windows. With aOnlyClosable true a window whose CanClose is False (or, when
        /// CanClose is Default, every window if ToolWindowsCanClose is false) stays open.
        /// </summary>
        public void CloseAllActiveToolWindows(bool aOnlyClosable)
        {
            foreach (ToolWindow lWindow in FToolWindows.ToArray())
            {
                if (!lWindow.IsOpen)
                {
                    continue;
                }
                bool lCanClose = lWindow.CanClose == DefaultableBoolean.Default ? ToolWindowsCanClose
                    : lWindow.CanClose == DefaultableBoolean.True;
                if (!aOnlyClosable || lCanClose)
                {
                    lWindow.CloseWindow();
                }
            }
        }

        /// <summary>Writes which tool windows are open and which are shown, as XML text.</summary>
        public string SaveToolWindowLayoutToString()
        {
            XmlDocument lDoc = new XmlDocument();
            XmlElement lRoot = lDoc.CreateElement(C_ROOT);
            lDoc.AppendChild(lRoot);
            foreach (ToolWindow lWindow in FToolWindows)
            {
                XmlElement lItem = lDoc.CreateElement(C_WINDOW);
                lItem.SetAttribute("Key", KeyOf(lWindow));
                lItem.SetAttribute("Open", lWindow.IsOpen ? "true" : "false");
                lItem.SetAttribute("Active", lWindow.Active ? "true" : "false");
                lRoot.AppendChild(lItem);
            }
            return lDoc.OuterXml;
        }

        /// <summary>
        /// Reads a layout written by SaveToolWindowLayoutToString: opens or closes each window it names and shows
        /// the ones marked active. An empty text, another root element or unknown keys are accepted and ignored.
        /// </summary>
        public void LoadToolWindowLayoutFromString(string aLayout)
        {
            if (string.IsNullOrEmpty(aLayout) || aLayout.Trim().Length == 0)
            {
                return;
            }
            XmlDocument lDoc = new XmlDocument();
            try
            {
                lDoc.LoadXml(aLayout);
            }
            catch (XmlException)
            {
                return;
            }
            if (lDoc.DocumentElement == null || lDoc.DocumentElement.Name != C_ROOT)
            {
                return;
            }
            List<ToolWindow> lActive = new List<ToolWindow>();
            foreach (XmlNode lNode in lDoc.DocumentElement.ChildNodes)
            {
                XmlElement lItem = lNode as XmlElement;
                if (lItem == null || lItem.Name != C_WINDOW)
                {
                    continue;
                }
                ToolWindow lWindow = FToolWindows.Find(w => KeyOf(w) == lItem.GetAttribute("Key"));
                if (lWindow == null)
                {
                    continue;
                }
                if (lItem.GetAttribute("Open") == "false")
                {
                    lWindow.CloseWindow();
                }
                else
                {
                    lWindow.IsOpen = true;
                    if (lItem.GetAttribute("Active") == "true")
                    {
                        lActive.Add(lWindow);
                    }
                }
            }
            foreach (ToolWindow lWindow in FToolWindows)
            {
                if (lWindow.ToolWindowContainer != null)
                {
                    lWindow.ToolWindowContainer.RefreshWindows();
                }
            }
            foreach (ToolWindow lWindow in lActive)
            {
                if (lWindow.ToolWindowContainer != null)
                {
                    lWindow.ToolWindowContainer.SelectWindow(lWindow);
                }
            }
        }

        private static string KeyOf(ToolWindow aWindow)
        {
            return string.IsNullOrEmpty(aWindow.Key) ? aWindow.Name : aWindow.Key;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
        #endregion
    }
}
