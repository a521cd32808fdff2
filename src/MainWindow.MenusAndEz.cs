using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Windows11Debloater
{
    /// <summary>
    /// MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        ///  Opposite menu functionality. Make opposite radiobutton selection.
        /// </summary>
        public void OppositeMenu_Click(object sender, RoutedEventArgs e)
        {
            // call the method
            lblStatusColour();
            // Each section is inverted on its own. Only buttons named in the rbN1/rbN2 pattern
            // change, so None and any other buttons keep their state.
            SelectOppositeRb(browsersthirdSec.RadioButtons);
            SelectOppositeRb(communicationsthirdSec.RadioButtons);
            SelectOppositeRb(developmentthirdSec.RadioButtons);
            SelectOppositeRb(documentthirdSec.RadioButtons);
            SelectOppositeRb(gamesthirdSec.RadioButtons);
            SelectOppositeRb(microsofttoolsthirdSec.RadioButtons);
            SelectOppositeRb(multimediatoolsthirdSec.RadioButtons);
            SelectOppositeRb(protoolsthirdSec.RadioButtons);
            SelectOppositeRb(utilitiesthirdSec.RadioButtons);

            SelectOppositeRb(windowsAppsSec.RadioButtons);
            SelectOppositeRb(privacytelemetrySec.RadioButtons);
            SelectOppositeRb(uipersonSec.RadioButtons);
            SelectOppositeRb(onedriveSec.RadioButtons);

            SelectOppositeRb(systemSec.RadioButtons);
            SelectOppositeRb(startmenuSec.RadioButtons);
            SelectOppositeRb(uwpappsSec.RadioButtons);
            SelectOppositeRb(gamingSec.RadioButtons);
            SelectOppositeRb(defendersecuritySec.RadioButtons);
            SelectOppositeRb(contextmenuSec.RadioButtons);


            // update status
            lblStatus.Text = soppositemessage;
        }

        /// <summary>
        ///  Opposite method. Opposite of radiobuttons, except None Radiobutton.
        /// </summary>
        public void SelectOppositeRb(List<RadioButton> rbList)
        {
            // temporary data list for name storing
            List<string> dataList = new List<string>();

            // letter holder
            string userInputcontent = "";

            // get all user Checked data
            foreach (RadioButton rb in rbList)
            {
                // k only runs up to the number of buttons in the section, so a pair is found only
                // when N is below that count. A section of 5 buttons, for instance, can match rb01
                // through rb42 and nothing higher.
                for (int k = 0; k < rbList.Count(); k++)
                {
                    // A checked rbN1 queues rbN2, and a checked rbN2 queues rbN1. A pair with
                    // neither button checked is left alone. The checked button is never unchecked
                    // here, so the swap relies on the pair sharing one radio group, where checking
                    // one button clears the other.
                    if (rb.IsChecked == true && rb.Name == ("rb" + k.ToString() + "1"))
                    {
                        userInputcontent = ("rb" + k.ToString() + "2");
                        dataList.Add(userInputcontent);
                    }
                    if (rb.IsChecked == true && rb.Name == ("rb" + k.ToString() + "2"))
                    {
                        userInputcontent = ("rb" + k.ToString() + "1");
                        dataList.Add(userInputcontent);
                    }
                }
            }

            // clear and write all radiobuttons checked state
            foreach (RadioButton rb in rbList)
            {
                // Partners are checked only after the whole scan. If rbN2 were checked during the
                // scan, it would already be checked when the loop reached it, which would queue
                // rbN1 again and undo the swap.
                foreach (string content in dataList)
                {
                    if (rb.Name == content)
                    {
                        rb.IsChecked = true;

                    }
                }
            }
        }

        /// <summary>
        ///  About menu functionality on MainWindow.
        /// </summary>
        public void AboutMenu_Click(object sender, RoutedEventArgs e)
        {

            // call About menu to open
            About aboutMenu = new About();
            aboutMenu.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // ShowDialog is modal and does not return until the About window closes. CenterScreen
            // has to be set before that call to take effect.
            aboutMenu.ShowDialog();
        }

        /// <summary>
        ///  Clear menu functionality. Clear all radiobuttons.
        /// </summary>
        public void ClearMenu_Click(object sender, RoutedEventArgs e)
        {
            // call the method
            lblStatusColour();
            ClearRadiobuttons(browsersthirdSec.RadioButtons);
            ClearRadiobuttons(communicationsthirdSec.RadioButtons);
            ClearRadiobuttons(developmentthirdSec.RadioButtons);
            ClearRadiobuttons(documentthirdSec.RadioButtons);
            ClearRadiobuttons(gamesthirdSec.RadioButtons);
            ClearRadiobuttons(microsofttoolsthirdSec.RadioButtons);
            ClearRadiobuttons(multimediatoolsthirdSec.RadioButtons);
            ClearRadiobuttons(protoolsthirdSec.RadioButtons);
            ClearRadiobuttons(utilitiesthirdSec.RadioButtons);

            ClearRadiobuttons(windowsAppsSec.RadioButtons);
            ClearRadiobuttons(privacytelemetrySec.RadioButtons);
            ClearRadiobuttons(uipersonSec.RadioButtons);
            ClearRadiobuttons(onedriveSec.RadioButtons);

            ClearRadiobuttons(systemSec.RadioButtons);
            ClearRadiobuttons(startmenuSec.RadioButtons);
            ClearRadiobuttons(uwpappsSec.RadioButtons);
            ClearRadiobuttons(gamingSec.RadioButtons);
            ClearRadiobuttons(defendersecuritySec.RadioButtons);
            ClearRadiobuttons(contextmenuSec.RadioButtons);
            ClearRadiobuttons(otherSec.RadioButtons);
            // update status
            lblStatus.Text = sclearmessage;
        }

        /// <summary>
        ///  Clear method. Clear all radiobuttons.
        /// </summary>
        public void ClearRadiobuttons(List<RadioButton> rbList)
        {

            // clear all data on radiobutton list
            foreach (RadioButton rb in rbList)
            {
                // Every button is set to false, None included, so a section ends up with no choice
                // at all rather than with None selected.
                rb.IsChecked = false;
            }
        }

        /// <summary>
        ///  Debloat preset menu functionality. Clear all radiobuttons and select debloat preset.
        /// </summary>
        public void DebloatPresetMenu_Click(object sender, RoutedEventArgs e)
        {
            // call the method
            lblStatusColour();

            // first clear the clearallmenuitem
            clearallmenuitem.RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent));

            // The clear raised above runs synchronously, so every button is already unchecked at
            // this point. CheckRadiobuttons only ever sets buttons to checked, so without that
            // clear, earlier picks would stay on beside the preset. Select lists are built after
            // the file is opened and before CheckDefaultRbList reads each SelectList.
            OpenSelectFile(debloatPresetFileName);

            // make select list
            browsersthirdSec.MakeSelectList();
            communicationsthirdSec.MakeSelectList();
            developmentthirdSec.MakeSelectList();
            documentthirdSec.MakeSelectList();
            gamesthirdSec.MakeSelectList();
            microsofttoolsthirdSec.MakeSelectList();
            multimediatoolsthirdSec.MakeSelectList();
            protoolsthirdSec.MakeSelectList();
            utilitiesthirdSec.MakeSelectList();

            windowsAppsSec.MakeSelectList();
            privacytelemetrySec.MakeSelectList();
            uipersonSec.MakeSelectList();
            onedriveSec.MakeSelectList();

            systemSec.MakeSelectList();
            startmenuSec.MakeSelectList();
            uwpappsSec.MakeSelectList();
            gamingSec.MakeSelectList();
            defendersecuritySec.MakeSelectList();
            contextmenuSec.MakeSelectList();
            otherSec.MakeSelectList();

            // check default list
            CheckDefaultRbList();

            // update status
            lblStatus.Text = sdebloatpreset;
        }

        /// <summary>
        ///  Default preset menu functionality. Clear all radiobuttons and select default preset.
        /// </summary>
        public void DefaultPresetMenu_Click(object sender, RoutedEventArgs e)
        {
            // call the method
            lblStatusColour();

            // first clear the clearallmenuitem
            clearallmenuitem.RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent));

            // This runs in the same order as the debloat preset: clear, open the file, build the
            // select lists, then check the buttons.
            OpenSelectFile(defaultPresetFilename);

            // make select list
            browsersthirdSec.MakeSelectList();
            communicationsthirdSec.MakeSelectList();
            developmentthirdSec.MakeSelectList();
            documentthirdSec.MakeSelectList();
            gamesthirdSec.MakeSelectList();
            microsofttoolsthirdSec.MakeSelectList();
            multimediatoolsthirdSec.MakeSelectList();
            protoolsthirdSec.MakeSelectList();
            utilitiesthirdSec.MakeSelectList();

            windowsAppsSec.MakeSelectList();
            privacytelemetrySec.MakeSelectList();
            uipersonSec.MakeSelectList();
            onedriveSec.MakeSelectList();

            systemSec.MakeSelectList();
            startmenuSec.MakeSelectList();
            uwpappsSec.MakeSelectList();
            gamingSec.MakeSelectList();
            defendersecuritySec.MakeSelectList();
            contextmenuSec.MakeSelectList();
            otherSec.MakeSelectList();

            // check default list
            CheckDefaultRbList();

            // update status
            lblStatus.Text = sdefaultpreset;
        }

        /// <summary>
        ///  Check default select list.
        /// </summary>
        public void CheckDefaultRbList()
        {
            // call the method
            CheckRadiobuttons(browsersthirdSec.RadioButtons, browsersthirdSec.SelectList);
            CheckRadiobuttons(communicationsthirdSec.RadioButtons, communicationsthirdSec.SelectList);
            CheckRadiobuttons(developmentthirdSec.RadioButtons, developmentthirdSec.SelectList);
            CheckRadiobuttons(documentthirdSec.RadioButtons, documentthirdSec.SelectList);
            CheckRadiobuttons(gamesthirdSec.RadioButtons, gamesthirdSec.SelectList);
            CheckRadiobuttons(microsofttoolsthirdSec.RadioButtons, microsofttoolsthirdSec.SelectList);
            CheckRadiobuttons(multimediatoolsthirdSec.RadioButtons, multimediatoolsthirdSec.SelectList);
            CheckRadiobuttons(protoolsthirdSec.RadioButtons, protoolsthirdSec.SelectList);
            CheckRadiobuttons(utilitiesthirdSec.RadioButtons, utilitiesthirdSec.SelectList);

            CheckRadiobuttons(windowsAppsSec.RadioButtons, windowsAppsSec.SelectList);
            CheckRadiobuttons(privacytelemetrySec.RadioButtons, privacytelemetrySec.SelectList);
            CheckRadiobuttons(uipersonSec.RadioButtons, uipersonSec.SelectList);
            CheckRadiobuttons(onedriveSec.RadioButtons, onedriveSec.SelectList);

            CheckRadiobuttons(systemSec.RadioButtons, systemSec.SelectList);
            CheckRadiobuttons(startmenuSec.RadioButtons, startmenuSec.SelectList);
            CheckRadiobuttons(uwpappsSec.RadioButtons, uwpappsSec.SelectList);
            CheckRadiobuttons(gamingSec.RadioButtons, gamingSec.SelectList);
            CheckRadiobuttons(defendersecuritySec.RadioButtons, defendersecuritySec.SelectList);
            CheckRadiobuttons(contextmenuSec.RadioButtons, contextmenuSec.SelectList);
            CheckRadiobuttons(otherSec.RadioButtons, otherSec.SelectList);
        }

        /// <summary>
        ///  Check RadioButton method. Check desired radiobuttons.
        /// </summary>
        public void CheckRadiobuttons(List<RadioButton> rbList, List<string> dataList)
        {
            // An empty SelectList leaves the section untouched. If one list names two buttons of
            // the same radio group, the one listed later ends up checked.
            foreach (string content in dataList)
            {
                foreach (RadioButton rb in rbList)
                {

                    // Buttons are matched on their displayed Content, not their Name. Preset
                    // entries must equal a label exactly, case included, and entries with no
                    // matching label are ignored. Every button needs non-null Content, or ToString
                    // throws.
                    if (rb.Content.ToString() == content)
                    {
                        // Nothing is ever unchecked here, so callers clear the sections first.
                        rb.IsChecked = true;
                    }

                }
            }
        }




        public void MakeUIListAllSections()
        {
            // Line breaks, tabs and double quotes are removed outright rather than replaced with
            // spaces, so text wrapped across lines is joined directly. ";" is the only separator,
            // so no key or value can contain one. For example, "\"Key\";\r\n\"Value\";" becomes
            // "Key;Value;", which splits into "Key", "Value" and "".
            UIString = UIString.Replace("\n", "").Replace("\r", "").Replace("\t", "").Replace("\"", "");
            UIList = UIString.Split(';').ToList();
        }

        public void MakeToolTipListAllSections()
        {
            browsersthirdSec.MakeToolTipList();
            communicationsthirdSec.MakeToolTipList();
            developmentthirdSec.MakeToolTipList();
            documentthirdSec.MakeToolTipList();
            gamesthirdSec.MakeToolTipList();
            microsofttoolsthirdSec.MakeToolTipList();
            multimediatoolsthirdSec.MakeToolTipList();
            protoolsthirdSec.MakeToolTipList();
            utilitiesthirdSec.MakeToolTipList();

            windowsAppsSec.MakeToolTipList();
            privacytelemetrySec.MakeToolTipList();
            uipersonSec.MakeToolTipList();
            onedriveSec.MakeToolTipList();

            systemSec.MakeToolTipList();
            startmenuSec.MakeToolTipList();
            uwpappsSec.MakeToolTipList();
            gamingSec.MakeToolTipList();
            defendersecuritySec.MakeToolTipList();
            contextmenuSec.MakeToolTipList();
            otherSec.MakeToolTipList();
        }

        public void MakeUIDict()
        {
            // The dictionary is recreated on each call from UIList, so MakeUIListAllSections must
            // have run first.
            UIDict = new Dictionary<string, string>();

            // Entries are read as pairs: an even index is a key and the next odd index is its
            // value. Stopping at Count - 1 drops a final unpaired entry, such as the empty one
            // left by a trailing ";". For example, "A", "x", "B", "y", "" has 5 entries, so i
            // takes 0 and 2, giving A to x and B to y.
            for (int i = 0; i < UIList.Count() - 1; i += 2)
            {
                // For a duplicate key the first value is kept, and later ones are skipped without
                // error. A missing value shifts every later pair by one, which turns values into
                // keys.
                if (!UIDict.ContainsKey(UIList[i].Trim()))
                {
                    UIDict.Add(UIList[i].Trim(), UIList[i + 1].Trim());
                }
            }
        }

        public void MakeToolTipDict()
        {
            browsersthirdSec.ListToDict();
            communicationsthirdSec.ListToDict();
            developmentthirdSec.ListToDict();
            documentthirdSec.ListToDict();
            gamesthirdSec.ListToDict();
            microsofttoolsthirdSec.ListToDict();
            multimediatoolsthirdSec.ListToDict();
            protoolsthirdSec.ListToDict();
            utilitiesthirdSec.ListToDict();

            windowsAppsSec.ListToDict();
            privacytelemetrySec.ListToDict();
            uipersonSec.ListToDict();
            onedriveSec.ListToDict();

            systemSec.ListToDict();
            startmenuSec.ListToDict();
            uwpappsSec.ListToDict();
            gamingSec.ListToDict();
            defendersecuritySec.ListToDict();
            contextmenuSec.ListToDict();
            otherSec.ListToDict();
        }

        public void AddToolTipToRb()
        {
            AddToolTip(browsersthirdSec.RadioButtons, browsersthirdSec.ToolTipDict);
            AddToolTip(communicationsthirdSec.RadioButtons, communicationsthirdSec.ToolTipDict);
            AddToolTip(developmentthirdSec.RadioButtons, developmentthirdSec.ToolTipDict);
            AddToolTip(documentthirdSec.RadioButtons, documentthirdSec.ToolTipDict);
            AddToolTip(gamesthirdSec.RadioButtons, gamesthirdSec.ToolTipDict);
            AddToolTip(microsofttoolsthirdSec.RadioButtons, microsofttoolsthirdSec.ToolTipDict);
            AddToolTip(multimediatoolsthirdSec.RadioButtons, multimediatoolsthirdSec.ToolTipDict);
            AddToolTip(protoolsthirdSec.RadioButtons, protoolsthirdSec.ToolTipDict);
            AddToolTip(utilitiesthirdSec.RadioButtons, utilitiesthirdSec.ToolTipDict);

            AddToolTip(windowsAppsSec.RadioButtons, windowsAppsSec.ToolTipDict);
            AddToolTip(privacytelemetrySec.RadioButtons, privacytelemetrySec.ToolTipDict);
            AddToolTip(uipersonSec.RadioButtons, uipersonSec.ToolTipDict);
            AddToolTip(onedriveSec.RadioButtons, onedriveSec.ToolTipDict);

            AddToolTip(systemSec.RadioButtons, systemSec.ToolTipDict);
            AddToolTip(startmenuSec.RadioButtons, startmenuSec.ToolTipDict);
            AddToolTip(uwpappsSec.RadioButtons, uwpappsSec.ToolTipDict);
            AddToolTip(gamingSec.RadioButtons, gamingSec.ToolTipDict);
            AddToolTip(defendersecuritySec.RadioButtons, defendersecuritySec.ToolTipDict);
            AddToolTip(contextmenuSec.RadioButtons, contextmenuSec.ToolTipDict);
            AddToolTip(otherSec.RadioButtons, otherSec.ToolTipDict);
        }

        public void AddToolTip(List<RadioButton> rbList, Dictionary<string, string> dct)
        {
            // rbList: each sectors all radiobutton list
            // dct: each sectors all tooltip list as dict

            foreach (RadioButton rb in rbList)
            {
                // The lookup key is the button label, and every button receives a new tooltip. A
                // button with a dictionary entry shows "label: description", and any other button
                // shows just its label.
                if (dct.ContainsKey(rb.Content.ToString()))
                {
                    // None always shows only its label, even when the dictionary holds an entry
                    // for it.
                    if (rb.Content.ToString() != "None")
                    {
                        ToolTip tltip = new ToolTip();
                        tltip.Content = rb.Content.ToString() + ": " + dct[rb.Content.ToString()];

                        rb.ToolTip = tltip;
                    }
                    else
                    {
                        ToolTip tltip2 = new ToolTip();
                        tltip2.Content = rb.Content.ToString();

                        rb.ToolTip = tltip2;
                    }

                }
                else
                {
                    if (rb.Content.ToString() == "None")
                    {
                        ToolTip tltip3 = new ToolTip();
                        tltip3.Content = rb.Content.ToString();

                        rb.ToolTip = tltip3;
                    }
                    else
                    {
                        ToolTip tltip4 = new ToolTip();
                        tltip4.Content = rb.Content.ToString();

                        rb.ToolTip = tltip4;
                    }

                }

            }

        }


        /// <summary>
        ///  Find function method.
        /// </summary>
        public string ezFindFunction(string functionString)
        {
            string script = "";

            // When ezString is empty, "" is returned. The status text, the read-only state and
            // both Global fields are left as they were.
            if (ezString != "")
            {
                // The section runs from the marker up to, but not including, the next "<#". The
                // search for that next "<#" starts one character past the marker, so the marker's
                // own leading "<#" is skipped. For example, in "<#a#>X<#b#>" the marker "<#a#>" is
                // at 0 and the next "<#" is at 6, which gives "<#a#>X". If the marker is absent
                // from ezString, or has no later "<#", the start or the length goes negative and
                // Substring throws ArgumentOutOfRangeException. So even the last section needs a
                // "<#" after it.
                script = FindSection(ezString, functionString);

                // The output box is made read-only whenever a section is found, whatever the
                // program state.
                eztbInput.IsReadOnly = true;

                // Only essential tweaks gets the long-wait text and fixed white on dark red.
                // lblStatusColour is not called on this path, so those colours remain until
                // something else sets them.
                if (functionString == "<#essentialtweaks#>")
                {
                    lblStatus.Text = functionString + sezdbtnpressedlongwaitmessage;

                    lblStatus.Foreground = Brushes.White;
                    lblStatus.Background = Brushes.DarkRed;

                }
                else
                {
                    // update status message
                    lblStatus.Text = functionString + sezdbtnpressedmessage;
                    lblStatusColour();
                }

                // These are updated only when a section is found. GlobalstatusMessage is read
                // after both branches have set the text, so it holds the finished status.
                GlobalfunctionString = functionString;
                GlobalstatusMessage = lblStatus.Text;
            }

            return script;
        }

        /// <summary>
        ///  The section of holder that starts at functionString, by ezFindFunction's rule.
        /// </summary>
        public string FindSection(string holder, string functionString)
        {
            return holder.Substring(holder.IndexOf(functionString), holder.IndexOf("<#", holder.IndexOf(functionString) + 1) - holder.IndexOf(functionString));
        }

        /// <summary>
        ///  Summarize script method.
        /// </summary>
        public string ezSummarizeScript(string fh)
        {
            string title = "";

            List<string> lines = new List<string>();
            List<string> steps = new List<string>();
            List<string> segments = new List<string>();
            string changeMarks = "";

            // that will be data store list
            lines = fh.Split(new string[] { "\n" }, StringSplitOptions.None).ToList();


            for (int k = 0; k < lines.Count; k++)
            {
                string text = "";

                string content = lines[k];

                // The order of the branches matters. A line containing "Running" is always taken
                // as the title, even if it also has Write-Output. If several lines contain it, the
                // last one's title is kept.
                if (content.Contains("Running"))
                {
                    // This takes the text between the first two double quotes of the line. A
                    // matched line with fewer than two quotes gives a negative length, and
                    // Substring throws. For example, Write-Output "Running tweaks" yields "Running
                    // tweaks".
                    title = content.Substring(content.IndexOf("\"") + 1, content.IndexOf("\"", content.IndexOf("\"") + 1) - content.IndexOf("\"") - 1);

                }
                else if (content.Contains("Write-Output") && !content.Contains("Operation") && !content.Contains("Running"))
                {
                    // The step text goes into steps and, with its leading "+", into changeMarks,
                    // where that "+" opens the step's segment. The text itself is kept in
                    // changeMarks, so a "1" inside it is counted as a change and a "+" inside it
                    // starts an extra segment.
                    text = content.Substring(content.IndexOf("\"") + 1, content.IndexOf("\"", content.IndexOf("\"") + 1) - content.IndexOf("\"") - 1);
                    text = "+" + text;
                    steps.Add(text);

                    changeMarks += text;
                }
                else if (content.Contains("Operation Complete")) { }
                else if (content.Contains("Set") || content.Contains("Disable") || content.Contains("New") || content.Contains("Remove") || content.Contains("Enable") || content.Contains("Checkpoint") || content.Contains("Stop") || content.Contains("Start") || content.Contains("bcdedit") || content.Contains("Add") || content.Contains("cmd") || content.Contains("Add-AppxPackage"))
                {
                    // A line counts as one change when it contains any of these words anywhere.
                    // Matching is by substring and is case-sensitive, so a line such as a comment
                    // containing "Disable" is counted too. Lines containing "Operation Complete"
                    // are filtered out before this check and never count.
                    changeMarks += "1";

                }
            }



            // Splitting on "+" gives one segment per step, plus segment 0 for changes that come
            // before the first step. For example, a title line, Write-Output "A", two Set lines,
            // Write-Output "B" and one Remove line build changeMarks as "+A11+B1". That splits
            // into "", "A11" and "B1", giving counts 0, 2 and 1.
            segments = changeMarks.Split(new string[] { "+" }, StringSplitOptions.None).ToList();

            List<string> changeCounts = new List<string>();
            foreach (string segment in segments)
            {
                if (segment.Contains('1'))
                {
                    // The number of "1" characters in the segment equals the number of Split
                    // pieces minus one. For example, "A11" splits into "A", "" and "", which is 3
                    // pieces and so 2 changes.
                    changeCounts.Add((segment.Split('1').Length - 1).ToString());
                }
                else
                {
                    changeCounts.Add("0");
                }
            }

            int n = 0;
            int m = steps.Count;

            // The summary consists of a header line, a rule line, the title taken from the
            // "Running" line (empty if there was none), and then one numbered line per step.
            string summary = (ssummaryofscriptmessage + "\n");
            summary += ("-------------------------------------------------------------------------------------\n");
            summary += (title + "\n");

            for (int k = 0; k < steps.Count; k++)
            {
                if (!steps[k].Contains("Running"))
                {
                    n++;
                    summary += ("(" + n.ToString() + "/" + m.ToString() + ") ");
                    // changeCounts is one entry longer than steps because of segment 0, so step k
                    // reads count k+1. The count of changes before the first step is never shown.
                    // The example above prints "(1/2) +A (Number of Changes: 2)" and "(2/2) +B
                    // (Number of Changes: 1)".
                    summary += (steps[k] + " (Number of Changes: " + changeCounts[k + 1] + ")\n");
                }
                else
                {
                    summary += (steps[k] + "\n");
                }
            }

            return summary;
        }


        private void ezEssentialTweaksScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            // ezFindFunction gives this exact marker the long-wait status and colours. Changing
            // the marker only here would lose that status.
            string functionString = "<#essentialtweaks#>";

            // With an empty ezString, fh is "", and normal mode still shows the summary header,
            // the rule line and an empty title line with no steps.
            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            // GlobalfunctionHolder keeps the raw section in every state. "normal" shows the
            // summary and stores it, "edit" shows the raw script, and any other state leaves the
            // box empty after Clear.
            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }

        }

        private void ezUndoEssentialTweaksScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            // This follows the same flow as ezEssentialTweaksScript_Click, and only the marker
            // differs. The marker must appear in ezString with another "<#" after it.
            string functionString = "<#undoessentialtweaks#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        private void ezEnableHibernationScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            string functionString = "<#enablehibernation#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        private void ezYourPhoneFixScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            string functionString = "<#yourphonefix#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        private void ezWindowsSearchScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            string functionString = "<#windowssearch#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = (fh);
            }
        }



        private void ezBackgroundAppsScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            string functionString = "<#disablebackgroundapps#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        private void ezCortanaScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            string functionString = "<#disablecortana#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();


            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        private void ezSecurityLowScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            string functionString = "<#securitylow#>";

            fh = ezFindFunction(functionString);


            GlobalfunctionHolder = fh;


            // clear the output area
            eztbInput.Clear();

            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        private void ezSecurityHighScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            string functionString = "<#securityhigh#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        private void ezDefaultWindowsUpdateScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            string functionString = "<#windowsupdatedefaultsettings#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        private void ezSecurityWindowsUpdateScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            string functionString = "<#windowssecurityupdatesonly#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        private void ezActionCenterScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            string functionString = "<#disableactioncenter#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        private void ezVisualfxScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            string functionString = "<#visualfxforperformance#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        private void ezOnedriveScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            string functionString = "<#uninstallonedrive#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        private void ezDarkModeScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            string functionString = "<#darkmode#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        private void ezLightModeScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            string functionString = "<#lightmode#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        private void ezEActionCenterScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            string functionString = "<#enableactioncenter#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        private void ezECortanaScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            string functionString = "<#enablecortana#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        private void ezRwdIconScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            string functionString = "<#rwdicon#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        private void ezRwindowsSearchScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            string functionString = "<#rwindowssearch#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        private void ezHtrayIconsScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            string functionString = "<#hidetrayicons#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        private void ezEclipboardHistoryScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            string functionString = "<#enableclipboardhistory#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        private void ezElocationScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            string functionString = "<#enablelocation#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        private void ezRbackgroundAppsScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            string functionString = "<#restorebackgroundapps#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        private void ezRonedriveScript_Click(object sender, RoutedEventArgs e)
        {
            string fh = "";
            string functionString = "<#reinstallonedrive#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal")
            {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            }
            else if (programState == "edit")
            {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

    }

}
