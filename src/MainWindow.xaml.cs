/*
 * Main window of a WPF tool that shows twenty tabs of radio-button options plus two script panels,
 * and runs their PowerShell text in-process. The constructor loads files and builds the window in
 * a fixed order: the tooltip dictionary is built before the tabs, and the UI dictionary is built
 * before SetUIText reads it. programState ("normal" or "edit") chooses how the tabs are built and
 * whether a picked script is shown summarised or raw. The ez panel shares its picked script
 * through GlobalfunctionHolder, and the advanced panel shares its own through
 * AdvancedFunctionHolder; the read, edit and run buttons all act on whatever those hold.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Management.Automation;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using ModernWpf.Controls;

namespace Windows11Debloater {
    public partial class MainWindow : Window {
        // The twenty tweak sections, each with its data-file marker and its .ps1 header.
        public Section browsersthirdSec = new Section("<#browsersthird#>", "# Browsers 3rd Party Programs");
        public Section communicationsthirdSec = new Section("<#communicationsthird#>", "# Communications 3rd Party Programs");
        public Section developmentthirdSec = new Section("<#developmentthird#>", "# Development 3rd Party Programs");
        public Section documentthirdSec = new Section("<#documentthird#>", "# Document 3rd Party Programs");
        public Section gamesthirdSec = new Section("<#gamesthird#>", "# Games 3rd Party Programs");
        public Section microsofttoolsthirdSec = new Section("<#microsofttoolsthird#>", "# Microsoft Tools 3rd Party Programs");
        public Section multimediatoolsthirdSec = new Section("<#multimediatoolsthird#>", "# Multimedia Tools 3rd Party Programs");
        public Section protoolsthirdSec = new Section("<#protoolsthird#>", "# Pro Tools 3rd Party Programs");
        public Section utilitiesthirdSec = new Section("<#utilitiesthird#>", "# Utilities 3rd Party Programs");
        public Section windowsAppsSec = new Section("<#windowsapps#>", "# Windows Apps");
        public Section privacytelemetrySec = new Section("<#privacytelemetry#>", "# Privacy & Telemetry");
        public Section uipersonSec = new Section("<#uipersonalization#>", "# UI & Personalization");
        public Section onedriveSec = new Section("<#onedrive#>", "# OneDrive");
        public Section systemSec = new Section("<#system#>", "# System");
        public Section startmenuSec = new Section("<#startmenu#>", "# Start menu");
        public Section uwpappsSec = new Section("<#uwpapps#>", "# UWP Apps");
        public Section gamingSec = new Section("<#gaming#>", "# Gaming");
        public Section defendersecuritySec = new Section("<#defendersecurity#>", "# Defender & Security");
        public Section contextmenuSec = new Section("<#contextmenu#>", "# Context menu");
        public Section otherSec = new Section("<#other#>", "# Other");

        /// <summary>
        /// Set to "normal" by Normal_Click and to "edit" by Edit_Click. The ez script buttons show
        /// a summary in "normal" and the raw script in "edit"; any other value leaves their text
        /// box empty.
        /// </summary>
        public string programState = "normal";
        /// <summary>
        /// Only the exact value "Dark" selects dark colours in lblStatusColour and changeThemeRB;
        /// any other string is treated as light.
        /// </summary>
        public string themeDarkLight = "Light";
        /// <summary>
        /// Full text of the last ez script picked. The read button summarises it, the edit button
        /// loads it for editing, and the run button executes it while the box is read-only.
        /// </summary>
        public string GlobalfunctionHolder = "";
        /// <summary>
        /// Written only when a script is picked in normal mode, so in edit mode it keeps the
        /// previous summary.
        /// </summary>
        public string GlobalsummarizedfunctionHolder = "";
        public string GlobalfunctionString = "";
        public string GlobalstatusMessage = "";
        public string functionNameReadEdit = "";
        public string selectString = "";
        public string functionString = "";
        public string dataString = "";
        public string ezString = "";
        /// <summary>
        /// Text of the advanced file, which FindSection searches by marker for profile and undo
        /// sections.
        /// </summary>
        public string AdvancedString = "";
        /// <summary>
        /// Section chosen by the last profile button. It stays empty until one is pressed, which
        /// the see and run buttons check before acting.
        /// </summary>
        public string AdvancedFunctionHolder = "";
        public string tooltipString = "";
        public string UIString = "";
        public string rbtxtFileName = "";
        public string ps1FileName = "";
        public List<string> UIList = new List<string>();
        /// <summary>
        /// Keys are either element names, whose text SetUIText applies to the window, or message
        /// keys read into the s… fields.
        /// </summary>
        public Dictionary<string, string> UIDict = new Dictionary<string, string>();
        public int stdrbwidth = 189;
        public int stdrbheight = 30;

        /// <summary>
        /// These paths are relative, so System.IO resolves them against the process's current
        /// directory rather than the executable's folder.
        /// </summary>
        public static string functionFileName = "files/functions.txt";
        public string dataFileName = "files/data.txt";
        public string ezFileName = "files/ez.txt";
        public string AdvancedFileName = "files/advanced.txt";
        public string tooltipFileName = "files/tooltips/english.txt";
        public string debloatPresetFileName = "files/presets/debloat.txt";
        public string defaultPresetFilename = "files/presets/default.txt";

        // Messages, set from the UI file by SetUIText.
        public string sclearmessage = "";
        public string sdebloatpreset = "";
        public string sdefaultpreset = "";
        public string semptytbmessage = "";
        public string sezdbtnpressedlongwaitmessage = "";
        public string sezdbtnpressedmessage = "";
        public string sfiledoesnotexistmessage = "";
        public string soppositemessage = "";
        public string spowershellfilecreatemessage = "";
        public string spowershelloutputmessage = "";
        public string spowershellsavedchangesmessage = "";
        public string srbtnfilecreatemessage = "";
        public string srbtnoutputmessage = "";
        public string srbtnsavedchangesmessage = "";
        public string srbtnselectionfileloadmessage = "";
        public string srbtnselectionfileloadnotcompmessage = "";
        public string srbtnselectionfilenotfoundmessage = "";
        public string ssearchradiobuttoninfo = "";
        public string ssummaryofscriptmessage = "";
        public string sdonatemessage = "";

        /// <summary>
        /// Tooltips are loaded and indexed before FunctionAddRBTabsNormal builds the tabs, and the
        /// UI file is turned into UIDict before SetUIText reads it; reordering these calls would
        /// leave the tabs or the text without their data.
        /// </summary>
        public MainWindow() {
            InitializeComponent();
            OpenDataFile();
            OpenToolTipFile();
            MakeToolTipListAllSections();
            MakeToolTipDict();
            FunctionAddRBTabsNormal();
            OpenUIFileSelection("files/ui/english.txt");
            MakeUIListAllSections();
            MakeUIDict();
            SetUIText();
            OpenEzFile();
            OpenAdvancedFile();
            lblStatusColour();
        }

        /// <summary>
        /// The status label follows the theme: white on black for "Dark", black on white otherwise.
        /// </summary>
        public void lblStatusColour() {
            if (themeDarkLight == "Dark") {
                lblStatus.Foreground = Brushes.White;
                lblStatus.Background = Brushes.Black;
            } else {
                lblStatus.Foreground = Brushes.Black;
                lblStatus.Background = Brushes.White;
            }
        }

        /// <summary>
        /// Re-applies the theme to the radio buttons. Normal_Click and Edit_Click call it after
        /// rebuilding, so freshly created buttons pick up the current theme.
        /// </summary>
        public void changeThemeRB() {
            if (themeDarkLight == "Dark") {
                DarkModeRB();
            } else {
                LightModeRB();
            }
        }

        /// <summary>
        /// Clearing before rebuilding matters, because the add methods append to the panels and
        /// lists rather than replacing them.
        /// </summary>
        private void Normal_Click(object sender, RoutedEventArgs e) {
            programState = "normal";
            ClearRBTabs();
            FunctionAddRBTabsNormal();
            changeThemeRB();
        }

        private void Edit_Click(object sender, RoutedEventArgs e) {
            programState = "edit";
            ClearRBTabs();
            FunctionAddRBTabsEdit();
            changeThemeRB();
        }

        /// <summary>
        /// Empties the section tabs and their RadioButtons lists, so that a rebuild does not double
        /// them.
        /// </summary>
        public void ClearRBTabs() {
            // One panel per section, twenty in all, matching the twenty sections cleared below.
            foreach (StackPanel panel in new StackPanel[] { bttiStackPanel, comttiStackPanel, devttiStackPanel, docttiStackPanel, gamesttiStackPanel, mictttiStackPanel, multtiStackPanel, protttiStackPanel, uttiStackPanel, waStackPanel, ptStackPanel, upStackPanel, odStackPanel, sysStackPanel, smStackPanel, uaStackPanel, gStackPanel, dsStackPanel, cStackPanel, oStackPanel }) {
                panel.Children.Clear();
            }
            foreach (Section section in new Section[] { browsersthirdSec, communicationsthirdSec, developmentthirdSec, documentthirdSec, gamesthirdSec, microsofttoolsthirdSec, multimediatoolsthirdSec, protoolsthirdSec, utilitiesthirdSec, windowsAppsSec, privacytelemetrySec, uipersonSec, onedriveSec, systemSec, startmenuSec, uwpappsSec, gamingSec, defendersecuritySec, contextmenuSec, otherSec }) {
                // The RadioButtons lists are emptied along with the panels, so each list holds
                // only the buttons currently on screen.
                section.RadioButtons.Clear();
            }
        }

        /// <summary>
        /// Same tabs as FunctionAddRBTabsNormal, each option with a small button that opens its
        /// function in ReadEdit.
        /// </summary>
        public void FunctionAddRBTabsEdit() {
            AddRBTabsEdit(bttiStackPanel, browsersthirdSec.StringList, browsersthirdSec.RadioButtons);
            AddRBTabsEdit(comttiStackPanel, communicationsthirdSec.StringList, communicationsthirdSec.RadioButtons);
            AddRBTabsEdit(devttiStackPanel, developmentthirdSec.StringList, developmentthirdSec.RadioButtons);
            AddRBTabsEdit(docttiStackPanel, documentthirdSec.StringList, documentthirdSec.RadioButtons);
            AddRBTabsEdit(gamesttiStackPanel, gamesthirdSec.StringList, gamesthirdSec.RadioButtons);
            AddRBTabsEdit(mictttiStackPanel, microsofttoolsthirdSec.StringList, microsofttoolsthirdSec.RadioButtons);
            AddRBTabsEdit(multtiStackPanel, multimediatoolsthirdSec.StringList, multimediatoolsthirdSec.RadioButtons);
            AddRBTabsEdit(protttiStackPanel, protoolsthirdSec.StringList, protoolsthirdSec.RadioButtons);
            AddRBTabsEdit(uttiStackPanel, utilitiesthirdSec.StringList, utilitiesthirdSec.RadioButtons);
            AddRBTabsEdit(waStackPanel, windowsAppsSec.StringList, windowsAppsSec.RadioButtons);
            AddRBTabsEdit(ptStackPanel, privacytelemetrySec.StringList, privacytelemetrySec.RadioButtons);
            AddRBTabsEdit(upStackPanel, uipersonSec.StringList, uipersonSec.RadioButtons);
            AddRBTabsEdit(odStackPanel, onedriveSec.StringList, onedriveSec.RadioButtons);
            AddRBTabsEdit(sysStackPanel, systemSec.StringList, systemSec.RadioButtons);
            AddRBTabsEdit(smStackPanel, startmenuSec.StringList, startmenuSec.RadioButtons);
            AddRBTabsEdit(uaStackPanel, uwpappsSec.StringList, uwpappsSec.RadioButtons);
            AddRBTabsEdit(gStackPanel, gamingSec.StringList, gamingSec.RadioButtons);
            AddRBTabsEdit(dsStackPanel, defendersecuritySec.StringList, defendersecuritySec.RadioButtons);
            AddRBTabsEdit(cStackPanel, contextmenuSec.StringList, contextmenuSec.RadioButtons);
            // The Other tab alone is built through AddRBTabs3Edit; the other nineteen use
            // AddRBTabsEdit.
            AddRBTabs3Edit(oStackPanel, otherSec.StringList, otherSec.RadioButtons);
            // Tooltips are attached only after all tabs exist, so every newly built button
            // receives one.
            AddToolTipToRb();
        }

        /// <summary>
        /// Making the box read-only also tells ezRunScript_Click to run GlobalfunctionHolder
        /// instead of the summary shown in the box.
        /// </summary>
        private void ezReadScript_Click(object sender, RoutedEventArgs e) {
            eztbInput.Text = ezSummarizeScript(GlobalfunctionHolder);
            eztbInput.IsReadOnly = true;
            lblStatus.Text = GlobalstatusMessage;
        }

        /// <summary>
        /// An editable box makes ezRunScript_Click run the box text, so changes typed here are what
        /// gets executed.
        /// </summary>
        private void ezEditScript_Click(object sender, RoutedEventArgs e) {
            eztbInput.Text = GlobalfunctionHolder;
            eztbInput.IsReadOnly = false;
        }

        private void ezRunScript_Click(object sender, RoutedEventArgs e) {
            // An editable box holds the user's edit of the picked script.
            string script = eztbInput.IsReadOnly ? GlobalfunctionHolder : eztbInput.Text;
            // This fires when nothing has been picked yet, or when the editable box has been
            // emptied.
            if (script == "") {
                MessageBox.Show(semptytbmessage);
            } else {
                // Output is appended, so results from successive runs pile up until
                // ezClearOutput_Click empties the box.
                eztbOutput.AppendText(RunScript(script));
            }
        }

        private void ezClearOutput_Click(object sender, RoutedEventArgs e) {
            eztbOutput.Clear();
        }

        /// <summary>
        /// Runs a script in this process and returns its results, then its error records, one a
        /// line. A script that does not parse returns the parser's message.
        /// </summary>
        public string RunScript(string script) {
            // Each result is turned into text by string concatenation, one a line; for example,
            // the script "1; 2" returns "1", a newline, "2" and a newline.
            string output = "";
            // Each call gets a fresh PowerShell instance that is disposed at the end, so variables
            // set in one run are not seen by the next. Invoke is synchronous and runs on the UI
            // thread here, so the window blocks until the script finishes.
            using (PowerShell powerShell = PowerShell.Create()) {
                powerShell.AddScript(script);
                try {
                    foreach (PSObject result in powerShell.Invoke()) {
                        output += result + Environment.NewLine;
                    }
                } catch (RuntimeException ex) {
                    output += ex.Message + Environment.NewLine;
                }
                // The error stream is read even after a caught exception, so non-terminating
                // errors written before a failure still appear after its message.
                foreach (ErrorRecord error in powerShell.Streams.Error) {
                    output += error + Environment.NewLine;
                }
            }
            return output;
        }

        /// <summary>
        /// Finds the script under its marker and stores it as the current ez script, then shows it
        /// according to programState. IsReadOnly is left as it was, so whether the run button
        /// executes the stored script or the box text depends on the last read or edit click.
        /// </summary>
        private void ezStopEdgePdfScript_Click(object sender, RoutedEventArgs e) {
            string fh = "";
            // This local hides the field of the same name.
            string functionString = "<#stopedgepdftakeover#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal") {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            } else if (programState == "edit") {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        /// <summary>
        /// Same steps as ezStopEdgePdfScript_Click, using the enable marker.
        /// </summary>
        private void ezEnableEdgePdfScript_Click(object sender, RoutedEventArgs e) {
            string fh = "";
            string functionString = "<#enableedgepdftakeover#>";

            fh = ezFindFunction(functionString);

            GlobalfunctionHolder = fh;

            // clear the output area
            eztbInput.Clear();

            if (programState == "normal") {
                // write the script to the output section
                eztbInput.Text = ezSummarizeScript(fh);

                GlobalsummarizedfunctionHolder = eztbInput.Text;

            } else if (programState == "edit") {
                // write the script to the output section
                eztbInput.Text = fh;
            }
        }

        /// <summary>
        /// A profile button: btnDesktop picks the section "&lt;#desktop#&gt;" of the advanced file and
        /// shows its summary.
        /// </summary>
        private void adPreset_Click(object sender, RoutedEventArgs e) {
            // The cast throws if the sender is not a Button, and Substring throws for a name
            // shorter than three characters. Only the summary is displayed, but
            // AdvancedFunctionHolder keeps the full section, which is what the run button
            // executes.
            string functionString = "<#" + ((Button)sender).Name.Substring(3).ToLower() + "#>";
            AdvancedFunctionHolder = FindSection(AdvancedString, functionString);
            // Clearing first keeps only the chosen profile's summary in the panel.
            adOutput.Children.Clear();
            adAddLines(ezSummarizeScript(AdvancedFunctionHolder));
        }

        private void adSeeScript_Click(object sender, RoutedEventArgs e) {
            if (AdvancedFunctionHolder == "") {
                MessageBox.Show(semptytbmessage);
            } else {
                // Replaces the summary with the full section text.
                adOutput.Children.Clear();
                adAddLines(AdvancedFunctionHolder);
            }
        }

        private void adRunScript_Click(object sender, RoutedEventArgs e) {
            if (AdvancedFunctionHolder == "") {
                MessageBox.Show(semptytbmessage);
            } else {
                // No clear here, so the run results appear below whatever the panel already shows.
                adAddLines(RunScript(AdvancedFunctionHolder));
            }
        }

        private void adUndoAll_Click(object sender, RoutedEventArgs e) {
            // Runs the undo section directly, whether or not a profile has been picked.
            adAddLines(RunScript(FindSection(AdvancedString, "<#undoall#>")));
        }

        /// <summary>
        /// adOutput is a StackPanel: each line of text becomes a TextBlock in it.
        /// </summary>
        public void adAddLines(string text) {
            // Carriage returns are removed before splitting so CRLF text breaks cleanly on "\n".
            // For example, "a\r\nb\r\n" becomes "a", "b" and a final empty line, because a
            // trailing newline yields one last empty TextBlock.
            foreach (string line in text.Replace("\r", "").Split('\n')) {
                adOutput.Children.Add(new TextBlock { Text = line });
            }
        }

        private void DonateMenu_Click(object sender, RoutedEventArgs e) {
            MessageBox.Show(sdonatemessage);
        }

        /// <summary>
        /// A language item: menuKorea loads files/ui/korea.txt and files/tooltips/korea.txt.
        /// </summary>
        private void Language_Click(object sender, RoutedEventArgs e) {
            // Names shorter than four characters make Substring throw. The UI text is reloaded
            // first, then the tooltips, and AddToolTipToRb re-applies tooltips to the existing
            // buttons without rebuilding the tabs.
            string language = ((MenuItem)sender).Name.Substring(4).ToLower();
            OpenUIFileSelection("files/ui/" + language + ".txt");
            MakeUIListAllSections();
            MakeUIDict();
            SetUIText();
            OpenToolTipFileSelection("files/tooltips/" + language + ".txt");
            MakeToolTipListAllSections();
            MakeToolTipDict();
            AddToolTipToRb();
        }

        /// <summary>
        /// Puts each text of UIDict on the element of that name, then sets the messages. A message
        /// key missing from the UI file throws.
        /// </summary>
        public void SetUIText() {
            // FindName searches the window's name scope and returns null for a key with no
            // matching element, such as the message keys; null matches none of the type checks, so
            // those keys are skipped here.
            foreach (KeyValuePair<string, string> entry in UIDict) {
                object element = FindName(entry.Key);
                if (element is MenuItem menuItem) {
                    menuItem.Header = entry.Value;
                } else if (element is TextBlock textBlock) {
                    textBlock.Text = entry.Value;
                } else if (element is ContentControl contentControl) {
                    // Buttons and other content controls take the text as their Content; elements
                    // of any other type are left unchanged.
                    contentControl.Content = entry.Value;
                }
            }
            // The message keys live in the same dictionary as the element names and are read out
            // by key here.
            sclearmessage = UIDict["sclearmessage"];
            sdebloatpreset = UIDict["sdebloatpreset"];
            sdefaultpreset = UIDict["sdefaultpreset"];
            semptytbmessage = UIDict["semptytbmessage"];
            sezdbtnpressedlongwaitmessage = UIDict["sezdbtnpressedlongwaitmessage"];
            sezdbtnpressedmessage = UIDict["sezdbtnpressedmessage"];
            sfiledoesnotexistmessage = UIDict["sfiledoesnotexistmessage"];
            soppositemessage = UIDict["soppositemessage"];
            spowershellfilecreatemessage = UIDict["spowershellfilecreatemessage"];
            spowershelloutputmessage = UIDict["spowershelloutputmessage"];
            spowershellsavedchangesmessage = UIDict["spowershellsavedchangesmessage"];
            srbtnfilecreatemessage = UIDict["srbtnfilecreatemessage"];
            srbtnoutputmessage = UIDict["srbtnoutputmessage"];
            srbtnsavedchangesmessage = UIDict["srbtnsavedchangesmessage"];
            srbtnselectionfileloadmessage = UIDict["srbtnselectionfileloadmessage"];
            srbtnselectionfileloadnotcompmessage = UIDict["srbtnselectionfileloadnotcompmessage"];
            srbtnselectionfilenotfoundmessage = UIDict["srbtnselectionfilenotfoundmessage"];
            ssearchradiobuttoninfo = UIDict["ssearchradiobuttoninfo"];
            ssummaryofscriptmessage = UIDict["ssummaryofscriptmessage"];
            sdonatemessage = UIDict["sdonatemessage"];
        }
    }
}
