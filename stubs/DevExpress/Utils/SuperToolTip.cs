// Stand-in for the DevExpress SuperToolTip: a tooltip made of title and content lines.
using System;
using System.Collections.Generic;

namespace DevExpress.Utils
{
    [Serializable]
    public class SuperToolTip
    {
        private readonly List<BaseToolTipItem> FItems = new List<BaseToolTipItem>();

        public List<BaseToolTipItem> Items { get { return FItems; } }

        public bool IsEmpty { get { return FItems.Count == 0; } }

        /// <summary>The lines joined, as a plain tooltip shows them.</summary>
        internal string ToText()
        {
            List<string> vLines = new List<string>();
            foreach (BaseToolTipItem vItem in FItems)
            {
                if (!string.IsNullOrEmpty(vItem.Text))
                {
                    vLines.Add(vItem.Text);
                }
            }
            return string.Join(Environment.NewLine, vLines.ToArray());
        }
    }
}
