/*
 * Builds the radio-button grids for the edit-mode tabs and loads the window's text files into
 * shared fields. Each option row gets a small letter button that opens a modal read/edit dialog
 * for the function named by its label. The data, selection and tooltip loaders share one method:
 * strip characters from the whole text, then take each section's piece by its own marker and the
 * next section's marker. They walk a fixed chain of 20 section objects, and the last one is
 * bounded by an end marker. The two selection loaders store anything only when all 20 markers and
 * that end marker are found.
 */
namespace Windows11Debloater
{
    using ModernWpf;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Management.Automation;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Media.Animation;

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Adds radio buttons to tabs based on amount of buttons.
        /// </summary>
        /// <param name="sectionSP">Section StackPanel.</param>
        /// <param name="sectionSL">Section String List.</param>
        /// <param name="sectionRB">Section Radio Button.</param>
        public void AddRBTabs3Edit(StackPanel sectionSP, List<string> sectionSL, List<RadioButton> sectionRB)
        {
            // Every option radio button gets this width and the height in stdrbheight. The
            // trailing "None" button gets neither, so it takes its size from its content and
            // template.
            int rbwidth = 187;
            int rbcount = 0;
            // Integer division sets the number of three-option rows. With 10 labels this gives 3
            // rows and 9 options, so the tenth label gets no button. Fewer than 3 labels give 0
            // rows, and only the three empty column panels are added.
            int rbcountdiv = sectionSL.Count() / 3;

            // All three column panels go into sectionSP before any row is built, so they keep this
            // order in sectionSP even when some of them stay empty.
            StackPanel colPanel1 = new StackPanel();
            colPanel1.Name = "colPanel1";
            sectionSP.Children.Add(colPanel1);

            StackPanel colPanel2 = new StackPanel();
            colPanel2.Name = "colPanel2";
            sectionSP.Children.Add(colPanel2);

            StackPanel colPanel3 = new StackPanel();
            colPanel3.Name = "colPanel3";
            sectionSP.Children.Add(colPanel3);

            // Each pass builds one row of three options plus a "None" choice. Row i starts at
            // label index 3 × i, because rbcount grows by 3 per row.
            for (int i = 0; i < rbcountdiv; i++)
            {
                // WPF groups radio buttons that have no GroupName by their parent panel. Each row
                // panel is therefore its own exclusive group: picking one option clears only the
                // other choices in the same row, including its "None".
                StackPanel myPanel = new StackPanel();
                myPanel.Name = "myPanel" + i;
                myPanel.Orientation = Orientation.Horizontal;

                // The column is chosen from the index of the row's first label. Rows starting at 0
                // to 42 (15 rows) fill the first column, rows starting at 45 to 87 fill the
                // second, and rows starting at 90 to 132 fill the third.
                if (rbcount < 45)
                {
                    colPanel1.Children.Add(myPanel);
                }
                else
                {
                    if (rbcount < 90)
                    {
                        colPanel2.Children.Add(myPanel);
                    }
                    else
                        if (rbcount < 135)
                    {
                        colPanel3.Children.Add(myPanel);
                    }
                }

                // Passes 1 to 3 each place one option taken from sectionSL. Pass 4 places the
                // row's "None" button after them.
                for (int j = 1; j < 5; j++)
                {

                    if (j < 4)
                    {
                        // The number of rows is Count / 3, so the highest index reached is 3 ×
                        // rows − 1, which is always below Count. Every index that gets here passes
                        // this test.
                        if (rbcount < sectionSL.Count())
                        {
                            RadioButton rb = new RadioButton();
                            rb.Content = sectionSL[rbcount];
                            rb.Width = rbwidth;
                            rb.Height = stdrbheight;
                            // The key for the letter button is the label's first word. For "Remove
                            // Old Apps" it is "Remove", so the button is named "btnRemove" and
                            // opens "Function Remove". Labels that share a first word therefore
                            // open the same function.
                            string _name = sectionSL[rbcount];
                            if (_name.IndexOf(" ") != -1)
                            {
                                _name = _name.Substring(0, _name.IndexOf(" "));
                            }

                            Button btn = new Button();
                            // The button shows only the first character of that word. A label that
                            // is empty or starts with a space leaves _name empty, and Substring(0,
                            // 1) then throws.
                            btn.Content = _name.Substring(0, 1);
                            btn.FontSize = 12;
                            btn.Width = 20;
                            btn.Height = 20;
                            // ReadEditWindow takes the text after the three-letter "btn" prefix as
                            // the function name. WPF rejects a Name that is not a valid
                            // identifier, so the first word must fit that rule.
                            btn.Name = "btn" + _name;
                            // The same handler serves every letter button. It tells buttons apart
                            // only by their Name, so that Name has to stay in sync with the
                            // function names.
                            btn.Click += new RoutedEventHandler(this.ReadEditWindow);
                            btn.Padding = new Thickness(0, 0, 0, 0);
                            // The first option in a row uses the SkyBlueRadio template and the
                            // second and third use PowderBlueRadio. FindResource throws if a
                            // template key cannot be resolved from this window's resources.
                            if (j == 1)
                            {
                                ControlTemplate t = (ControlTemplate)this.FindResource("SkyBlueRadio");
                                rb.Template = t;
                                rb.Width = rbwidth;
                            }
                            else
                            {
                                ControlTemplate t = (ControlTemplate)this.FindResource("PowderBlueRadio");
                                rb.Template = t;
                                rb.Width = rbwidth;
                            }
                            // Children are added as radio button, then letter button, so each
                            // option reads as its label followed by its small button.
                            myPanel.Children.Add(rb);
                            // sectionRB receives buttons in row order: three options, then "None".
                            // For row r, entries 4r to 4r+2 are the options and 4r+3 is its
                            // "None". Any code that reads sectionRB by position depends on this
                            // layout.
                            sectionRB.Add(rb);
                            myPanel.Children.Add(btn);
                        }
                        // The index moves on even when no button was made for it, so row i always
                        // starts at label 3 × i.
                        rbcount++;
                    }
                    else
                    {
                        if (j == 4)
                        {
                            // The "None" button adds no letter button and takes nothing from
                            // sectionSL, so it does not move rbcount.
                            RadioButton rbn = new RadioButton();
                            rbn.Content = "None";
                            ControlTemplate t = (ControlTemplate)this.FindResource("GrayRadio");
                            rbn.Template = t;
                            myPanel.Children.Add(rbn);
                            // "None" also goes into sectionRB, which is why every row takes four
                            // entries there.
                            sectionRB.Add(rbn);
                        }
                    }
                }
            }
        }




