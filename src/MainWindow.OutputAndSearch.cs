/*
 * Builds two text forms of the radio-button choices in the window's twenty sections: a list split
 * by each section's FindString marker, and a PowerShell script that fills a $tweaks array. Both go
 * into tbOutput, which the save and run handlers read back, so output has to be produced before it
 * is saved or run. Other handlers remember the last file chosen, reload saved selections, and load
 * each section's tooltip text from a file split by the same markers. Search highlights matching
 * radio buttons in the nine third-party sections and puts a red border on their tabs. Sections are
 * always visited in one fixed order, and the tooltip parser depends on that order matching the
 * file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Threading;
using Microsoft.Win32;

namespace Windows11Debloater
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Fills ToolTipString for every section from tooltipFileName, with each section's markers
        /// read in sequence. Each section's text is whatever lies between its own FindString and
        /// the FindString of the section after it. The last section ends at "&lt;#end#&gt;". The
        /// pairing below is a fixed chain, so the file must hold the markers in this same order. If
        /// a marker is missing or out of order, the computed length is negative and Substring
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public void OpenToolTipFile()
        {
            // When the file is absent, nothing is parsed and every ToolTipString keeps its earlier
            // value. Only a message box is shown.
            if (CheckFileExists(tooltipFileName))
            {
                tooltipString = File.ReadAllText(tooltipFileName);
                // Line breaks are stripped once, and every offset below is computed on this
                // cleaned copy. Both SubstractReturn and FirstStringReturn must get the same
                // string, or the start and the length would refer to different texts.
                string tooltipCleaned = tooltipString.Replace("\n", "").Replace("\r", "");
                // Position just past this section's marker, used as the start of its text. For
                // example, a 17-character marker at index 0 gives 17. If the next marker sits at
                // index 60, FirstStringReturn takes 60 - 17 = 43 characters.
                int browsersthirdsecSubstractRet = SubstractReturn(tooltipCleaned, browsersthirdSec.FindString);
                browsersthirdSec.ToolTipString = FirstStringReturn(tooltipCleaned, browsersthirdSec.FindString, communicationsthirdSec.FindString, browsersthirdsecSubstractRet);

                int communicationsthirdsecSubstractRet = SubstractReturn(tooltipCleaned, communicationsthirdSec.FindString);
                communicationsthirdSec.ToolTipString = FirstStringReturn(tooltipCleaned, communicationsthirdSec.FindString, developmentthirdSec.FindString, communicationsthirdsecSubstractRet);

                int developmentthirdsecSubstractRet = SubstractReturn(tooltipCleaned, developmentthirdSec.FindString);
                developmentthirdSec.ToolTipString = FirstStringReturn(tooltipCleaned, developmentthirdSec.FindString, documentthirdSec.FindString, developmentthirdsecSubstractRet);

                int documentthirdsecSubstractRet = SubstractReturn(tooltipCleaned, documentthirdSec.FindString);
                documentthirdSec.ToolTipString = FirstStringReturn(tooltipCleaned, documentthirdSec.FindString, gamesthirdSec.FindString, documentthirdsecSubstractRet);

                int gamesthirdsecSubstractRet = SubstractReturn(tooltipCleaned, gamesthirdSec.FindString);
                gamesthirdSec.ToolTipString = FirstStringReturn(tooltipCleaned, gamesthirdSec.FindString, microsofttoolsthirdSec.FindString, gamesthirdsecSubstractRet);

                int microsofttoolsthirdsecSubstractRet = SubstractReturn(tooltipCleaned, microsofttoolsthirdSec.FindString);
                microsofttoolsthirdSec.ToolTipString = FirstStringReturn(tooltipCleaned, microsofttoolsthirdSec.FindString, multimediatoolsthirdSec.FindString, microsofttoolsthirdsecSubstractRet);

                int multimediatoolsthirdsecSubstractRet = SubstractReturn(tooltipCleaned, multimediatoolsthirdSec.FindString);
                multimediatoolsthirdSec.ToolTipString = FirstStringReturn(tooltipCleaned, multimediatoolsthirdSec.FindString, protoolsthirdSec.FindString, multimediatoolsthirdsecSubstractRet);

                int protoolsthirdsecSubstractRet = SubstractReturn(tooltipCleaned, protoolsthirdSec.FindString);
                protoolsthirdSec.ToolTipString = FirstStringReturn(tooltipCleaned, protoolsthirdSec.FindString, utilitiesthirdSec.FindString, protoolsthirdsecSubstractRet);

                int utilitiesthirdsecSubstractRet = SubstractReturn(tooltipCleaned, utilitiesthirdSec.FindString);
                utilitiesthirdSec.ToolTipString = FirstStringReturn(tooltipCleaned, utilitiesthirdSec.FindString, windowsAppsSec.FindString, utilitiesthirdsecSubstractRet);

                int windowsappssecSubstractRet = SubstractReturn(tooltipCleaned, windowsAppsSec.FindString);
                // The chain crosses from the last third-party section into the Windows sections
                // here. The file must place windowsAppsSec's marker right after
                // utilitiesthirdSec's text.
                windowsAppsSec.ToolTipString = FirstStringReturn(tooltipCleaned, windowsAppsSec.FindString, privacytelemetrySec.FindString, windowsappssecSubstractRet);

                int privacytelemetrysecSubstractRet = SubstractReturn(tooltipCleaned, privacytelemetrySec.FindString);
                privacytelemetrySec.ToolTipString = FirstStringReturn(tooltipCleaned, privacytelemetrySec.FindString, uipersonSec.FindString, privacytelemetrysecSubstractRet);

                int uipersonsecSubstractRet = SubstractReturn(tooltipCleaned, uipersonSec.FindString);
                uipersonSec.ToolTipString = FirstStringReturn(tooltipCleaned, uipersonSec.FindString, onedriveSec.FindString, uipersonsecSubstractRet);

                int onedrivesecSubstractRet = SubstractReturn(tooltipCleaned, onedriveSec.FindString);
                onedriveSec.ToolTipString = FirstStringReturn(tooltipCleaned, onedriveSec.FindString, systemSec.FindString, onedrivesecSubstractRet);

                int systemsecSubstractRet = SubstractReturn(tooltipCleaned, systemSec.FindString);
                systemSec.ToolTipString = FirstStringReturn(tooltipCleaned, systemSec.FindString, startmenuSec.FindString, systemsecSubstractRet);

                int startmenusecSubstractRet = SubstractReturn(tooltipCleaned, startmenuSec.FindString);
                startmenuSec.ToolTipString = FirstStringReturn(tooltipCleaned, startmenuSec.FindString, uwpappsSec.FindString, startmenusecSubstractRet);

                int appxpackagessecSubstractRet = SubstractReturn(tooltipCleaned, uwpappsSec.FindString);
                uwpappsSec.ToolTipString = FirstStringReturn(tooltipCleaned, uwpappsSec.FindString, gamingSec.FindString, appxpackagessecSubstractRet);

                int gamingsecSubstractRet = SubstractReturn(tooltipCleaned, gamingSec.FindString);
                gamingSec.ToolTipString = FirstStringReturn(tooltipCleaned, gamingSec.FindString, defendersecuritySec.FindString, gamingsecSubstractRet);

                int defendersecuritysecSubstractRet = SubstractReturn(tooltipCleaned, defendersecuritySec.FindString);
                defendersecuritySec.ToolTipString = FirstStringReturn(tooltipCleaned, defendersecuritySec.FindString, contextmenuSec.FindString, defendersecuritysecSubstractRet);

                int contextmenusecSubstractRet = SubstractReturn(tooltipCleaned, contextmenuSec.FindString);
                contextmenuSec.ToolTipString = FirstStringReturn(tooltipCleaned, contextmenuSec.FindString, otherSec.FindString, contextmenusecSubstractRet);

                int othersecSubstractRet = SubstractReturn(tooltipCleaned, otherSec.FindString);
                // The last section has no following section, so the literal "<#end#>" closes it.
                // Text after that terminator is ignored.
                otherSec.ToolTipString = FirstStringReturn(tooltipCleaned, otherSec.FindString, "<#end#>", othersecSubstractRet);


            }
            else
            {
                // The message is the file name with the message text appended, with no separator
                // added here.
                MessageBox.Show(tooltipFileName + sfiledoesnotexistmessage);
            }
        }
        /// <summary>
        /// Thin wrapper around File.Exists, so a null or empty name gives false rather than an
        /// exception.
        /// </summary>
        public bool CheckFileExists(string strFileName)
        {
            return File.Exists(strFileName);
        }
        /// <summary>
        /// Returns the index of the character right after the first occurrence of findString. If
        /// findString is absent, IndexOf gives -1 and the result is findString.Length - 1, which
        /// points into the wrong text rather than failing.
        /// </summary>
        public int SubstractReturn(string stringHolder, string findString)
        {
            return stringHolder.IndexOf(findString) + findString.Length;
        }
        /// <summary>
        /// Cuts out the text between the first occurrences of two markers. The start is recomputed
        /// from firstFindString. The length is the second marker's index minus substractRet, so
        /// substractRet must be SubstractReturn of the same string and first marker, or the cut is
        /// shifted.
        /// </summary>
        public string FirstStringReturn(string stringHolder, string firstFindString, string secondFindString, int substractRet)
        {
            // The second argument of Substring is a length, not an end index. That is why the
            // start offset is subtracted from the second marker's position instead of being passed
            // as is.
            return stringHolder.Substring(stringHolder.IndexOf(firstFindString) + firstFindString.Length,
stringHolder.IndexOf(secondFindString) - substractRet);
        }
        #region radiobuttonresults
        /// <summary>
        /// Writes the current selections as plain text for saving. Each section's FindString is
        /// followed by two line breaks and then its chosen items, one per line, and the whole ends
        /// with "&lt;#end#&gt;". Sections are written in the same order that OpenToolTipFile chains
        /// them.
        /// </summary>
        public void OutputRadioButtons(object sender, RoutedEventArgs e)
        {
            string outputrbString = "";

            // The marker comes first and the items follow. An empty section still writes its
            // marker, so every marker appears in the output even when nothing is selected there.
            outputrbString += browsersthirdSec.FindString;
            outputrbString += Environment.NewLine;
            outputrbString += Environment.NewLine;
            outputrbString += OutputRadioButtonTabToSave(browsersthirdSec.RadioButtons);

            outputrbString += communicationsthirdSec.FindString;
            outputrbString += Environment.NewLine;
            outputrbString += Environment.NewLine;
            outputrbString += OutputRadioButtonTabToSave(communicationsthirdSec.RadioButtons);

            outputrbString += developmentthirdSec.FindString;
            outputrbString += Environment.NewLine;
            outputrbString += Environment.NewLine;
            outputrbString += OutputRadioButtonTabToSave(developmentthirdSec.RadioButtons);

            outputrbString += documentthirdSec.FindString;
            outputrbString += Environment.NewLine;
            outputrbString += Environment.NewLine;
            outputrbString += OutputRadioButtonTabToSave(documentthirdSec.RadioButtons);

            outputrbString += gamesthirdSec.FindString;
            outputrbString += Environment.NewLine;
            outputrbString += Environment.NewLine;
            outputrbString += OutputRadioButtonTabToSave(gamesthirdSec.RadioButtons);

            outputrbString += microsofttoolsthirdSec.FindString;
            outputrbString += Environment.NewLine;
            outputrbString += Environment.NewLine;
            outputrbString += OutputRadioButtonTabToSave(microsofttoolsthirdSec.RadioButtons);

            outputrbString += multimediatoolsthirdSec.FindString;
            outputrbString += Environment.NewLine;
            outputrbString += Environment.NewLine;
            outputrbString += OutputRadioButtonTabToSave(multimediatoolsthirdSec.RadioButtons);

            outputrbString += protoolsthirdSec.FindString;
            outputrbString += Environment.NewLine;
            outputrbString += Environment.NewLine;
            outputrbString += OutputRadioButtonTabToSave(protoolsthirdSec.RadioButtons);

            outputrbString += utilitiesthirdSec.FindString;
            outputrbString += Environment.NewLine;
            outputrbString += Environment.NewLine;
            outputrbString += OutputRadioButtonTabToSave(utilitiesthirdSec.RadioButtons);

            // From windowsAppsSec onward, each section starts with an extra blank line. The nine
            // third-party sections above do not get it, so their spacing differs from the rest.
            outputrbString += Environment.NewLine;
            outputrbString += windowsAppsSec.FindString;
            outputrbString += Environment.NewLine;
            outputrbString += Environment.NewLine;
            outputrbString += OutputRadioButtonTabToSave(windowsAppsSec.RadioButtons);

            outputrbString += Environment.NewLine;
            outputrbString += privacytelemetrySec.FindString;
            outputrbString += Environment.NewLine;
            outputrbString += Environment.NewLine;
            outputrbString += OutputRadioButtonTabToSave(privacytelemetrySec.RadioButtons);

            outputrbString += Environment.NewLine;
            outputrbString += uipersonSec.FindString;
            outputrbString += Environment.NewLine;
            outputrbString += Environment.NewLine;
            outputrbString += OutputRadioButtonTabToSave(uipersonSec.RadioButtons);

            outputrbString += Environment.NewLine;
            outputrbString += onedriveSec.FindString;
            outputrbString += Environment.NewLine;
            outputrbString += Environment.NewLine;
            outputrbString += OutputRadioButtonTabToSave(onedriveSec.RadioButtons);

            outputrbString += Environment.NewLine;
            outputrbString += systemSec.FindString;
            outputrbString += Environment.NewLine;
            outputrbString += Environment.NewLine;
            outputrbString += OutputRadioButtonTabToSave(systemSec.RadioButtons);

            outputrbString += Environment.NewLine;
            outputrbString += startmenuSec.FindString;
            outputrbString += Environment.NewLine;
            outputrbString += Environment.NewLine;
            outputrbString += OutputRadioButtonTabToSave(startmenuSec.RadioButtons);

            outputrbString += Environment.NewLine;
            outputrbString += uwpappsSec.FindString;
            outputrbString += Environment.NewLine;
            outputrbString += Environment.NewLine;
            outputrbString += OutputRadioButtonTabToSave(uwpappsSec.RadioButtons);

            outputrbString += Environment.NewLine;
            outputrbString += gamingSec.FindString;
            outputrbString += Environment.NewLine;
            outputrbString += Environment.NewLine;
            outputrbString += OutputRadioButtonTabToSave(gamingSec.RadioButtons);

            outputrbString += Environment.NewLine;
            outputrbString += defendersecuritySec.FindString;
            outputrbString += Environment.NewLine;
            outputrbString += Environment.NewLine;
            outputrbString += OutputRadioButtonTabToSave(defendersecuritySec.RadioButtons);

            outputrbString += Environment.NewLine;
            outputrbString += contextmenuSec.FindString;
            outputrbString += Environment.NewLine;
            outputrbString += Environment.NewLine;
            outputrbString += OutputRadioButtonTabToSave(contextmenuSec.RadioButtons);

            outputrbString += Environment.NewLine;
            outputrbString += otherSec.FindString;
            outputrbString += Environment.NewLine;
            outputrbString += Environment.NewLine;
            outputrbString += OutputRadioButtonTabToSave(otherSec.RadioButtons);

            outputrbString += Environment.NewLine;
            // Closing terminator, the same literal that ends the last section in OpenToolTipFile.
            outputrbString += "<#end#>";


            // The text replaces whatever tbOutput held, including a previously generated
            // PowerShell script. SaveRbButton then writes this box as it stands.
            tbOutput.Text = outputrbString;
            lblStatus.Text = srbtnoutputmessage;
        }

        /// <summary>
        /// Lists the checked items of one section, each followed by a comma and a line break, then
        /// trims the separator after the last item. For example, "A" and "B" checked give
        /// "A,\r\nB,\r\n", which becomes "A,\r\nB\r\n". No checked items gives "".
        /// </summary>
        public string OutputRadioButtonTabToSave(List<RadioButton> rb)
        {

            string res = "";
            for (int i = 0; i < rb.Count(); i++)
            {
                // IsChecked is a nullable bool, so the comparison with true treats both null and
                // false as unchecked.
                if (rb[i].IsChecked == true)
                {
                    // Items whose Content is empty, "LeaveAlone" or "None" are never written, so
                    // choosing one of them leaves the section with no entry.
                    if (rb[i].Content.ToString() != "" && rb[i].Content.ToString() != "LeaveAlone" && rb[i].Content.ToString() != "None")
                    {
                        res += rb[i].Content.ToString();

                        res += ",";
                        res += Environment.NewLine;
                    }

                }
            }
            // The trim runs only when something was written. On an empty string, Substring(0, -3)
            // would throw.
            if (res != "")
            {
                // The 3 is one comma plus a two-character Environment.NewLine, as on Windows. For
                // example, "A,\r\n" (length 4) becomes "A".
                res = res.Substring(0, res.Length - 3);

                res += Environment.NewLine;
            }

            return res;
        }
        #endregion

        #region rbsavegui
        /// <summary>
        /// The first save asks for a .txt path and remembers it in rbtxtFileName. Later saves
        /// overwrite that file silently with the current tbOutput text.
        /// </summary>
        public void SaveRbButton(object sender, RoutedEventArgs e)
        {
            // rbtxtFileName is empty until the user first picks a file here or in SaveAsRbButton.
            if (rbtxtFileName == "")
            {
                string text = tbOutput.Text;
                var sfd = new SaveFileDialog { Filter = "Text Files(*.txt)|*.txt" };

                // ShowDialog returns a nullable bool, and cancelling gives false. In that case
                // nothing is written and no name is remembered, so the next save asks again.
                if (sfd.ShowDialog() == true)
                {
                    rbtxtFileName = sfd.FileName;
                    File.WriteAllText(sfd.FileName, text);
                    lblStatus.Text = rbtxtFileName + srbtnfilecreatemessage;
                }
            }
            else
            {
                // Writes to the remembered path without asking. Whatever tbOutput holds now
                // replaces the file, even if it is the PowerShell output.
                string text = tbOutput.Text;
                File.WriteAllText(rbtxtFileName, text);
                lblStatus.Text = srbtnsavedchangesmessage + rbtxtFileName;
            }
        }

        /// <summary>
        /// Always asks for a path, writes to it, and makes it the remembered target of later
        /// SaveRbButton calls.
        /// </summary>
        public void SaveAsRbButton(object sender, RoutedEventArgs e)
        {
            string text = tbOutput.Text;
            var sfd = new SaveFileDialog { Filter = "Text Files(*.txt)|*.txt" };

            if (sfd.ShowDialog() == true)
            {
                rbtxtFileName = sfd.FileName;
                File.WriteAllText(sfd.FileName, text);
                lblStatus.Text = rbtxtFileName + srbtnfilecreatemessage;
            }
        }
        #endregion

        #region PowerShellResults
        //function to output the powershell string
        public void OutputPowerShell(object sender, RoutedEventArgs e)
        {
            // These three entries open every generated $tweaks list, whatever is selected. They
            // also guarantee at least one comma for the trailing-comma removal further down.
            List<string> requireadmin = new List<string> { "RequireAdmin", "CreateRestorePoint", "InstallFTTProgs" };
            string ps1String = "";

            // The script opens a PowerShell array. Each element line is a tab, a quoted name and a
            // comma, and the closing parenthesis is added after the last comma is removed.
            ps1String += "$tweaks = @(";
            ps1String += Environment.NewLine;
            ps1String += "\t";



            ps1String += "# Require administrator privileges";

            ps1String += Environment.NewLine;
            ps1String += Environment.NewLine;
            // Each fixed entry is written as a tab, a quoted name, a comma and a line break, the
            // same shape OutputRadioButtonTab gives section items.
            foreach (var req in requireadmin)
            {
                ps1String += "\t";
                ps1String += "\"";
                ps1String += req;
                ps1String += "\"";
                ps1String += ",";
                ps1String += Environment.NewLine;
            }

            ps1String += Environment.NewLine;
            ps1String += "\t";

            ps1String += "# Browsers 3rd Party Programs";
            ps1String += Environment.NewLine;
            ps1String += Environment.NewLine;
            // Each section is a commented heading followed by its quoted items. The headings
            // contain no comma, so the later LastIndexOf(',') can only find an item separator.
            ps1String += OutputRadioButtonTab(browsersthirdSec.RadioButtons);
            ps1String += Environment.NewLine;
            ps1String += "\t";
            ps1String += "# Communications 3rd Party Programs";
            ps1String += Environment.NewLine;
            ps1String += Environment.NewLine;
            ps1String += OutputRadioButtonTab(communicationsthirdSec.RadioButtons);
            ps1String += Environment.NewLine;
            ps1String += "\t";
            ps1String += "# Development 3rd Party Programs";
            ps1String += Environment.NewLine;
            ps1String += Environment.NewLine;
            ps1String += OutputRadioButtonTab(developmentthirdSec.RadioButtons);
            ps1String += Environment.NewLine;
            ps1String += "\t";
            ps1String += "# Document 3rd Party Programs";
            ps1String += Environment.NewLine;
            ps1String += Environment.NewLine;
            ps1String += OutputRadioButtonTab(documentthirdSec.RadioButtons);
            ps1String += Environment.NewLine;
            ps1String += "\t";
            ps1String += "# Games 3rd Party Programs";
            ps1String += Environment.NewLine;
            ps1String += Environment.NewLine;
            ps1String += OutputRadioButtonTab(gamesthirdSec.RadioButtons);
            ps1String += Environment.NewLine;
            ps1String += "\t";
            ps1String += "# Microsoft Tools 3rd Party Programs";
            ps1String += Environment.NewLine;
            ps1String += Environment.NewLine;
            ps1String += OutputRadioButtonTab(microsofttoolsthirdSec.RadioButtons);
            ps1String += Environment.NewLine;
            ps1String += "\t";
            ps1String += "# Multimedia Tools 3rd Party Programs";
            ps1String += Environment.NewLine;
            ps1String += Environment.NewLine;
            ps1String += OutputRadioButtonTab(multimediatoolsthirdSec.RadioButtons);
            ps1String += Environment.NewLine;
            ps1String += "\t";
            ps1String += "# Pro Tools 3rd Party Programs";
            ps1String += Environment.NewLine;
            ps1String += Environment.NewLine;
            ps1String += OutputRadioButtonTab(protoolsthirdSec.RadioButtons);
            ps1String += Environment.NewLine;
            ps1String += "\t";
            ps1String += "# Utilities 3rd Party Programs";
            ps1String += Environment.NewLine;
            ps1String += Environment.NewLine;
            ps1String += OutputRadioButtonTab(utilitiesthirdSec.RadioButtons);
            ps1String += Environment.NewLine;
            ps1String += "\t";
            ps1String += "# Windows Apps";
            ps1String += Environment.NewLine;
            ps1String += Environment.NewLine;
            ps1String += OutputRadioButtonTab(windowsAppsSec.RadioButtons);
            ps1String += Environment.NewLine;
            ps1String += "\t";
            ps1String += "# Privacy & Telemetry";
            ps1String += Environment.NewLine;
            ps1String += Environment.NewLine;
            ps1String += OutputRadioButtonTab(privacytelemetrySec.RadioButtons);
            ps1String += Environment.NewLine;
            ps1String += "\t";
            ps1String += "# UI & Personalization";
            ps1String += Environment.NewLine;
            ps1String += Environment.NewLine;
            ps1String += OutputRadioButtonTab(uipersonSec.RadioButtons);
            ps1String += Environment.NewLine;
            ps1String += "\t";
            ps1String += "# OneDrive";
            ps1String += Environment.NewLine;
            ps1String += Environment.NewLine;
            ps1String += OutputRadioButtonTab(onedriveSec.RadioButtons);
            ps1String += Environment.NewLine;
            ps1String += "\t";
            ps1String += "# System";
            ps1String += Environment.NewLine;
            ps1String += Environment.NewLine;
            ps1String += OutputRadioButtonTab(systemSec.RadioButtons);
            ps1String += Environment.NewLine;
            ps1String += "\t";
            ps1String += "# Start menu";
            ps1String += Environment.NewLine;
            ps1String += Environment.NewLine;
            ps1String += OutputRadioButtonTab(startmenuSec.RadioButtons);
            ps1String += Environment.NewLine;
            ps1String += "\t";
            ps1String += "# UWP Apps";
            ps1String += Environment.NewLine;
            ps1String += Environment.NewLine;
            ps1String += OutputRadioButtonTab(uwpappsSec.RadioButtons);
            ps1String += Environment.NewLine;
            ps1String += "\t";
            ps1String += "# Gaming";
            ps1String += Environment.NewLine;
            ps1String += Environment.NewLine;
            ps1String += OutputRadioButtonTab(gamingSec.RadioButtons);
            ps1String += Environment.NewLine;
            ps1String += "\t";
            ps1String += "# Defender & Security";
            ps1String += Environment.NewLine;
            ps1String += Environment.NewLine;
            ps1String += OutputRadioButtonTab(defendersecuritySec.RadioButtons);
            ps1String += Environment.NewLine;
            ps1String += "\t";
            ps1String += "# Context menu";
            ps1String += Environment.NewLine;
            ps1String += Environment.NewLine;
            ps1String += OutputRadioButtonTab(contextmenuSec.RadioButtons);
            ps1String += Environment.NewLine;
            ps1String += "\t";
            ps1String += "# Other";
            ps1String += Environment.NewLine;
            ps1String += Environment.NewLine;
            ps1String += OutputRadioButtonTab(otherSec.RadioButtons);

            // Finds the comma after the last array element, wherever that is. If Other has no
            // selection, it may be the comma of an earlier section or of the fixed entries.
            int lastIndex = ps1String.LastIndexOf(',');

            // The part before the comma. Because of the fixed entries, lastIndex is never -1 here.
            string firstString = ps1String.Substring(0, lastIndex);

            string secondString = ps1String.Substring(lastIndex + 1);

            // Joins both parts without the comma. For example, '\t"X",\r\n' becomes '\t"X"\r\n',
            // so the array has no trailing comma before ")".
            ps1String = firstString + secondString;
            ps1String += Environment.NewLine;
            ps1String += ")";
            ps1String += Environment.NewLine;
            // functionString is appended right after this call, so the call has to come first for
            // the text to be read.
            OpenFunctionFile();
            ps1String += functionString;
            ps1String += Environment.NewLine;
            // Ends the script with a Read-Host prompt, so the console stays open until Enter is
            // pressed.
            ps1String += "Read-Host -Prompt \"Press Enter to exit\"";

            // The finished script replaces the contents of tbOutput. SaveButton, SaveAsButton and
            // RunPSButton all read it from there.
            tbOutput.Text = ps1String;
            lblStatus.Text = spowershelloutputmessage;
        }
        #endregion

        #region powershellgui
        //button to save the powershell results to a ps1 file
        private void SaveButton(object sender, RoutedEventArgs e)
        {
            // Same remember-the-path pattern as SaveRbButton, but ps1FileName is kept separately,
            // so the .txt and .ps1 targets don't overwrite each other's path.
            if (ps1FileName == "")
            {

                string text = tbOutput.Text;
                var sfd = new SaveFileDialog { Filter = "PowerShell Scripts(*.ps1)|*.ps1" };

                if (sfd.ShowDialog() == true)
                {
                    // The path is remembered only after the dialog is confirmed. Cancelling leaves
                    // ps1FileName empty.
                    ps1FileName = sfd.FileName;
                    File.WriteAllText(sfd.FileName, text);
                    lblStatus.Text = ps1FileName + spowershellfilecreatemessage;
                }
            }
            else
            {
                // Writes to the remembered .ps1 path without asking, using whatever tbOutput
                // currently holds.
                string text = tbOutput.Text;
                File.WriteAllText(ps1FileName, text);
                lblStatus.Text = spowershellsavedchangesmessage + ps1FileName;

            }
        }

        //button to save the powershell results to a new ps1 file
        private void SaveAsButton(object sender, RoutedEventArgs e)
        {
            // Always asks for a .ps1 path and makes it the target of later SaveButton calls.
            string text = tbOutput.Text;
            var sfd = new SaveFileDialog { Filter = "PowerShell Scripts(*.ps1)|*.ps1" };

            if (sfd.ShowDialog() == true)
            {
                ps1FileName = sfd.FileName;
                File.WriteAllText(sfd.FileName, text);
                lblStatus.Text = ps1FileName + spowershellfilecreatemessage;
            }
        }
        /// <summary>
        /// Marks with the RedRadio template each radio button in the nine third-party sections
        /// whose tooltip text contains the search box text, ignoring case. Each matched tab gets a
        /// red border, and the label shows the number of matching buttons.
        /// </summary>
        private void Search3rdpartyapps_Click(object sender, RoutedEventArgs e)
        {
            // Raises a click on btnclear before searching, so that button's handler runs before
            // the new highlights are applied.
            btnclear.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
            // Both the query and each tooltip text are lowercased, so "Chrome" and "chrome" match
            // the same buttons.
            string tboxSearchResult = tboxsearch.Text.ToLower();
            int searchResultCount = 0;
            bool browsersBool = false;
            bool communicationsBool = false;
            bool developmentBool = false;
            bool documentBool = false;
            bool gamesBool = false;
            bool microsofttoolsBool = false;
            bool multimediatoolsBool = false;
            bool protoolsBool = false;
            bool utilitiesBool = false;
            // An empty query highlights nothing and leaves the count at 0. The label still updates
            // at the end.
            if (tboxSearchResult != "")
            {
                foreach (var item in browsersthirdSec.RadioButtons)
                {
                    // Every radio button in these lists must have the ToolTip that AddToolTip
                    // sets. Its Content is the "label: description" text that is searched.
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(tboxSearchResult))
                    {
                        // FindResource throws if "RedRadio" is not found. The template replaces
                        // the button's own template, so its normal look only returns when
                        // something resets Template.
                        ControlTemplate myControlTemplate = (ControlTemplate)this.FindResource("RedRadio");
                        item.Template = myControlTemplate;
                        // Counts matching buttons, not matching sections. Two hits in one section
                        // add 2.
                        searchResultCount++;
                        browsersBool = true;
                    }
                }
                foreach (var item in communicationsthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(tboxSearchResult))
                    {
                        ControlTemplate myControlTemplate = (ControlTemplate)this.FindResource("RedRadio");
                        item.Template = myControlTemplate;
                        searchResultCount++;
                        communicationsBool = true;
                    }
                }

                foreach (var item in developmentthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(tboxSearchResult))
                    {
                        ControlTemplate myControlTemplate = (ControlTemplate)this.FindResource("RedRadio");
                        item.Template = myControlTemplate;
                        searchResultCount++;
                        developmentBool = true;
                    }
                }

                foreach (var item in documentthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(tboxSearchResult))
                    {
                        ControlTemplate myControlTemplate = (ControlTemplate)this.FindResource("RedRadio");
                        item.Template = myControlTemplate;
                        searchResultCount++;
                        documentBool = true;
                    }
                }
                foreach (var item in gamesthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(tboxSearchResult))
                    {
                        ControlTemplate myControlTemplate = (ControlTemplate)this.FindResource("RedRadio");
                        item.Template = myControlTemplate;
                        searchResultCount++;
                        gamesBool = true;
                    }
                }
                foreach (var item in microsofttoolsthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(tboxSearchResult))
                    {
                        ControlTemplate myControlTemplate = (ControlTemplate)this.FindResource("RedRadio");
                        item.Template = myControlTemplate;
                        searchResultCount++;
                        microsofttoolsBool = true;
                    }
                }
                foreach (var item in multimediatoolsthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(tboxSearchResult))
                    {
                        ControlTemplate myControlTemplate = (ControlTemplate)this.FindResource("RedRadio");
                        item.Template = myControlTemplate;
                        searchResultCount++;
                        multimediatoolsBool = true;
                    }
                }
                foreach (var item in protoolsthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(tboxSearchResult))
                    {
                        ControlTemplate myControlTemplate = (ControlTemplate)this.FindResource("RedRadio");
                        item.Template = myControlTemplate;
                        searchResultCount++;
                        protoolsBool = true;
                    }
                }
                foreach (var item in utilitiesthirdSec.RadioButtons)
                {
                    if (((ToolTip)item.ToolTip).Content.ToString().ToLower().Contains(tboxSearchResult))
                    {
                        ControlTemplate myControlTemplate = (ControlTemplate)this.FindResource("RedRadio");
                        item.Template = myControlTemplate;
                        searchResultCount++;
                        utilitiesBool = true;
                    }
                }

                // A section's tab gets a 1-pixel red border if any of its buttons matched. Tabs
                // without matches are left as they were after the clear step.
                if (browsersBool == true)
                {
                    BrowsersThirdPartyTabItem.BorderBrush = Brushes.Red;
                    BrowsersThirdPartyTabItem.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (communicationsBool == true)
                {
                    CommunicationsThirdPartyTabItem.BorderBrush = Brushes.Red;
                    CommunicationsThirdPartyTabItem.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (developmentBool == true)
                {
                    DevelopmentThirdPartyTabItem.BorderBrush = Brushes.Red;
                    DevelopmentThirdPartyTabItem.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (documentBool == true)
                {
                    DocumentThirdPartyTabItem.BorderBrush = Brushes.Red;
                    DocumentThirdPartyTabItem.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (gamesBool == true)
                {
                    GamesThirdPartyTabItem.BorderBrush = Brushes.Red;
                    GamesThirdPartyTabItem.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (microsofttoolsBool == true)
                {
                    MicrosoftToolsThirdPartyTabItem.BorderBrush = Brushes.Red;
                    MicrosoftToolsThirdPartyTabItem.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (multimediatoolsBool == true)
                {
                    MultimediaToolsThirdPartyTabItem.BorderBrush = Brushes.Red;
                    MultimediaToolsThirdPartyTabItem.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (protoolsBool == true)
                {
                    ProToolsThirdPartyTabItem.BorderBrush = Brushes.Red;
                    ProToolsThirdPartyTabItem.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                if (utilitiesBool == true)
                {
                    UtilitiesThirdPartyTabItem.BorderBrush = Brushes.Red;
                    UtilitiesThirdPartyTabItem.BorderThickness = new Thickness(1, 1, 1, 1);
                }
            }

            // Shows the message with the match count appended after a space, for example the
            // message followed by " 3".
            tblocksearchradiobuttoninfo.Text = ssearchradiobuttoninfo + " " + searchResultCount.ToString();
        }

        /// <summary>
        /// Undoes a search. changeThemeRB runs first, then the borders of the nine third-party tabs
        /// are hidden and the count is dropped from the label.
        /// </summary>
        private void Clearsearch3rdpartyapps_Click(object sender, RoutedEventArgs e)
        {
            changeThemeRB();
            // Only the thickness is reset. BorderBrush stays red, which has no visible effect
            // while the thickness is 0.
            BrowsersThirdPartyTabItem.BorderThickness = new Thickness(0);
            CommunicationsThirdPartyTabItem.BorderThickness = new Thickness(0);
            DevelopmentThirdPartyTabItem.BorderThickness = new Thickness(0);
            DocumentThirdPartyTabItem.BorderThickness = new Thickness(0);
            GamesThirdPartyTabItem.BorderThickness = new Thickness(0);
            MicrosoftToolsThirdPartyTabItem.BorderThickness = new Thickness(0);
            MultimediaToolsThirdPartyTabItem.BorderThickness = new Thickness(0);
            ProToolsThirdPartyTabItem.BorderThickness = new Thickness(0);
            UtilitiesThirdPartyTabItem.BorderThickness = new Thickness(0);
            // The label goes back to the bare message, without the count that the search appended.
            tblocksearchradiobuttoninfo.Text = ssearchradiobuttoninfo;
        }

        /// <summary>
        /// Writes tbOutput to runpsscript.ps1 and runs it with Windows PowerShell. It waits for the
        /// script to finish before returning.
        /// </summary>
        private void RunPSButton(object sender, RoutedEventArgs e)
        {
            // A relative name, so the file goes in the process's current working directory. The
            // "./runpsscript.ps1" argument resolves against that same directory, because the child
            // inherits it.
            string ps1FileNameRun = "runpsscript.ps1";
            string text = tbOutput.Text;
            // Refuses empty text and any text containing "<#browsersthird#>". Otherwise tbOutput
            // is run as a script as it stands.
            if (text != "" && text.IndexOf("<#browsersthird#>") == -1)
            {
                File.WriteAllText(ps1FileNameRun, text);
                // The using declaration disposes the Process object when the handler returns,
                // after WaitForExit.
                using var proc = new Process();
                proc.StartInfo.FileName = @"C:\Windows\system32\WindowsPowerShell\v1.0\powershell.exe";
                // The execution policy is set for this run only through the command-line argument,
                // so the unsigned generated script can run.
                proc.StartInfo.Arguments = "-executionpolicy unrestricted ./runpsscript.ps1";
                proc.Start();
                // WaitForExit blocks the calling UI thread, so the window does not respond until
                // the script exits. The script's final Read-Host keeps it waiting until Enter is
                // pressed.
                proc.WaitForExit();
            }
            else
            {
                // Shown for both refusal cases: empty text, and text containing the marker.
                MessageBox.Show(semptytbmessage);
            }
        }
        #endregion

        #region outputPSVariables
        /// <summary>
        /// Lists the checked items of one section as script array elements, each a tab, a quoted
        /// name, a comma and a line break. Unlike OutputRadioButtonTabToSave, nothing is trimmed
        /// here. OutputPowerShell removes only the final comma of the whole script.
        /// </summary>
        public string OutputRadioButtonTab(List<RadioButton> rb)
        {

            string res = "";
            for (int i = 0; i < rb.Count(); i++)
            {
                // A null IsChecked is treated as unchecked, the same as false.
                if (rb[i].IsChecked == true)
                {
                    // The same three Content values are skipped as in the text form, so choosing
                    // "LeaveAlone" or "None" adds nothing to $tweaks.
                    if (rb[i].Content.ToString() != "" && rb[i].Content.ToString() != "LeaveAlone" && rb[i].Content.ToString() != "None")
                    {
                        res += "\t";
                        res += "\"";
                        res += rb[i].Content.ToString();
                        res += "\"";
                        res += ",";
                        res += Environment.NewLine;
                    }

                }
            }


            // Returns "" when no item qualifies, so the section leaves only its heading in the
            // script.
            return res;
        }
        #endregion

        #region openfilesCS
        /// <summary>
        /// Loads a saved .txt selection. OpenSelectFile runs first, then MakeSelectList on all
        /// twenty sections in the fixed order, then CheckDefaultRbList. Cancelling the dialog
        /// changes nothing.
        /// </summary>
        public void OpenMenu_Click(object sender, RoutedEventArgs e)
        {
            var ofd = new OpenFileDialog();
            ofd.Filter = "Text files (*.txt)|*.txt";
            if (ofd.ShowDialog() == true)
            {
                // Runs before any MakeSelectList call, so the sections work on the newly chosen
                // file.
                OpenSelectFile(ofd.FileName);
                // The sections are handled one by one in the same order used for output and
                // tooltips.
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
                // Runs last, after every section has been processed.
                CheckDefaultRbList();
            }
        }


        /// <summary>
        /// The .ps1 counterpart of OpenMenu_Click. It uses OpenPS1SelectFile and MakeSelectList2
        /// instead, with the same section order and the same final CheckDefaultRbList.
        /// </summary>
        public void OpenPS1Menu_Click(object sender, RoutedEventArgs e)
        {
            var ofd = new OpenFileDialog();
            ofd.Filter = "PS1 files (*.ps1)|*.ps1";
            if (ofd.ShowDialog() == true)
            {
                // Runs before the MakeSelectList2 calls, so they work on the newly chosen script.
                OpenPS1SelectFile(ofd.FileName);
                browsersthirdSec.MakeSelectList2();
                communicationsthirdSec.MakeSelectList2();
                developmentthirdSec.MakeSelectList2();
                documentthirdSec.MakeSelectList2();
                gamesthirdSec.MakeSelectList2();
                microsofttoolsthirdSec.MakeSelectList2();
                multimediatoolsthirdSec.MakeSelectList2();
                protoolsthirdSec.MakeSelectList2();
                utilitiesthirdSec.MakeSelectList2();
                windowsAppsSec.MakeSelectList2();
                privacytelemetrySec.MakeSelectList2();
                uipersonSec.MakeSelectList2();
                onedriveSec.MakeSelectList2();
                systemSec.MakeSelectList2();
                startmenuSec.MakeSelectList2();
                uwpappsSec.MakeSelectList2();
                gamingSec.MakeSelectList2();
                defendersecuritySec.MakeSelectList2();
                contextmenuSec.MakeSelectList2();
                otherSec.MakeSelectList2();
                // Runs only after all twenty sections, as in the .txt loader.
                CheckDefaultRbList();
            }
        }
        #endregion
    }
}
