// Stand-in for the Actipro SyntaxEditor Document: the text of one SyntaxEditor, read and written through the
// editor's text box.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ActiproSoftware.SyntaxEditor
{
    public class Document
    {
        #region Fields
        private readonly SyntaxEditor FOwner;
        private readonly SpanIndicatorLayerCollection FSpanIndicatorLayers;
        #endregion

        #region Constructor
        internal Document(SyntaxEditor aOwner)
        {
            FOwner = aOwner;
            FSpanIndicatorLayers = new SpanIndicatorLayerCollection(aOwner);
        }
        #endregion

        #region Properties
        public string Text
        {
            get { return FOwner.Text; }
            set { FOwner.Text = value ?? string.Empty; }
        }

        /// <summary>The lines of the text (Count is the number of lines).</summary>
        public IList<string> Lines
        {
            get { return FOwner.Lines; }
        }

        /// <summary>False makes the editor a single-line box.</summary>
        public bool Multiline
        {
            get { return FOwner.Multiline; }
            set { FOwner.Multiline = value; }
        }

        /// <summary>The highlight layers drawn over the text.</summary>
        public SpanIndicatorLayerCollection SpanIndicatorLayers
        {
            get { return FSpanIndicatorLayers; }
        }
        #endregion

        #region Methods
        /// <summary>The part of the text from aOffset, aLength characters long (cut at the end of the text).</summary>
        public string GetSubstring(int aOffset, int aLength)
        {
            string lText = Text;
            int lStart = Math.Max(0, Math.Min(aOffset, lText.Length));
            int lLength = Math.Max(0, Math.Min(aLength, lText.Length - lStart));
            return lText.Substring(lStart, lLength);
        }

        /// <summary>Writes the text to a file with the given encoding and line ends.</summary>
        public void SaveFile(string aPath, Encoding aEncoding, LineTerminator aLineTerminator)
        {
            string lText = Text.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", Environment.NewLine);
            File.WriteAllText(aPath, lText, aEncoding ?? Encoding.UTF8);
        }
        #endregion
    }
}