        /// <summary>
        /// Adds radio buttons to tabs based on amount of buttons.
        /// </summary>
        /// <param name="sectionSP">Section StackPanel.</param>
        /// <param name="sectionSL">Section String List.</param>
        /// <param name="sectionRB">Section Radio Button.</param>
        public void AddRBTabsEdit(StackPanel sectionSP, List<string> sectionSL, List<RadioButton> sectionRB)
        {
            // Same layout as AddRBTabs3Edit, but each row holds two options and a "None".
            int rbwidth = 187;
            int rbcount = 0;
            // Integer division sets the number of two-option rows. For example, 5 labels give 2
            // rows and 4 options, so the fifth label gets no button.
            int rbcountdiv = sectionSL.Count() / 2;

            StackPanel colPanel1 = new StackPanel();
            colPanel1.Name = "colPanel1";
            sectionSP.Children.Add(colPanel1);

            StackPanel colPanel2 = new StackPanel();
            colPanel2.Name = "colPanel2";
            sectionSP.Children.Add(colPanel2);

            StackPanel colPanel3 = new StackPanel();
            colPanel3.Name = "colPanel3";
            sectionSP.Children.Add(colPanel3);

            for (int i = 0; i < rbcountdiv; i++)
            {
                StackPanel myPanel = new StackPanel();
                myPanel.Name = "myPanel" + i;
                myPanel.Orientation = Orientation.Horizontal;

                // rbcount grows by 2 per row, so the first column takes rows starting at 0 to 44
                // (23 rows), the second at 46 to 88 (22 rows) and the third at 90 to 134 (23
                // rows).
                if (rbcount < 45)
                {
                    colPanel1.Children.Add(myPanel);
                }
                else
                {
                    if (rbcount < 90)
                    {
                        colPanel2.Children.Add(myPanel);
                    }
                    else
                        if (rbcount < 135)
                    {
                        colPanel3.Children.Add(myPanel);
                    }
                }

                // Passes 1 and 2 place options and pass 3 places the "None" button, so sectionRB
                // holds three entries per row: indexes 3r and 3r+1 are the options and 3r+2 is
                // "None".
                for (int j = 1; j < 4; j++)
                {

                    if (j < 3)
                    {
                        if (rbcount < sectionSL.Count())
                        {
                            RadioButton rb = new RadioButton();
                            rb.Content = sectionSL[rbcount];
                            rb.Width = rbwidth;
                            rb.Height = stdrbheight;
                            // Row number and pass number are joined as text: row 12, pass 1 gives
                            // "rb121". This method names the option buttons and AddRBTabs3Edit
                            // does not.
                            rb.Name = "rb" + i + j;
                            // Unlike AddRBTabs3Edit, this method does not cut the label at a
                            // space. The whole label becomes the button Name and the function name
                            // read by ReadEditWindow, so it has to be a valid WPF element name.
                            string _name = sectionSL[rbcount];
                            Button btn = new Button();
                            btn.Content = _name.Substring(0, 1);
                            btn.FontSize = 12;
                            btn.Width = 20;
                            btn.Height = 20;
                            btn.Name = "btn" + _name;
                            btn.Click += new RoutedEventHandler(this.ReadEditWindow);
                            btn.Padding = new Thickness(0, 0, 0, 0);
                            // Template choice matches AddRBTabs3Edit: SkyBlueRadio for the first
                            // option in the row and PowderBlueRadio for the second.
                            if (j == 1)
                            {
                                ControlTemplate t = (ControlTemplate)this.FindResource("SkyBlueRadio");
                                rb.Template = t;
                                rb.Width = rbwidth;
                            }
                            else
                            {
                                ControlTemplate t = (ControlTemplate)this.FindResource("PowderBlueRadio");
                                rb.Template = t;
                                rb.Width = rbwidth;
                            }
                            myPanel.Children.Add(rb);
                            sectionRB.Add(rb);
                            myPanel.Children.Add(btn);
                        }
                        // The index moves on once per option pass, so row i always starts at label
                        // 2 × i.
                        rbcount++;
                    }
                    else
                    {
                        if (j == 3)
                        {
                            // The "None" choice shares the row panel with the two options, so it
                            // joins their group and can clear both.
                            RadioButton rbn = new RadioButton();
                            rbn.Content = "None";
                            ControlTemplate t = (ControlTemplate)this.FindResource("GrayRadio");
                            rbn.Template = t;
                            myPanel.Children.Add(rbn);
                            sectionRB.Add(rbn);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Read/Edit window.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        public void ReadEditWindow(object sender, EventArgs e)
        {
            // This handler expects a Button created by AddRBTabs3Edit or AddRBTabsEdit. The as-cast
            // gives null for any other sender.
            Button btn = sender as Button;
            // Removes the "btn" prefix that the grid builders put in front of the name. For
            // example, "btnRemove" gives "Remove", which is sent on as "Function Remove".
            string btnname = btn.Name.Substring(3);
            // The field is overwritten on every click and keeps the most recent function name
            // after the dialog closes.
            this.functionNameReadEdit = "Function " + btnname;
            // These two names get a message pointing to functions.txt instead of a viewer. In
            // AddRBTabs3Edit the name is only the label's first word, so any label starting with
            // either word is also turned away.
            if (btnname != "LeaveAlone" & btnname != "SetUserShellFolderLocation")
            {
                // The dialog gets the full "Function <name>" text. ShowDialog blocks until the
                // dialog closes, so only one read/edit dialog is open from this window at a time.
                ReadEdit readEdit = new ReadEdit(this.functionNameReadEdit);
                readEdit.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                readEdit.ShowDialog();
            }
            else
            {
                MessageBox.Show(this.functionNameReadEdit + " can not be Read/Edit this way. Please open and edit the 'functions.txt' manually. LeaveAlone option is just a empty placeholder.");
            }
        }

        /// <summary>
        /// Open and read function file.
        /// </summary>
        public void OpenFunctionFile()
        {
            // When the check passes, the whole file replaces functionString. When it fails, the
            // user sees a message and functionString keeps whatever it held before.
            if (this.CheckFileExists(functionFileName))
            {
                this.functionString = System.IO.File.ReadAllText(functionFileName);
            }
            else
            {
                MessageBox.Show(functionFileName + this.sfiledoesnotexistmessage);
            }
        }

        /// <summary>
        /// Open and read ez file.
        /// </summary>
        public void OpenEzFile()
        {
            // No message is shown when this file is missing, and ezString keeps its previous
            // value.
            if (this.CheckFileExists(this.ezFileName))
            {
                this.ezString = System.IO.File.ReadAllText(this.ezFileName);
            }
        }

        /// <summary>
        /// Open and read Advanced file.
        /// </summary>
        public void OpenAdvancedFile()
        {
            // As with the ez file, a missing file is passed over without a message and
            // AdvancedString keeps its previous value.
            if (this.CheckFileExists(this.AdvancedFileName))
            {
                this.AdvancedString = System.IO.File.ReadAllText(this.AdvancedFileName);
            }
        }

        /// <summary>
        /// Open and read data file.
        /// </summary>
        public void OpenDataFile()
        {
            if (this.CheckFileExists(this.dataFileName))
            {
                // The unmodified text stays in dataString. Only the stripped copy below is cut
                // into sections.
                this.dataString = System.IO.File.ReadAllText(this.dataFileName);
                // Line breaks, tabs, double quotes and spaces are removed before searching.
                // Section markers are matched against this stripped text, and every FirstString
                // piece taken from it contains none of these characters.
                string datafilestring = this.dataString.Replace("\n", "").Replace("\r", "").Replace("\t", "").Replace("\"", "").Replace(" ", "");
                // Each section takes two steps in this order. First, SubstractReturn runs on the
                // stripped text with the section's own marker. Then its result is passed with the
                // section's marker and the next section's marker to FirstStringReturn, whose
                // result becomes FirstString.
                int browsersthirdSecSize = this.SubstractReturn(datafilestring, this.browsersthirdSec.FindString);
                // The second marker is always the one for the next section in the chain: browsers,
                // communications, development, document, games, microsofttools, multimediatools,
                // protools, utilities, windowsApps, privacytelemetry, uiperson, onedrive, system,
                // startmenu, uwpapps, gaming, defendersecurity, contextmenu, other. Adding a
                // section means changing its predecessor's second marker here and in the other
                // loaders.
                this.browsersthirdSec.FirstString = this.FirstStringReturn(datafilestring, this.browsersthirdSec.FindString, this.communicationsthirdSec.FindString, browsersthirdSecSize);
                int communicationsthirdSecSize = this.SubstractReturn(datafilestring, this.communicationsthirdSec.FindString);
                this.communicationsthirdSec.FirstString = this.FirstStringReturn(datafilestring, this.communicationsthirdSec.FindString, this.developmentthirdSec.FindString, communicationsthirdSecSize);
                int developmentthirdSecSize = this.SubstractReturn(datafilestring, this.developmentthirdSec.FindString);
                this.developmentthirdSec.FirstString = this.FirstStringReturn(datafilestring, this.developmentthirdSec.FindString, this.documentthirdSec.FindString, developmentthirdSecSize);
                int documentthirdSecSize = this.SubstractReturn(datafilestring, this.documentthirdSec.FindString);
                this.documentthirdSec.FirstString = this.FirstStringReturn(datafilestring, this.documentthirdSec.FindString, this.gamesthirdSec.FindString, documentthirdSecSize);
                int gamesthirdSecSize = this.SubstractReturn(datafilestring, this.gamesthirdSec.FindString);
                this.gamesthirdSec.FirstString = this.FirstStringReturn(datafilestring, this.gamesthirdSec.FindString, this.microsofttoolsthirdSec.FindString, gamesthirdSecSize);
                int microsofttoolsthirdSecSize = this.SubstractReturn(datafilestring, this.microsofttoolsthirdSec.FindString);
                this.microsofttoolsthirdSec.FirstString = this.FirstStringReturn(datafilestring, this.microsofttoolsthirdSec.FindString, this.multimediatoolsthirdSec.FindString, microsofttoolsthirdSecSize);
                int multimediatoolsthirdSecSize = this.SubstractReturn(datafilestring, this.multimediatoolsthirdSec.FindString);
                this.multimediatoolsthirdSec.FirstString = this.FirstStringReturn(datafilestring, this.multimediatoolsthirdSec.FindString, this.protoolsthirdSec.FindString, multimediatoolsthirdSecSize);
                int protoolsthirdSecSize = this.SubstractReturn(datafilestring, this.protoolsthirdSec.FindString);
                this.protoolsthirdSec.FirstString = this.FirstStringReturn(datafilestring, this.protoolsthirdSec.FindString, this.utilitiesthirdSec.FindString, protoolsthirdSecSize);
                int utilitiesthirdSecSize = this.SubstractReturn(datafilestring, this.utilitiesthirdSec.FindString);
                this.utilitiesthirdSec.FirstString = this.FirstStringReturn(datafilestring, this.utilitiesthirdSec.FindString, this.windowsAppsSec.FindString, utilitiesthirdSecSize);
                int windowsAppsSecSize = this.SubstractReturn(datafilestring, this.windowsAppsSec.FindString);
                this.windowsAppsSec.FirstString = this.FirstStringReturn(datafilestring, this.windowsAppsSec.FindString, this.privacytelemetrySec.FindString, windowsAppsSecSize);
                int privacytelemetrySecSize = this.SubstractReturn(datafilestring, this.privacytelemetrySec.FindString);
                this.privacytelemetrySec.FirstString = this.FirstStringReturn(datafilestring, this.privacytelemetrySec.FindString, this.uipersonSec.FindString, privacytelemetrySecSize);
                int uipersonSecSize = this.SubstractReturn(datafilestring, this.uipersonSec.FindString);
                this.uipersonSec.FirstString = this.FirstStringReturn(datafilestring, this.uipersonSec.FindString, this.onedriveSec.FindString, uipersonSecSize);
                int onedriveSecSize = this.SubstractReturn(datafilestring, this.onedriveSec.FindString);
                this.onedriveSec.FirstString = this.FirstStringReturn(datafilestring, this.onedriveSec.FindString, this.systemSec.FindString, onedriveSecSize);
                int systemSecSize = this.SubstractReturn(datafilestring, this.systemSec.FindString);
                this.systemSec.FirstString = this.FirstStringReturn(datafilestring, this.systemSec.FindString, this.startmenuSec.FindString, systemSecSize);
                int startmenuSecSize = this.SubstractReturn(datafilestring, this.startmenuSec.FindString);
                this.startmenuSec.FirstString = this.FirstStringReturn(datafilestring, this.startmenuSec.FindString, this.uwpappsSec.FindString, startmenuSecSize);
                int uwpappsSecSize = this.SubstractReturn(datafilestring, this.uwpappsSec.FindString);
                this.uwpappsSec.FirstString = this.FirstStringReturn(datafilestring, this.uwpappsSec.FindString, this.gamingSec.FindString, uwpappsSecSize);
                int gamingSecSize = this.SubstractReturn(datafilestring, this.gamingSec.FindString);
                this.gamingSec.FirstString = this.FirstStringReturn(datafilestring, this.gamingSec.FindString, this.defendersecuritySec.FindString, gamingSecSize);
                int defendersecuritySecSize = this.SubstractReturn(datafilestring, this.defendersecuritySec.FindString);
                this.defendersecuritySec.FirstString = this.FirstStringReturn(datafilestring, this.defendersecuritySec.FindString, this.contextmenuSec.FindString, defendersecuritySecSize);
                int contextmenuSecSize = this.SubstractReturn(datafilestring, this.contextmenuSec.FindString);
                this.contextmenuSec.FirstString = this.FirstStringReturn(datafilestring, this.contextmenuSec.FindString, this.otherSec.FindString, contextmenuSecSize);
                int otherSecSize = this.SubstractReturn(datafilestring, this.otherSec.FindString);
                // The last section has no follower, so the literal "<#end#>" closes the chain.
                this.otherSec.FirstString = this.FirstStringReturn(datafilestring, this.otherSec.FindString, "<#end#>", otherSecSize);
            }
            else
            {              
                // On a missing file, dataString and every FirstString keep their earlier values.
                MessageBox.Show(this.dataFileName + sfiledoesnotexistmessage);
            }
        }

        /// <summary>
        /// Open and read PS1 Select file.
        /// </summary>
        /// <param name="selectFileName">Select file.</param>
        public void OpenPS1SelectFile(string selectFileName)
        {
            if (this.CheckFileExists(selectFileName))
            {
                // selectString is replaced before the file is checked, so a rejected file still
                // overwrites it. The per-section SelectString values change only when the check
                // succeeds.
                selectString = System.IO.File.ReadAllText(selectFileName);
                // Line breaks, tabs and double quotes are removed, but spaces are kept. This
                // loader matches the FindString2 markers, while the non-PS1 loader matches
                // FindString against text with spaces removed.
                string selectstringOpenPS1SelectFile = selectString.Replace("\n", "").Replace("\r", "").Replace("\t", "").Replace("\"", "");
                int countselectInt = 0;
                // The expected count is the 20 section markers plus the closing ")" marker.
                int selectIntMatch = 21;
                // Each test adds at most 1, no matter how often a marker appears. The total
                // reaches 21 only when every marker is found at least once. The order of the
                // markers is not checked.
                if (selectstringOpenPS1SelectFile.IndexOf(this.browsersthirdSec.FindString2) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenPS1SelectFile.IndexOf(this.communicationsthirdSec.FindString2) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenPS1SelectFile.IndexOf(this.developmentthirdSec.FindString2) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenPS1SelectFile.IndexOf(this.documentthirdSec.FindString2) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenPS1SelectFile.IndexOf(this.gamesthirdSec.FindString2) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenPS1SelectFile.IndexOf(this.microsofttoolsthirdSec.FindString2) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenPS1SelectFile.IndexOf(this.multimediatoolsthirdSec.FindString2) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenPS1SelectFile.IndexOf(this.protoolsthirdSec.FindString2) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenPS1SelectFile.IndexOf(this.utilitiesthirdSec.FindString2) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenPS1SelectFile.IndexOf(this.windowsAppsSec.FindString2) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenPS1SelectFile.IndexOf(this.privacytelemetrySec.FindString2) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenPS1SelectFile.IndexOf(this.uipersonSec.FindString2) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenPS1SelectFile.IndexOf(this.onedriveSec.FindString2) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenPS1SelectFile.IndexOf(this.systemSec.FindString2) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenPS1SelectFile.IndexOf(this.startmenuSec.FindString2) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenPS1SelectFile.IndexOf(this.uwpappsSec.FindString2) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenPS1SelectFile.IndexOf(this.gamingSec.FindString2) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenPS1SelectFile.IndexOf(this.defendersecuritySec.FindString2) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenPS1SelectFile.IndexOf(this.contextmenuSec.FindString2) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenPS1SelectFile.IndexOf(this.otherSec.FindString2) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                // Any ")" anywhere in the text counts here, even one inside a section's content.
                if (selectstringOpenPS1SelectFile.IndexOf(")") != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                // All SelectString values are replaced together only after every marker is found.
                // A file that misses even one marker changes none of them.
                if (countselectInt == selectIntMatch)
                {
                    // This uses the same size-then-slice pair as OpenDataFile, but with
                    // FindString2 markers and the text that still has its spaces. Each section is
                    // bounded by the next section's FindString2.
                    int browsersthirdSec2Size = this.SubstractReturn(selectstringOpenPS1SelectFile, this.browsersthirdSec.FindString2);
                    this.browsersthirdSec.SelectString = this.FirstStringReturn(selectstringOpenPS1SelectFile, this.browsersthirdSec.FindString2, this.communicationsthirdSec.FindString2, browsersthirdSec2Size);
                    int communicationsthirdSec2Size = this.SubstractReturn(selectstringOpenPS1SelectFile, this.communicationsthirdSec.FindString2);
                    this.communicationsthirdSec.SelectString = this.FirstStringReturn(selectstringOpenPS1SelectFile, this.communicationsthirdSec.FindString2, this.developmentthirdSec.FindString2, communicationsthirdSec2Size);
                    int developmentthirdSec2Size = this.SubstractReturn(selectstringOpenPS1SelectFile, this.developmentthirdSec.FindString2);
                    this.developmentthirdSec.SelectString = this.FirstStringReturn(selectstringOpenPS1SelectFile, this.developmentthirdSec.FindString2, this.documentthirdSec.FindString2, developmentthirdSec2Size);
                    int documentthirdSec2Size = this.SubstractReturn(selectstringOpenPS1SelectFile, this.documentthirdSec.FindString2);
                    this.documentthirdSec.SelectString = this.FirstStringReturn(selectstringOpenPS1SelectFile, this.documentthirdSec.FindString2, this.gamesthirdSec.FindString2, documentthirdSec2Size);
                    int gamesthirdSec2Size = this.SubstractReturn(selectstringOpenPS1SelectFile, this.gamesthirdSec.FindString2);
                    this.gamesthirdSec.SelectString = this.FirstStringReturn(selectstringOpenPS1SelectFile, this.gamesthirdSec.FindString2, this.microsofttoolsthirdSec.FindString2, gamesthirdSec2Size);
                    int microsofttoolsthirdSec2Size = this.SubstractReturn(selectstringOpenPS1SelectFile, this.microsofttoolsthirdSec.FindString2);
                    this.microsofttoolsthirdSec.SelectString = this.FirstStringReturn(selectstringOpenPS1SelectFile, this.microsofttoolsthirdSec.FindString2, this.multimediatoolsthirdSec.FindString2, microsofttoolsthirdSec2Size);
                    int multimediatoolsthirdSec2Size = this.SubstractReturn(selectstringOpenPS1SelectFile, this.multimediatoolsthirdSec.FindString2);
                    this.multimediatoolsthirdSec.SelectString = this.FirstStringReturn(selectstringOpenPS1SelectFile, this.multimediatoolsthirdSec.FindString2, this.protoolsthirdSec.FindString2, multimediatoolsthirdSec2Size);
                    int protoolsthirdSec2Size = this.SubstractReturn(selectstringOpenPS1SelectFile, this.protoolsthirdSec.FindString2);
                    this.protoolsthirdSec.SelectString = this.FirstStringReturn(selectstringOpenPS1SelectFile, this.protoolsthirdSec.FindString2, this.utilitiesthirdSec.FindString2, protoolsthirdSec2Size);
                    int utilitiesthirdSec2Size = this.SubstractReturn(selectstringOpenPS1SelectFile, this.utilitiesthirdSec.FindString2);
                    this.utilitiesthirdSec.SelectString = this.FirstStringReturn(selectstringOpenPS1SelectFile, this.utilitiesthirdSec.FindString2, this.windowsAppsSec.FindString2, utilitiesthirdSec2Size);
                    int windowsAppsSec2Size = this.SubstractReturn(selectstringOpenPS1SelectFile, this.windowsAppsSec.FindString2);
                    this.windowsAppsSec.SelectString = this.FirstStringReturn(selectstringOpenPS1SelectFile, this.windowsAppsSec.FindString2, this.privacytelemetrySec.FindString2, windowsAppsSec2Size);
                    int privacytelemetrySec2Size = this.SubstractReturn(selectstringOpenPS1SelectFile, this.privacytelemetrySec.FindString2);
                    this.privacytelemetrySec.SelectString = this.FirstStringReturn(selectstringOpenPS1SelectFile, this.privacytelemetrySec.FindString2, this.uipersonSec.FindString2, privacytelemetrySec2Size);
                    int uipersonSec2Size = this.SubstractReturn(selectstringOpenPS1SelectFile, this.uipersonSec.FindString2);
                    this.uipersonSec.SelectString = this.FirstStringReturn(selectstringOpenPS1SelectFile, this.uipersonSec.FindString2, this.onedriveSec.FindString2, uipersonSec2Size);
                    int onedriveSec2Size = this.SubstractReturn(selectstringOpenPS1SelectFile, this.onedriveSec.FindString2);
                    this.onedriveSec.SelectString = this.FirstStringReturn(selectstringOpenPS1SelectFile, this.onedriveSec.FindString2, this.systemSec.FindString2, onedriveSec2Size);
                    int systemSec2Size = this.SubstractReturn(selectstringOpenPS1SelectFile, this.systemSec.FindString2);
                    this.systemSec.SelectString = this.FirstStringReturn(selectstringOpenPS1SelectFile, this.systemSec.FindString2, this.startmenuSec.FindString2, systemSec2Size);
                    int startmenuSec2Size = this.SubstractReturn(selectstringOpenPS1SelectFile, this.startmenuSec.FindString2);
                    this.startmenuSec.SelectString = this.FirstStringReturn(selectstringOpenPS1SelectFile, this.startmenuSec.FindString2, this.uwpappsSec.FindString2, startmenuSec2Size);
                    int uwpappsSec2Size = this.SubstractReturn(selectstringOpenPS1SelectFile, this.uwpappsSec.FindString2);
                    this.uwpappsSec.SelectString = this.FirstStringReturn(selectstringOpenPS1SelectFile, this.uwpappsSec.FindString2, this.gamingSec.FindString2, uwpappsSec2Size);
                    int gamingSec2Size = this.SubstractReturn(selectstringOpenPS1SelectFile, this.gamingSec.FindString2);
                    this.gamingSec.SelectString = this.FirstStringReturn(selectstringOpenPS1SelectFile, this.gamingSec.FindString2, this.defendersecuritySec.FindString2, gamingSec2Size);
                    int defendersecuritySec2Size = this.SubstractReturn(selectstringOpenPS1SelectFile, this.defendersecuritySec.FindString2);
                    this.defendersecuritySec.SelectString = this.FirstStringReturn(selectstringOpenPS1SelectFile, this.defendersecuritySec.FindString2, this.contextmenuSec.FindString2, defendersecuritySec2Size);
                    int contextmenuSec2Size = this.SubstractReturn(selectstringOpenPS1SelectFile, this.contextmenuSec.FindString2);
                    this.contextmenuSec.SelectString = this.FirstStringReturn(selectstringOpenPS1SelectFile, this.contextmenuSec.FindString2, this.otherSec.FindString2, contextmenuSec2Size);
                    int otherSec2Size = this.SubstractReturn(selectstringOpenPS1SelectFile, this.otherSec.FindString2);
                    // The last section ends at ")" instead of "<#end#>".
                    this.otherSec.SelectString = this.FirstStringReturn(selectstringOpenPS1SelectFile, this.otherSec.FindString2, ")", otherSec2Size);

                    // This status message puts a space between the file name and the message text.
                    // OpenSelectFile does not.
                    this.lblStatus.Text = selectFileName + " " + this.srbtnselectionfileloadmessage;
                }
                else
                {
                    // An incomplete file only shows a message. The earlier SelectString values
                    // stay in place, and selectString already holds the rejected text.
                    MessageBox.Show(selectFileName + " " + this.srbtnselectionfileloadnotcompmessage);
                }
            }
            else
            {
                // A missing file leaves selectString and every SelectString unchanged.
                MessageBox.Show(selectFileName + this.srbtnselectionfilenotfoundmessage);
            }
        }

        /// <summary>
        /// Open and read Select file.
        /// </summary>
        public void OpenSelectFile(string selectFileName)
        {
            if (this.CheckFileExists(selectFileName))
            {
                // As in the PS1 loader, selectString is overwritten before the completeness check
                // runs.
                selectString = System.IO.File.ReadAllText(selectFileName);
                // This uses the same stripping as OpenDataFile, with spaces removed, so the
                // FindString markers match here as they do for the data file.
                string selectstringOpenSelectFile = selectString.Replace("\n", "").Replace("\r", "").Replace("\t", "").Replace("\"", "").Replace(" ", "");
                int countselectInt = 0;
                // The expected count is the 20 FindString markers plus "<#end#>".
                int selectIntMatch = 21;
                if (selectstringOpenSelectFile.IndexOf(this.browsersthirdSec.FindString) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenSelectFile.IndexOf(this.communicationsthirdSec.FindString) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenSelectFile.IndexOf(this.developmentthirdSec.FindString) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenSelectFile.IndexOf(this.documentthirdSec.FindString) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenSelectFile.IndexOf(this.gamesthirdSec.FindString) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenSelectFile.IndexOf(this.microsofttoolsthirdSec.FindString) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenSelectFile.IndexOf(this.multimediatoolsthirdSec.FindString) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenSelectFile.IndexOf(this.protoolsthirdSec.FindString) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenSelectFile.IndexOf(this.utilitiesthirdSec.FindString) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenSelectFile.IndexOf(this.windowsAppsSec.FindString) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenSelectFile.IndexOf(this.privacytelemetrySec.FindString) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenSelectFile.IndexOf(this.uipersonSec.FindString) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenSelectFile.IndexOf(this.onedriveSec.FindString) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenSelectFile.IndexOf(this.systemSec.FindString) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenSelectFile.IndexOf(this.startmenuSec.FindString) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenSelectFile.IndexOf(this.uwpappsSec.FindString) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenSelectFile.IndexOf(this.gamingSec.FindString) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenSelectFile.IndexOf(this.defendersecuritySec.FindString) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenSelectFile.IndexOf(this.contextmenuSec.FindString) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                if (selectstringOpenSelectFile.IndexOf(this.otherSec.FindString) != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                // The end marker counts once if it is present. As with the section markers,
                // position and repeats are not checked.
                if (selectstringOpenSelectFile.IndexOf("<#end#>") != -1)
                {
                    countselectInt = countselectInt + 1;
                }

                // SelectString values are written only when all 21 markers are found, so a partial
                // file never leaves some sections updated and others not.
                if (countselectInt == selectIntMatch)
                {
                    int browsersthirdSec2Size = this.SubstractReturn(selectstringOpenSelectFile, this.browsersthirdSec.FindString);
                    this.browsersthirdSec.SelectString = this.FirstStringReturn(selectstringOpenSelectFile, this.browsersthirdSec.FindString, this.communicationsthirdSec.FindString, browsersthirdSec2Size);
                    int communicationsthirdSec2Size = this.SubstractReturn(selectstringOpenSelectFile, this.communicationsthirdSec.FindString);
                    this.communicationsthirdSec.SelectString = this.FirstStringReturn(selectstringOpenSelectFile, this.communicationsthirdSec.FindString, this.developmentthirdSec.FindString, communicationsthirdSec2Size);
                    int developmentthirdSec2Size = this.SubstractReturn(selectstringOpenSelectFile, this.developmentthirdSec.FindString);
                    this.developmentthirdSec.SelectString = this.FirstStringReturn(selectstringOpenSelectFile, this.developmentthirdSec.FindString, this.documentthirdSec.FindString, developmentthirdSec2Size);
                    int documentthirdSec2Size = this.SubstractReturn(selectstringOpenSelectFile, this.documentthirdSec.FindString);
                    this.documentthirdSec.SelectString = this.FirstStringReturn(selectstringOpenSelectFile, this.documentthirdSec.FindString, this.gamesthirdSec.FindString, documentthirdSec2Size);
                    int gamesthirdSec2Size = this.SubstractReturn(selectstringOpenSelectFile, this.gamesthirdSec.FindString);
                    this.gamesthirdSec.SelectString = this.FirstStringReturn(selectstringOpenSelectFile, this.gamesthirdSec.FindString, this.microsofttoolsthirdSec.FindString, gamesthirdSec2Size);
                    int microsofttoolsthirdSec2Size = this.SubstractReturn(selectstringOpenSelectFile, this.microsofttoolsthirdSec.FindString);
                    this.microsofttoolsthirdSec.SelectString = this.FirstStringReturn(selectstringOpenSelectFile, this.microsofttoolsthirdSec.FindString, this.multimediatoolsthirdSec.FindString, microsofttoolsthirdSec2Size);
                    int multimediatoolsthirdSec2Size = this.SubstractReturn(selectstringOpenSelectFile, this.multimediatoolsthirdSec.FindString);
                    this.multimediatoolsthirdSec.SelectString = this.FirstStringReturn(selectstringOpenSelectFile, this.multimediatoolsthirdSec.FindString, this.protoolsthirdSec.FindString, multimediatoolsthirdSec2Size);
                    int protoolsthirdSec2Size = this.SubstractReturn(selectstringOpenSelectFile, this.protoolsthirdSec.FindString);
                    this.protoolsthirdSec.SelectString = this.FirstStringReturn(selectstringOpenSelectFile, this.protoolsthirdSec.FindString, this.utilitiesthirdSec.FindString, protoolsthirdSec2Size);
                    int utilitiesthirdSec2Size = this.SubstractReturn(selectstringOpenSelectFile, this.utilitiesthirdSec.FindString);
                    this.utilitiesthirdSec.SelectString = this.FirstStringReturn(selectstringOpenSelectFile, this.utilitiesthirdSec.FindString, this.windowsAppsSec.FindString, utilitiesthirdSec2Size);
                    int windowsAppsSec2Size = this.SubstractReturn(selectstringOpenSelectFile, this.windowsAppsSec.FindString);
                    this.windowsAppsSec.SelectString = this.FirstStringReturn(selectstringOpenSelectFile, this.windowsAppsSec.FindString, this.privacytelemetrySec.FindString, windowsAppsSec2Size);
                    int privacytelemetrySec2Size = this.SubstractReturn(selectstringOpenSelectFile, this.privacytelemetrySec.FindString);
                    this.privacytelemetrySec.SelectString = this.FirstStringReturn(selectstringOpenSelectFile, this.privacytelemetrySec.FindString, this.uipersonSec.FindString, privacytelemetrySec2Size);
                    int uipersonSec2Size = this.SubstractReturn(selectstringOpenSelectFile, this.uipersonSec.FindString);
                    this.uipersonSec.SelectString = this.FirstStringReturn(selectstringOpenSelectFile, this.uipersonSec.FindString, this.onedriveSec.FindString, uipersonSec2Size);
                    int onedriveSec2Size = this.SubstractReturn(selectstringOpenSelectFile, this.onedriveSec.FindString);
                    this.onedriveSec.SelectString = this.FirstStringReturn(selectstringOpenSelectFile, this.onedriveSec.FindString, this.systemSec.FindString, onedriveSec2Size);
                    int systemSec2Size = this.SubstractReturn(selectstringOpenSelectFile, this.systemSec.FindString);
                    this.systemSec.SelectString = this.FirstStringReturn(selectstringOpenSelectFile, this.systemSec.FindString, this.startmenuSec.FindString, systemSec2Size);
                    int startmenuSec2Size = this.SubstractReturn(selectstringOpenSelectFile, this.startmenuSec.FindString);
                    this.startmenuSec.SelectString = this.FirstStringReturn(selectstringOpenSelectFile, this.startmenuSec.FindString, this.uwpappsSec.FindString, startmenuSec2Size);
                    int uwpappsSec2Size = this.SubstractReturn(selectstringOpenSelectFile, this.uwpappsSec.FindString);
                    this.uwpappsSec.SelectString = this.FirstStringReturn(selectstringOpenSelectFile, this.uwpappsSec.FindString, this.gamingSec.FindString, uwpappsSec2Size);
                    int gamingSec2Size = this.SubstractReturn(selectstringOpenSelectFile, this.gamingSec.FindString);
                    this.gamingSec.SelectString = this.FirstStringReturn(selectstringOpenSelectFile, this.gamingSec.FindString, this.defendersecuritySec.FindString, gamingSec2Size);
                    int defendersecuritySec2Size = this.SubstractReturn(selectstringOpenSelectFile, this.defendersecuritySec.FindString);
                    this.defendersecuritySec.SelectString = this.FirstStringReturn(selectstringOpenSelectFile, this.defendersecuritySec.FindString, this.contextmenuSec.FindString, defendersecuritySec2Size);
                    int contextmenuSec2Size = this.SubstractReturn(selectstringOpenSelectFile, this.contextmenuSec.FindString);
                    this.contextmenuSec.SelectString = this.FirstStringReturn(selectstringOpenSelectFile, this.contextmenuSec.FindString, this.otherSec.FindString, contextmenuSec2Size);
                    int otherSec2Size = this.SubstractReturn(selectstringOpenSelectFile, this.otherSec.FindString);
                    // The last section is closed by "<#end#>", matching the data file's layout.
                    this.otherSec.SelectString = this.FirstStringReturn(selectstringOpenSelectFile, this.otherSec.FindString, "<#end#>", otherSec2Size);

                    // The status label shows the loaded file name directly followed by the load
                    // message, with no space between them.
                    this.lblStatus.Text = selectFileName + this.srbtnselectionfileloadmessage;
                }
                else
                {
                    // Nothing from the sections is stored. Only selectString holds the rejected
                    // file's text.
                    MessageBox.Show(selectFileName + this.srbtnselectionfileloadnotcompmessage);
                }
            }
            else
            {
                MessageBox.Show(selectFileName + srbtnselectionfilenotfoundmessage);
            }
        }

        /// <summary>
        /// Open and read UI selection file.
        /// </summary>
        public void OpenUIFileSelection(string UIFileNameSelection)
        {
            if (this.CheckFileExists(UIFileNameSelection))
            {
                // The whole file replaces UIString without any parsing. A missing file shows a
                // message and UIString keeps its old value.
                this.UIString = System.IO.File.ReadAllText(UIFileNameSelection);
            }
            else
            {
                MessageBox.Show(UIFileNameSelection + this.sfiledoesnotexistmessage);
            }
        }

        /// <summary>
        /// Open and read ToolTip selection file.
        /// </summary>
        public void OpenToolTipFileSelection(string tooltipFileNameSelection)
        {
            if (this.CheckFileExists(tooltipFileNameSelection))
            {
                this.tooltipString = System.IO.File.ReadAllText(tooltipFileNameSelection);
                // Only line breaks are removed. Tabs, quotes and spaces stay in the tooltip text,
                // and the FindString markers are searched in this text.
                string tooltiptofillstringOpenToolTipFileSelection = this.tooltipString.Replace("\n", "").Replace("\r", "");
                // Each section's ToolTipString comes from the same
                // SubstractReturn-then-FirstStringReturn pair, bounded by the next section's
                // FindString. Unlike the selection loaders, this runs with no marker-count check.
                int browsersthirdSecSize = this.SubstractReturn(tooltiptofillstringOpenToolTipFileSelection, this.browsersthirdSec.FindString);
                this.browsersthirdSec.ToolTipString = this.FirstStringReturn(tooltiptofillstringOpenToolTipFileSelection, this.browsersthirdSec.FindString, this.communicationsthirdSec.FindString, browsersthirdSecSize);
                int communicationsthirdSecSize = this.SubstractReturn(tooltiptofillstringOpenToolTipFileSelection, this.communicationsthirdSec.FindString);
                this.communicationsthirdSec.ToolTipString = this.FirstStringReturn(tooltiptofillstringOpenToolTipFileSelection, this.communicationsthirdSec.FindString, this.developmentthirdSec.FindString, communicationsthirdSecSize);
                int developmentthirdSecSize = this.SubstractReturn(tooltiptofillstringOpenToolTipFileSelection, this.developmentthirdSec.FindString);
                this.developmentthirdSec.ToolTipString = this.FirstStringReturn(tooltiptofillstringOpenToolTipFileSelection, this.developmentthirdSec.FindString, this.documentthirdSec.FindString, developmentthirdSecSize);
                int documentthirdSecSize = this.SubstractReturn(tooltiptofillstringOpenToolTipFileSelection, this.documentthirdSec.FindString);
                this.documentthirdSec.ToolTipString = this.FirstStringReturn(tooltiptofillstringOpenToolTipFileSelection, this.documentthirdSec.FindString, this.gamesthirdSec.FindString, documentthirdSecSize);
                int gamesthirdSecSize = this.SubstractReturn(tooltiptofillstringOpenToolTipFileSelection, this.gamesthirdSec.FindString);
                this.gamesthirdSec.ToolTipString = this.FirstStringReturn(tooltiptofillstringOpenToolTipFileSelection, this.gamesthirdSec.FindString, this.microsofttoolsthirdSec.FindString, gamesthirdSecSize);
                int microsofttoolsthirdSecSize = this.SubstractReturn(tooltiptofillstringOpenToolTipFileSelection, this.microsofttoolsthirdSec.FindString);
                this.microsofttoolsthirdSec.ToolTipString = this.FirstStringReturn(tooltiptofillstringOpenToolTipFileSelection, this.microsofttoolsthirdSec.FindString, this.multimediatoolsthirdSec.FindString, microsofttoolsthirdSecSize);
                int multimediatoolsthirdSecSize = this.SubstractReturn(tooltiptofillstringOpenToolTipFileSelection, this.multimediatoolsthirdSec.FindString);
                this.multimediatoolsthirdSec.ToolTipString = this.FirstStringReturn(tooltiptofillstringOpenToolTipFileSelection, this.multimediatoolsthirdSec.FindString, this.protoolsthirdSec.FindString, multimediatoolsthirdSecSize);
                int protoolsthirdSecSize = this.SubstractReturn(tooltiptofillstringOpenToolTipFileSelection, this.protoolsthirdSec.FindString);
                this.protoolsthirdSec.ToolTipString = this.FirstStringReturn(tooltiptofillstringOpenToolTipFileSelection, this.protoolsthirdSec.FindString, this.utilitiesthirdSec.FindString, protoolsthirdSecSize);
                int utilitiesthirdSecSize = this.SubstractReturn(tooltiptofillstringOpenToolTipFileSelection, this.utilitiesthirdSec.FindString);
                this.utilitiesthirdSec.ToolTipString = this.FirstStringReturn(tooltiptofillstringOpenToolTipFileSelection, this.utilitiesthirdSec.FindString, this.windowsAppsSec.FindString, utilitiesthirdSecSize);
                int windowsAppsSecSize = this.SubstractReturn(tooltiptofillstringOpenToolTipFileSelection, this.windowsAppsSec.FindString);
                this.windowsAppsSec.ToolTipString = this.FirstStringReturn(tooltiptofillstringOpenToolTipFileSelection, this.windowsAppsSec.FindString, this.privacytelemetrySec.FindString, windowsAppsSecSize);
                int privacytelemetrySecSize = this.SubstractReturn(tooltiptofillstringOpenToolTipFileSelection, this.privacytelemetrySec.FindString);
                this.privacytelemetrySec.ToolTipString = this.FirstStringReturn(tooltiptofillstringOpenToolTipFileSelection, this.privacytelemetrySec.FindString, this.uipersonSec.FindString, privacytelemetrySecSize);
                int uipersonSecSize = this.SubstractReturn(tooltiptofillstringOpenToolTipFileSelection, this.uipersonSec.FindString);
                this.uipersonSec.ToolTipString = this.FirstStringReturn(tooltiptofillstringOpenToolTipFileSelection, this.uipersonSec.FindString, this.onedriveSec.FindString, uipersonSecSize);
                int onedriveSecSize = this.SubstractReturn(tooltiptofillstringOpenToolTipFileSelection, this.onedriveSec.FindString);
                this.onedriveSec.ToolTipString = this.FirstStringReturn(tooltiptofillstringOpenToolTipFileSelection, this.onedriveSec.FindString, this.systemSec.FindString, onedriveSecSize);
                int systemSecSize = this.SubstractReturn(tooltiptofillstringOpenToolTipFileSelection, this.systemSec.FindString);
                this.systemSec.ToolTipString = this.FirstStringReturn(tooltiptofillstringOpenToolTipFileSelection, this.systemSec.FindString, this.startmenuSec.FindString, systemSecSize);
                int startmenuSecSize = this.SubstractReturn(tooltiptofillstringOpenToolTipFileSelection, this.startmenuSec.FindString);
                this.startmenuSec.ToolTipString = this.FirstStringReturn(tooltiptofillstringOpenToolTipFileSelection, this.startmenuSec.FindString, this.uwpappsSec.FindString, startmenuSecSize);
                int uwpappsSecSize = this.SubstractReturn(tooltiptofillstringOpenToolTipFileSelection, this.uwpappsSec.FindString);
                this.uwpappsSec.ToolTipString = this.FirstStringReturn(tooltiptofillstringOpenToolTipFileSelection, this.uwpappsSec.FindString, this.gamingSec.FindString, uwpappsSecSize);
                int gamingSecSize = this.SubstractReturn(tooltiptofillstringOpenToolTipFileSelection, this.gamingSec.FindString);
                this.gamingSec.ToolTipString = this.FirstStringReturn(tooltiptofillstringOpenToolTipFileSelection, this.gamingSec.FindString, this.defendersecuritySec.FindString, gamingSecSize);
                int defendersecuritySecSize = this.SubstractReturn(tooltiptofillstringOpenToolTipFileSelection, this.defendersecuritySec.FindString);
                this.defendersecuritySec.ToolTipString = this.FirstStringReturn(tooltiptofillstringOpenToolTipFileSelection, this.defendersecuritySec.FindString, this.contextmenuSec.FindString, defendersecuritySecSize);
                int contextmenuSecSize = this.SubstractReturn(tooltiptofillstringOpenToolTipFileSelection, this.contextmenuSec.FindString);
                this.contextmenuSec.ToolTipString = this.FirstStringReturn(tooltiptofillstringOpenToolTipFileSelection, this.contextmenuSec.FindString, this.otherSec.FindString, contextmenuSecSize);
                int otherSecSize = this.SubstractReturn(tooltiptofillstringOpenToolTipFileSelection, this.otherSec.FindString);
                // "<#end#>" closes the last tooltip section, as it does in the data and plain
                // selection files.
                this.otherSec.ToolTipString = this.FirstStringReturn(tooltiptofillstringOpenToolTipFileSelection, this.otherSec.FindString, "<#end#>", otherSecSize);
            }
            else
            {
                // On a missing file, tooltipString and every ToolTipString keep their earlier
                // values.
                MessageBox.Show(tooltipFileNameSelection + this.sfiledoesnotexistmessage);
            }
        }
    }
}
