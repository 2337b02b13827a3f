using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZenmeMex.Common
{
    /// <summary>
    /// A read-mostly rich text label/editor on the Windows Forms RichTextBox. RtfFormat fills the
    /// {0}, {1}... places (or \{0\}, \{1\}...) of an RTF template with text (escaped for RTF); RtfFormatWithLink puts
    /// links there, shown underlined in the link colour, and clicking one raises LinkClicked with
    /// a QLinkClickedEventArgs (link text and id); LoadText shows RTF whose hyperlink fields
    /// become such links. With AutoSize the control takes the size of its
    /// text (height only, or both ways), after AutoResize handlers had their say.
    /// </summary>
    public class DevExpressRichTextEdit : RichTextBox
    {
        #region Private types
        private class TLinkRange
        {
            public int Start;
            public int Length;
            public RichEditLink Link;
        }
        #endregion

        #region Fields
        /// <summary>A place {n}, also written with RTF-escaped braces (\{n\}) as in text made RTF.</summary>
        private static readonly Regex FPlaceholder = new Regex(@"\\?\{(\d+)\\?\}");
        private readonly List<TLinkRange> FLinks = new List<TLinkRange>();
        private RichEditAutoSizeMode FAutoSizeMode = RichEditAutoSizeMode.None;
        private bool FAutoSize;
        private bool FAllowFocus = true;
        private bool FUseDefaultPopupMenuDisplayLink = true;
        private int FRowHeightMargin;
        private float FLinkFontSize;
        private bool FResizing;
        private bool FTransparent;
        private string FLoadedText;
        #endregion

        #region Construct

        public DevExpressRichTextEdit()
        {
            DetectUrls = false;
            BorderStyle = BorderStyle.None;
            ReadOnly = true;
            ContextMenuStrip = CreateDefaultMenu();
        }

        #endregion

        #region Events

        public event EventHandler<AutoResizeEventArgs> AutoResize;

        #endregion

        #region Properties

        public RichEditAutoSizeMode AutoSizeMode
        {
            get { return FAutoSizeMode; }
            set
            {
                FAutoSizeMode = value;
                ResizeToText();
            }
        }

        public override bool AutoSize
        {
            get { return FAutoSize; }
            set
            {
                FAutoSize = value;
                ResizeToText();
            }
        }

        /// <summary>False: the control never takes the focus (a label-like text).</summary>
        public bool AllowFocus
        {
            get { return FAllowFocus; }
            set
            {
                FAllowFocus = value;
                TabStop = value;
            }
        }

        /// <summary>True: the right-click menu offers Copy and Select All.</summary>
        public bool UseDefaultPopupMenuDisplayLink
        {
            get { return FUseDefaultPopupMenuDisplayLink; }
            set
            {
                FUseDefaultPopupMenuDisplayLink = value;
                ContextMenuStrip = value ? CreateDefaultMenu() : null;
            }
        }

        /// <summary>Extra pixels added to the text height when the control sizes itself.</summary>
        public int RowHeightMargin
        {
            get { return FRowHeightMargin; }
            set
            {
                FRowHeightMargin = value;
                ResizeToText();
            }
        }

        /// <summary>Point size of the links' font; 0 keeps the size of the text around them.</summary>
        public float LinkFontSize
        {
            get { return FLinkFontSize; }
            set { FLinkFontSize = value; }
        }

        #endregion

        #region RTF helpers

        /// <summary>
        /// aFormat with each {n} replaced by aArgs[n] as RTF text; places without an argument stay.
        /// </summary>
        public static string RtfFormat(string aFormat, params object[] aArgs)
        {
            if (aFormat == null)
            {
                return string.Empty;
            }
            return FPlaceholder.Replace(aFormat, delegate(Match aMatch)
            {
                int vIndex = int.Parse(aMatch.Groups[1].Value);
                if (aArgs == null || vIndex >= aArgs.Length)
                {
                    return aMatch.Value;
                }
                return EscapeRtfText(aArgs[vIndex] == null ? string.Empty : aArgs[vIndex].ToString());
            });
        }

        /// <summary>aText with every character above 127 written as an RTF \u escape.</summary>
        public static string EscapeUnicodeInRtf(string aText)
        {
            if (aText == null)
            {
                return string.Empty;
            }
            StringBuilder vBuilder = new StringBuilder(aText.Length);
            foreach (char vChar in aText)
            {
                if (vChar <= 127)
                {
                    vBuilder.Append(vChar);
                }
                else
                {
                    vBuilder.Append("\\u").Append(((int)(short)vChar).ToString()).Append('?');
                }
            }
            return vBuilder.ToString();
        }

        private static string EscapeRtfText(string aText)
        {
            string vText = aText.Replace("\\", "\\\\").Replace("{", "\\{").Replace("}", "\\}");
            vText = vText.Replace("\r\n", "\n").Replace("\n", "\\par ");
            return EscapeUnicodeInRtf(vText);
        }

        #endregion

        #region Links

        /// <summary>
        /// Shows aRtf with its {n} places filled from aArgs: a RichEditLink is shown as a link
        /// (its text), anything else as text. aRtf may also be plain text.
        /// </summary>
        public void RtfFormatWithLink(string aRtf, params object[] aArgs)
        {
            List<RichEditLink> vLinks = new List<RichEditLink>();
            List<object> vTexts = new List<object>();
            if (aArgs != null)
            {
                foreach (object vArg in aArgs)
                {
                    RichEditLink vLink = vArg as RichEditLink;
                    if (vLink != null)
                    {
                        vLinks.Add(vLink);
                        vTexts.Add(vLink.Text);
                    }
                    else
                    {
                        vTexts.Add(vArg);
                    }
                }
            }
            Show(RtfFormat(aRtf, vTexts.ToArray()), vLinks);
        }

        /// <summary>
        /// Shows aText (RTF or plain). Links written in it as RTF fields
        /// ({\field{\*\fldinst HYPERLINK "id"}{\fldrslt text}}) are shown as links with that id.
        /// </summary>
        public void LoadText(string aText)
        {
            Show(aText, new List<RichEditLink>());
        }

        /// <summary>True when aText is what LoadText or RtfFormatWithLink showed last.</summary>
        public bool IsSameText(string aText)
        {
            return string.Equals(FLoadedText, aText, StringComparison.Ordinal);
        }

        /// <summary>True: the control takes its parent's background colour.</summary>
        public bool Transparent
        {
            get { return FTransparent; }
            set
            {
                FTransparent = value;
                FollowParentColor();
            }
        }

        private void Show(string aContent, List<RichEditLink> aLinks)
        {
            FLinks.Clear();
            string vContent = aContent ?? string.Empty;
            List<RichEditLink> vLinks = new List<RichEditLink>(aLinks);
            vContent = TakeFieldLinks(vContent, vLinks);
            SetContent(vContent);
            FLoadedText = aContent;

            // mark each link, searching from the end of the previous one
            string vPlain = Text;
            int vFrom = 0;
            foreach (RichEditLink vLink in OrderByPlace(vLinks, vPlain))
            {
                int vStart = vPlain.IndexOf(vLink.Text, vFrom, StringComparison.Ordinal);
                if (vStart < 0)
                {
                    continue;
                }
                FLinks.Add(new TLinkRange() { Start = vStart, Length = vLink.Text.Length, Link = vLink });
                vFrom = vStart + vLink.Text.Length;
                StyleLink(vStart, vLink.Text.Length);
            }
            Select(0, 0);
            ResizeToText();
        }

        /// <summary>The links in the order their texts first appear in aPlain.</summary>
        private static List<RichEditLink> OrderByPlace(List<RichEditLink> aLinks, string aPlain)
        {
            List<RichEditLink> vResult = new List<RichEditLink>();
            foreach (RichEditLink vLink in aLinks)
            {
                if (vLink != null && !string.IsNullOrEmpty(vLink.Text))
                {
                    vResult.Add(vLink);
                }
            }
            // a stable sort: links whose texts are equal keep their given order
            List<RichEditLink> vSorted = new List<RichEditLink>();
            foreach (RichEditLink vLink in vResult)
            {
                int vAt = aPlain.IndexOf(vLink.Text, StringComparison.Ordinal);
                int vPos = vSorted.Count;
                while (vPos > 0 && aPlain.IndexOf(vSorted[vPos - 1].Text, StringComparison.Ordinal) > vAt)
                {
                    vPos--;
                }
                vSorted.Insert(vPos, vLink);
            }
            return vSorted;
        }

        /// <summary>
        /// Replaces each RTF hyperlink field of aRtf by its shown text and adds the link
        /// (text, id) to aLinks, in order.
        /// </summary>
        private static string TakeFieldLinks(string aRtf, List<RichEditLink> aLinks)
        {
            const string C_Field = "{\\field";
            int vStart = aRtf.IndexOf(C_Field, StringComparison.Ordinal);
            if (vStart < 0)
            {
                return aRtf;
            }
            StringBuilder vResult = new StringBuilder();
            int vFrom = 0;
            while (vStart >= 0)
            {
                int vEnd = MatchingBrace(aRtf, vStart);
                if (vEnd < 0)
                {
                    break;
                }
                string vField = aRtf.Substring(vStart, vEnd - vStart + 1);
                Match vId = Regex.Match(vField, "HYPERLINK\\s+\"([^\"]*)\"");
                int vResultAt = vField.IndexOf("\\fldrslt", StringComparison.Ordinal);
                string vShown = vResultAt < 0 ? string.Empty : PlainOf(vField.Substring(vResultAt + 8));
                vResult.Append(aRtf, vFrom, vStart - vFrom);
                vResult.Append(EscapeRtfText(vShown));
                if (vId.Success && vShown.Length > 0)
                {
                    aLinks.Add(new RichEditLink(vShown, vId.Groups[1].Value));
                }
                vFrom = vEnd + 1;
                vStart = aRtf.IndexOf(C_Field, vFrom, StringComparison.Ordinal);
            }
            vResult.Append(aRtf, vFrom, aRtf.Length - vFrom);
            return vResult.ToString();
        }

        private static int MatchingBrace(string aText, int aOpen)
        {
            int vDepth = 0;
            for (int i = aOpen; i < aText.Length; i++)
            {
                if (aText[i] == '\\')
                {
                    i++;
                    continue;
                }
                if (aText[i] == '{')
                {
                    vDepth++;
                }
                else if (aText[i] == '}')
                {
                    vDepth--;
                    if (vDepth == 0)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>The text of an RTF fragment without its braces and control words.</summary>
        private static string PlainOf(string aRtf)
        {
            string vText = Regex.Replace(aRtf, "\\\\u(-?\\d+)\\??", delegate(Match aMatch)
            {
                return ((char)(short)int.Parse(aMatch.Groups[1].Value)).ToString();
            });
            vText = Regex.Replace(vText, "\\\\([{}\\\\])", "$1");
            vText = Regex.Replace(vText, "\\\\[a-zA-Z]+-?\\d* ?", string.Empty);
            vText = vText.Replace("{", string.Empty).Replace("}", string.Empty);
            return vText.Trim();
        }

        /// <summary>Link styles set before the control had a window (or was shown) are given again then.</summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            RestyleLinks();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
            {
                RestyleLinks();
            }
        }

        private void RestyleLinks()
        {
            if (FLinks.Count > 0)
            {
                foreach (TLinkRange vRange in FLinks)
                {
                    // a range the current text no longer holds is left unstyled
                    if (vRange.Start + vRange.Length <= TextLength)
                    {
                        StyleLink(vRange.Start, vRange.Length);
                    }
                }
                Select(0, 0);
            }
        }

        private void FollowParentColor()
        {
            if (FTransparent && Parent != null)
            {
                BackColor = Parent.BackColor;
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            FollowParentColor();
        }

        protected override void OnParentBackColorChanged(EventArgs e)
        {
            base.OnParentBackColorChanged(e);
            FollowParentColor();
        }

        private void SetContent(string aContent)
        {
            string vContent = aContent ?? string.Empty;
            if (vContent.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal))
            {
                try
                {
                    Rtf = vContent;
                    return;
                }
                catch (ArgumentException)
                {
                    // not readable RTF: show it as text
                }
            }
            Text = vContent;
        }

        private void StyleLink(int aStart, int aLength)
        {
            Select(aStart, aLength);
            Font vBase = SelectionFont ?? Font;
            float vSize = FLinkFontSize > 0 ? Math.Min(FLinkFontSize, vBase.Size * 1.5f) : vBase.Size;
            SelectionFont = new Font(vBase.FontFamily, vSize, vBase.Style | FontStyle.Underline);
            SelectionColor = Color.Blue;
        }

        private TLinkRange LinkAt(Point aPoint)
        {
            if (FLinks.Count == 0 || TextLength == 0)
            {
                return null;
            }
            int vIndex = GetCharIndexFromPosition(aPoint);
            Point vCharPos = GetPositionFromCharIndex(vIndex);
            if (aPoint.X < vCharPos.X - 2)
            {
                return null;
            }
            foreach (TLinkRange vRange in FLinks)
            {
                if (vIndex >= vRange.Start && vIndex < vRange.Start + vRange.Length)
                {
                    return vRange;
                }
            }
            return null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = LinkAt(e.Location) != null ? Cursors.Hand : Cursors.Default;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && SelectionLength == 0)
            {
                TLinkRange vRange = LinkAt(e.Location);
                if (vRange != null)
                {
                    OnLinkClicked(new QLinkClickedEventArgs(vRange.Link.Text, vRange.Link.LinkID));
                }
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (!FAllowFocus && Parent != null)
            {
                Parent.SelectNextControl(this, true, true, true, true);
            }
        }

        #endregion

        #region Sizing

        /// <summary>The size the control takes to show aText on one line per paragraph, margins included.</summary>
        public Size GetTextSize(string aText)
        {
            Size vText = TextRenderer.MeasureText(string.IsNullOrEmpty(aText) ? " " : aText, Font);
            int vBorder = BorderStyle == BorderStyle.None ? 0 : SystemInformation.Border3DSize.Width * 2;
            return new Size(vText.Width + Margin.Horizontal + vBorder + 4, vText.Height + FRowHeightMargin + vBorder);
        }

        protected override void OnContentsResized(ContentsResizedEventArgs e)
        {
            base.OnContentsResized(e);
            if (!FAutoSize && FAutoSizeMode == RichEditAutoSizeMode.None)
            {
                return;
            }
            int vBorder = BorderStyle == BorderStyle.None ? 0 : SystemInformation.Border3DSize.Width * 2;
            Size vNew = new Size(Width, e.NewRectangle.Height + FRowHeightMargin + vBorder);
            if (FAutoSizeMode == RichEditAutoSizeMode.GrowAndShrink)
            {
                vNew.Width = e.NewRectangle.Width + vBorder + 4;
            }
            ApplyAutoSize(vNew);
        }

        private void ResizeToText()
        {
            if ((FAutoSize || FAutoSizeMode != RichEditAutoSizeMode.None) && IsHandleCreated)
            {
                Size vText = GetTextSize(Text);
                if (FAutoSizeMode != RichEditAutoSizeMode.GrowAndShrink)
                {
                    // at the control's width the text wraps to as many lines as it takes (Mono's rich text box tells
                    // of no ContentsResized for them)
                    string vMeasured = string.IsNullOrEmpty(Text) ? " " : Text;
                    Size vLine = TextRenderer.MeasureText(vMeasured, Font);
                    vText.Height += TextRenderer.MeasureText(vMeasured, Font, new Size(Math.Max(1, Width - (vText.Width - vLine.Width)), int.MaxValue),
                        TextFormatFlags.WordBreak).Height - vLine.Height;
                }
                ApplyAutoSize(new Size(FAutoSizeMode == RichEditAutoSizeMode.GrowAndShrink ? vText.Width : Width, Math.Max(Height, vText.Height)));
            }
        }

        private void ApplyAutoSize(Size aSize)
        {
            if (FResizing)
            {
                return;
            }
            AutoResizeEventArgs vArgs = new AutoResizeEventArgs(Text, aSize);
            EventHandler<AutoResizeEventArgs> vHandler = AutoResize;
            if (vHandler != null)
            {
                vHandler(this, vArgs);
            }
            Size vSize = vArgs.NewSize;
            if (!MaximumSize.IsEmpty)
            {
                vSize = new Size(MaximumSize.Width > 0 ? Math.Min(vSize.Width, MaximumSize.Width) : vSize.Width, MaximumSize.Height > 0 ? Math.Min(vSize.Height, MaximumSize.Height) : vSize.Height);
            }
            if (vSize != Size && (Dock == DockStyle.None || Dock == DockStyle.Top || Dock == DockStyle.Bottom))
            {
                FResizing = true;
                try
                {
                    Size = vSize;
                }
                finally
                {
                    FResizing = false;
                }
            }
        }

        #endregion

        #region Menu

        private ContextMenuStrip CreateDefaultMenu()
        {
            ContextMenuStrip vMenu = new ContextMenuStrip();
            vMenu.Items.Add("Copy", null, delegate { Copy(); });
            vMenu.Items.Add("Select All", null, delegate { SelectAll(); });
            return vMenu;
        }

        #endregion
    }
}
