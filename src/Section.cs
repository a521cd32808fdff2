namespace Windows11Debloater
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Controls;

    /// <summary>
    /// One tweak section: its markers, the names read from the data file, its radio buttons, the
    /// names a select file picks and its tooltips.
    /// </summary>
    public class Section
    {
        private List<string> toolTipList = new List<string>();

        public Section(string findString, string findString2)
        {
            this.FindString = findString;
            this.FindString2 = findString2;
        }

        /// <summary>Marker of the data, select and tooltip files, e.g. "&lt;#system#&gt;".</summary>
        public string FindString { get; set; }

        /// <summary>Header of the section in a generated .ps1 script, e.g. "# System".</summary>
        public string FindString2 { get; set; }

        public string FirstString { get; set; } = "";

        public string SelectString { get; set; } = "";

        public string ToolTipString { get; set; } = "";

        public List<RadioButton> RadioButtons { get; set; } = new List<RadioButton>();

        /// <summary>The section's names, as listed in the data file.</summary>
        public List<string> StringList
        {
            get { return this.FirstString.Split(',').ToList(); }
        }

        public List<string> SelectList { get; set; } = new List<string>();

        public Dictionary<string, string> ToolTipDict { get; set; } = new Dictionary<string, string>();

        public void MakeSelectList()
        {
            this.SelectList = this.SelectString.Split(',').ToList();
        }

        /// <summary>
        /// Same as MakeSelectList for the text of a .ps1 script, which keeps its spaces.
        /// </summary>
        public void MakeSelectList2()
        {
            this.SelectList = this.SelectString.Split(',').Select(s => s.Trim()).ToList();
        }

        public void MakeToolTipList()
        {
            this.toolTipList = this.ToolTipString.Replace("\t", "").Replace("\"", "").Split(';').ToList();
        }

        /// <summary>
        /// Pairs the tooltip list up as name and description, by the rule of MakeUIDict: trimmed,
        /// and for a repeated name the first description is kept.
        /// </summary>
        public void ListToDict()
        {
            this.ToolTipDict = new Dictionary<string, string>();
            for (int i = 0; i < this.toolTipList.Count - 1; i += 2)
            {
                if (!this.ToolTipDict.ContainsKey(this.toolTipList[i].Trim()))
                {
                    this.ToolTipDict.Add(this.toolTipList[i].Trim(), this.toolTipList[i + 1].Trim());
                }
            }
        }
    }
}
