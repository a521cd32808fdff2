/*
 * Builds the radio-button rows for each tweak category tab and re-skins those buttons when the
 * user switches between the ModernWpf dark and light themes. Each add method splits a section's
 * string list into rows of two or three option buttons followed by a "None" button. It spreads the
 * rows over three column panels inside the tab's StackPanel and appends every button, in creation
 * order, to the section's RadioButtons list. The recolour methods depend on that order: they walk
 * the list in strides equal to the row width and pick templates by position, so Recolour pairs
 * with the two-option layout and Recolour3 with the three-option layout. The theme handlers set
 * the application theme, re-skin every section, record the theme name in themeDarkLight and then
 * raise a click on the search button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using ModernWpf;

namespace Windows11Debloater
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Fills every category tab in one pass. None of the add methods clear the panel or the
        /// list they are given, so calling this a second time appends another set of column panels
        /// to each tab and another set of buttons to each RadioButtons list.
        /// </summary>
        public void FunctionAddRBTabsNormal()
        {
            // Add each category of radio button tweaks to their respective tab
            AddRBTabsNormal(bttiStackPanel, browsersthirdSec.StringList, browsersthirdSec.RadioButtons);
            AddRBTabsNormal(comttiStackPanel, communicationsthirdSec.StringList, communicationsthirdSec.RadioButtons);
            AddRBTabsNormal(devttiStackPanel, developmentthirdSec.StringList, developmentthirdSec.RadioButtons);
            AddRBTabsNormal(docttiStackPanel, documentthirdSec.StringList, documentthirdSec.RadioButtons);
            AddRBTabsNormal(gamesttiStackPanel, gamesthirdSec.StringList, gamesthirdSec.RadioButtons);
            AddRBTabsNormal(mictttiStackPanel, microsofttoolsthirdSec.StringList, microsofttoolsthirdSec.RadioButtons);
            AddRBTabsNormal(multtiStackPanel, multimediatoolsthirdSec.StringList, multimediatoolsthirdSec.RadioButtons);
            AddRBTabsNormal(protttiStackPanel, protoolsthirdSec.StringList, protoolsthirdSec.RadioButtons);
            AddRBTabsNormal(uttiStackPanel, utilitiesthirdSec.StringList, utilitiesthirdSec.RadioButtons);
            AddRBTabsNormal(waStackPanel, windowsAppsSec.StringList, windowsAppsSec.RadioButtons);
            AddRBTabsNormal(ptStackPanel, privacytelemetrySec.StringList, privacytelemetrySec.RadioButtons);
            AddRBTabsNormal(upStackPanel, uipersonSec.StringList, uipersonSec.RadioButtons);
            AddRBTabsNormal(odStackPanel, onedriveSec.StringList, onedriveSec.RadioButtons);
            AddRBTabsNormal(sysStackPanel, systemSec.StringList, systemSec.RadioButtons);
            AddRBTabsNormal(smStackPanel, startmenuSec.StringList, startmenuSec.RadioButtons);
            AddRBTabsNormal(uaStackPanel, uwpappsSec.StringList, uwpappsSec.RadioButtons);
            AddRBTabsNormal(gStackPanel, gamingSec.StringList, gamingSec.RadioButtons);
            AddRBTabsNormal(dsStackPanel, defendersecuritySec.StringList, defendersecuritySec.RadioButtons);
            AddRBTabsNormal(cStackPanel, contextmenuSec.StringList, contextmenuSec.RadioButtons);
            // otherSec is the only section built three options per row, so DarkModeRB and
            // LightModeRB must recolour it with Recolour3 instead of Recolour.
            AddRBTabs3Normal(oStackPanel, otherSec.StringList, otherSec.RadioButtons);
            // Runs last, after every section's RadioButtons list has been filled.
            AddToolTipToRb();
        }

        /// <summary>
        /// Switches the whole application to the ModernWpf dark theme, then swaps the radio-button
        /// templates, because the templates are assigned in code and do not follow the theme
        /// change.
        /// </summary>
        private void Dark_Click(object sender, RoutedEventArgs e)
        {            
            ThemeManager.Current.ApplicationTheme = ApplicationTheme.Dark;
            DarkModeRB();
            // Set before lblStatusColour runs, so any read of themeDarkLight during that call sees
            // the new theme name.
            themeDarkLight = "Dark";            
            lblStatusColour();
            // RaiseEvent fires the routed Click event on btnsearch, so its Click handlers run just
            // as if the user had pressed the button.
            btnsearch.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
        }

        /// <summary>
        /// Mirror of Dark_Click for the light theme, with the same order of steps.
        /// </summary>
        private void Light_Click(object sender, RoutedEventArgs e)
        {
            ThemeManager.Current.ApplicationTheme = ApplicationTheme.Light;
            LightModeRB();
            themeDarkLight = "Light";           
            lblStatusColour();
            btnsearch.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
        }

        /// <summary>
        /// Pairs each section with the recolour method whose stride matches how the section was
        /// built. The nineteen two-option sections use Recolour (stride 3), and otherSec uses
        /// Recolour3 (stride 4).
        /// </summary>
        public void DarkModeRB()
        {
            // for each thirdlevel tab, 1st section 
            Recolour(browsersthirdSec.RadioButtons, "dark");
            Recolour(communicationsthirdSec.RadioButtons, "dark");
            Recolour(developmentthirdSec.RadioButtons, "dark");
            Recolour(documentthirdSec.RadioButtons, "dark");
            Recolour(gamesthirdSec.RadioButtons, "dark");
            Recolour(microsofttoolsthirdSec.RadioButtons, "dark");
            Recolour(multimediatoolsthirdSec.RadioButtons, "dark");
            Recolour(protoolsthirdSec.RadioButtons, "dark");
            Recolour(utilitiesthirdSec.RadioButtons, "dark");
            Recolour(windowsAppsSec.RadioButtons, "dark");
            Recolour(privacytelemetrySec.RadioButtons, "dark");
            Recolour(uipersonSec.RadioButtons, "dark");
            Recolour(onedriveSec.RadioButtons, "dark");
            Recolour(systemSec.RadioButtons, "dark");
            Recolour(startmenuSec.RadioButtons, "dark");
            Recolour(uwpappsSec.RadioButtons, "dark");
            Recolour(gamingSec.RadioButtons, "dark");
            Recolour(defendersecuritySec.RadioButtons, "dark");
            Recolour(contextmenuSec.RadioButtons, "dark");
            Recolour3(otherSec.RadioButtons, "dark");
        }
        /// <summary>
        /// Same pairing as DarkModeRB, passing "light" so the SkyBlueRadio and PowderBlueRadio
        /// templates are restored.
        /// </summary>
        public void LightModeRB()
        {
            // for each thirdlevel tab, 1st section 
            Recolour(browsersthirdSec.RadioButtons, "light");
            Recolour(communicationsthirdSec.RadioButtons, "light");
            Recolour(developmentthirdSec.RadioButtons, "light");
            Recolour(documentthirdSec.RadioButtons, "light");
            Recolour(gamesthirdSec.RadioButtons,  "light");
            Recolour(microsofttoolsthirdSec.RadioButtons, "light");
            Recolour(multimediatoolsthirdSec.RadioButtons,  "light");
            Recolour(protoolsthirdSec.RadioButtons,  "light");
            Recolour(utilitiesthirdSec.RadioButtons, "light");
            Recolour(windowsAppsSec.RadioButtons, "light");
            Recolour(privacytelemetrySec.RadioButtons, "light");
            Recolour(uipersonSec.RadioButtons, "light");
            Recolour(onedriveSec.RadioButtons, "light");
            Recolour(systemSec.RadioButtons, "light");
            Recolour(startmenuSec.RadioButtons, "light");
            Recolour(uwpappsSec.RadioButtons, "light");
            Recolour(gamingSec.RadioButtons, "light");
            Recolour(defendersecuritySec.RadioButtons, "light");
            Recolour(contextmenuSec.RadioButtons, "light");
            Recolour3(otherSec.RadioButtons, "light");
        }

        /// <summary>
        /// Reassigns templates by position and relies on the list layout built by AddRBTabsNormal:
        /// first option, second option, "None", repeated once per row.
        /// </summary>
        public void Recolour(List<RadioButton> sectionRB, string c)
        {
            // Stride 3 lands on the first option of each row. For example, row 0 is indexes 0, 1
            // and 2, and row 1 is 3, 4 and 5. The "None" button at i + 2 is never touched, so it
            // keeps its own style. The list count must be a multiple of 3; with 7 entries, i = 6
            // makes sectionRB[7] throw ArgumentOutOfRangeException.
            for (int i = 0; i < sectionRB.Count; i = i + 3)
            {
                ControlTemplate t;
                // The comparison is exact and case-sensitive. Any value other than "light",
                // including "Light", takes the dark branch.
                if (c == "light")
                {
                    t = (ControlTemplate)this.FindResource("SkyBlueRadio");
                }
                else
                {
                    // FindResource throws if the key is found nowhere in the resource lookup
                    // chain, and the direct cast throws if the resource is not a ControlTemplate.
                    t = (ControlTemplate)this.FindResource("DarkModeLight");
                }
                sectionRB[i].Template = t;

                if (c == "light")
                {
                    t = (ControlTemplate)this.FindResource("PowderBlueRadio");
                }
                else
                {
                    t = (ControlTemplate)this.FindResource("DarkModeDark");
                }
                // The second option of the row gets the darker template of the pair:
                // PowderBlueRadio in light mode and DarkModeDark in dark mode.
                sectionRB[i + 1].Template = t;

                // The add methods set a plain string as Content, which fails this test. Only a
                // first-column button whose content is already a TextBlock gets rebuilt with a
                // foreground that contrasts with the theme, and the second column is never
                // rebuilt.
                if (sectionRB[i].Content is TextBlock)
                {
                    string tbstr = "";
                    TextBlock tb = sectionRB[i].Content as TextBlock;
                    tbstr = tb.Text;
                    // A new TextBlock is created with the copied text instead of changing the old
                    // one. Wrapping, size 11 and the black or white foreground are fixed here, so
                    // any other property the old TextBlock carried is dropped.
                    if (c == "light")
                        sectionRB[i].Content = new TextBlock { Text = tbstr, TextWrapping = TextWrapping.Wrap, FontSize = 11, Foreground = Brushes.Black };
                    else
                        sectionRB[i].Content = new TextBlock { Text = tbstr, TextWrapping = TextWrapping.Wrap, FontSize = 11, Foreground = Brushes.White };
                }
            }
        }
        /// <summary>
        /// Counterpart of Recolour for the AddRBTabs3Normal layout: three options followed by
        /// "None" in each row.
        /// </summary>
        public void Recolour3(List<RadioButton> sectionRB, string c)
        {
            // Stride 4 lands on each row's first option. Row 0 is indexes 0 to 3 and row 1 is 4 to
            // 7, and index i + 3, the "None" button, is skipped. The list count must be a multiple
            // of 4, or i + 1 or i + 2 runs past the end.
            for (int i = 0; i < sectionRB.Count; i = i + 4)
            {
                ControlTemplate t;
                if (c == "light")
                {
                    t = (ControlTemplate)this.FindResource("SkyBlueRadio");
                }
                else
                {
                    t = (ControlTemplate)this.FindResource("DarkModeLight");
                }
                sectionRB[i].Template = t;

                if (c == "light")
                {
                    t = (ControlTemplate)this.FindResource("PowderBlueRadio");
                }
                else
                {
                    t = (ControlTemplate)this.FindResource("DarkModeDark");
                }
                sectionRB[i + 1].Template = t;

                if (c == "light")
                {
                    t = (ControlTemplate)this.FindResource("PowderBlueRadio");
                }
                else
                {
                    t = (ControlTemplate)this.FindResource("DarkModeDark");
                }
                // The third option reuses the second option's template, matching AddRBTabs3Normal,
                // where every column after the first gets PowderBlueRadio. Unlike Recolour, no
                // TextBlock content is rebuilt here.
                sectionRB[i + 2].Template = t;
            }
        }

        // Add a list panel of radio buttons to a selected tab
        public void AddRBTabs3Normal(StackPanel sectionSP, List<string> sectionSL, List<RadioButton> sectionRB)
        {
            // k is the index into sectionSL and advances once per option slot across all rows, not
            // once per button created.
            int k = 0;
            // Integer division sets the row count. For example, 10 strings give 3 rows, so only
            // strings 0 to 8 get buttons and string 9 is never reached.
            int lp = sectionSL.Count() / 3;

            // All three column panels are added before any row exists, so each call adds three
            // children to sectionSP even when the later columns stay empty.
            StackPanel myCols1 = new StackPanel();
            myCols1.Name = "colPanel1";
            sectionSP.Children.Add(myCols1);

            StackPanel myCols2 = new StackPanel();
            myCols2.Name = "colPanel2";
            sectionSP.Children.Add(myCols2);

            StackPanel myCols3 = new StackPanel();
            myCols3.Name = "colPanel3";
            sectionSP.Children.Add(myCols3);

            for (int i = 0; i < lp; i++)
            {
                // StackPanels are used to place items within each tab
                StackPanel myP = new StackPanel()
                {
                    Name = "myPanel" + i.ToString(),
                    Orientation = Orientation.Horizontal
                };

                // k equals 3 * i at the start of a row. Rows 0 to 16 (k 0 to 48) go to column 1,
                // rows 17 to 33 to column 2, and rows 34 to 49 to column 3. A row starting at k of
                // 150 or more is added to no column, yet its buttons are still appended to
                // sectionRB.
                if (k < 50)
                {
                    myCols1.Children.Add(myP);
                }
                else if (k < 100)
                {
                    myCols2.Children.Add(myP);
                }
                else if (k < 150)
                {
                    myCols3.Children.Add(myP);
                }
                #region loop3Col
                // Create radio buttons for the section's tweaks and add them to the UI
                for (int j = 1; j < 5; j++)
                {
                    // Normal tweaks (no third/4th level)
                    if (j < 4)
                    {
                        // Because lp is Count / 3, k stays at most 3 * lp - 1, which is at most
                        // Count - 1, so this test always passes here. Every row therefore gets
                        // exactly three options plus "None", the four-per-row order Recolour3
                        // expects.
                        if (k < sectionSL.Count())
                        {
                            RadioButton rb = new RadioButton
                            {
                                Content = sectionSL[k],
                                Width = stdrbwidth,
                                Height = stdrbheight
                            };
                            string s = sectionSL[k];
                            if (s.IndexOf(" ")!= -1)
                            {
                                s = s.Substring(0, s.IndexOf(" "));
                            }

                            // The first column gets SkyBlueRadio and the other two get
                            // PowderBlueRadio, the same position-to-template mapping that
                            // Recolour3 restores in light mode.
                            if (j == 1)
                            {
                                ControlTemplate t = (ControlTemplate)this.FindResource("SkyBlueRadio");
                                rb.Template = t;
                            }
                            else {
                                ControlTemplate t = (ControlTemplate)this.FindResource("PowderBlueRadio");
                                rb.Template = t;
                            }
                            myP.Children.Add(rb);
                            sectionRB.Add(rb);
                        }
                        // Incremented whether or not the guard passed, so k stays equal to 3 * i +
                        // (j - 1) throughout the loop.
                        k++;
                    }
                    else if (j == 4)
                    {
                        // The "None" button takes its size and look from the shortrb style rather
                        // than from stdrbwidth and stdrbheight. It is appended last, at list index
                        // 4 * i + 3.
                        RadioButton rb = new RadioButton
                        {
                            Content = "None"
                        };
                        // FindResource throws on a missing key, while "as" yields null when the
                        // resource exists but is not a Style, which leaves the button with no
                        // style set.
                        Style shortrb = FindResource("shortrb") as Style;
                        rb.Style = shortrb;

                        myP.Children.Add(rb);
                        sectionRB.Add(rb);
                    }
                }
                #endregion loop3Col
            }
        }
        // Add a list panel of radio buttons to a selected tab
        public void AddRBTabsNormal(StackPanel sectionSP, List<string> sectionSL, List<RadioButton> sectionRB)
        {
            int k = 0;
            // Two options per row. For example, 7 strings give 3 rows, and the seventh string gets
            // no button.
            int lp = sectionSL.Count() / 2;

            StackPanel myCols1 = new StackPanel();
            myCols1.Name = "colPanel1";
            sectionSP.Children.Add(myCols1);

            StackPanel myCols2 = new StackPanel();
            myCols2.Name = "colPanel2";
            sectionSP.Children.Add(myCols2);

            StackPanel myCols3 = new StackPanel();
            myCols3.Name = "colPanel3";
            sectionSP.Children.Add(myCols3);

            for (int i = 0; i < lp; i++)
            {
                // StackPanels are used to place items within each tab
                StackPanel myP = new StackPanel()
                {
                    Name = "myPanel" + i.ToString(),
                    Orientation = Orientation.Horizontal
                };

                // k equals 2 * i at the start of a row. Rows 0 to 24 go to column 1, rows 25 to 49
                // to column 2, and rows 50 to 74 to column 3. Rows from 75 on are added to no
                // column, but their buttons still reach sectionRB.
                if (k < 50)
                {
                    myCols1.Children.Add(myP);
                }
                else if (k < 100)
                {
                    myCols2.Children.Add(myP);
                }
                else if (k < 150)
                {
                    myCols3.Children.Add(myP);
                }
                #region loop3Col
                // Create radio buttons for the section's tweaks and add them to the UI
                for (int j = 1; j < 4; j++)
                {
                    // Normal tweaks (no third/4th level)
                    if (j < 3)
                    {
                        // With lp = Count / 2, this test always passes, so every row holds exactly
                        // two options and a "None", the three-per-row order Recolour walks.
                        if (k < sectionSL.Count())
                        {
                            // The name combines the row and column. For example, row 12, second
                            // option, is "rb122". Because j is a single digit, names are distinct
                            // within one call, but every section reuses the same set of names.
                            RadioButton rb = new RadioButton
                            {
                                Content = sectionSL[k],
                                Width = stdrbwidth,
                                Height = stdrbheight,
                                Name = "rb" + i.ToString()+ j.ToString()
                            };
                            string s = sectionSL[k];

                            // The first column is SkyBlueRadio and the second is PowderBlueRadio,
                            // the mapping Recolour reapplies in light mode.
                            if (j == 1)
                            {
                                ControlTemplate t = (ControlTemplate)this.FindResource("SkyBlueRadio");
                                rb.Template = t;                                
                            }
                            else
                            {
                                ControlTemplate t = (ControlTemplate)this.FindResource("PowderBlueRadio");
                                rb.Template = t;                                
                            }
                            myP.Children.Add(rb);
                            sectionRB.Add(rb);
                        }
                        // Keeps k equal to 2 * i + (j - 1), so the next row starts on the next
                        // unused string.
                        k++;
                    }
                    else if (j == 3)
                    {
                        // The "None" button lands at list index 3 * i + 2, the one position in
                        // each row that Recolour skips.
                        RadioButton rb = new RadioButton
                        {
                            Content = "None"
                        };
                        Style shortrb = FindResource("shortrb") as Style;
                        rb.Style = shortrb;

                        myP.Children.Add(rb);
                        sectionRB.Add(rb);
                    }
                }
                #endregion loop3Col
            }
        }
        // Add a list panel of radio buttons to a selected tab
        public void AddRBTabs3Normall(StackPanel sectionSP, List<string> sectionSL, List<RadioButton> sectionRB)
        {
            int k = 0;
            // Same three-per-row layout and k bookkeeping as AddRBTabs3Normal. The difference is
            // that the "None" button gets a GrayRadio template instead of the shortrb style.
            int lp = sectionSL.Count() / 3;

            StackPanel myCols1 = new StackPanel();
            myCols1.Name = "colPanel1";
            sectionSP.Children.Add(myCols1);

            StackPanel myCols2 = new StackPanel();
            myCols2.Name = "colPanel2";
            sectionSP.Children.Add(myCols2);

            StackPanel myCols3 = new StackPanel();
            myCols3.Name = "colPanel3";
            sectionSP.Children.Add(myCols3);

            for (int i = 0; i < lp; i++)
            {
                // StackPanels are used to place items within each tab
                StackPanel myP = new StackPanel()
                {
                    Name = "myPanel" + i.ToString(),
                    Orientation = Orientation.Horizontal
                };

                if (k < 50)
                {
                    myCols1.Children.Add(myP);
                }
                else if (k < 100)
                {
                    myCols2.Children.Add(myP);
                }
                else if (k < 150)
                {
                    myCols3.Children.Add(myP);
                }

                #region loop3Col
                // Create radio buttons for the section's tweaks and add them to the UI
                for (int j = 1; j < 5; j++)
                {
                    // Normal tweaks (no third/4th level)
                    if (j < 4)
                    {
                        if (k < sectionSL.Count())
                        {
                            RadioButton rb = new RadioButton
                            {
                                Content = sectionSL[k],
                                Width = stdrbwidth,
                                Height = stdrbheight
                            };
                            // Width is assigned again here with the same stdrbwidth value already
                            // set in the initializer above.
                            if (j == 1)
                            {
                                ControlTemplate t = (ControlTemplate)this.FindResource("SkyBlueRadio");
                                rb.Template = t;                                
                                rb.Width = stdrbwidth;
                            }
                            else
                            {
                                ControlTemplate t = (ControlTemplate)this.FindResource("PowderBlueRadio");
                                rb.Template = t;
                                rb.Width = stdrbwidth;
                            }
                            myP.Children.Add(rb);
                            sectionRB.Add(rb);
                        }
                        k++;
                    }
                    else if (j == 4)
                    {
                        // Appended at index 4 * i + 3, so a list built here also fits Recolour3's
                        // stride. That index is skipped when recolouring, so the GrayRadio look
                        // stays the same in both themes.
                        RadioButton rb = new RadioButton
                        {
                            Content = "None"
                        };
                        // Assigning a Template directly replaces the control's visual tree without
                        // setting a Style, so any sizing the shortrb style would have supplied
                        // does not apply to this button.
                        ControlTemplate t = (ControlTemplate)this.FindResource("GrayRadio");
                        rb.Template = t;
                        myP.Children.Add(rb);
                        sectionRB.Add(rb);
                    }
                }
                #endregion loop3Col
            }
        }
        // Add a list panel of radio buttons to a selected tab
        public void AddRBTabsNormall(StackPanel sectionSP, List<string> sectionSL, List<RadioButton> sectionRB)
        {
            // Same layout as AddRBTabsNormal, two options plus "None" per row, but with a
            // "GrayRadio" None button.
            int k = 0;
            // The row count follows the same rule as AddRBTabsNormal: 7 strings give 3 rows with
            // two options each.
            int lp = sectionSL.Count() / 2;

            StackPanel myCols1 = new StackPanel();
            myCols1.Name = "colPanel1";
            sectionSP.Children.Add(myCols1);

            StackPanel myCols2 = new StackPanel();
            myCols2.Name = "colPanel2";
            sectionSP.Children.Add(myCols2);

            StackPanel myCols3 = new StackPanel();
            myCols3.Name = "colPanel3";
            sectionSP.Children.Add(myCols3);

            for (int i = 0; i < lp; i++)
            {
                // StackPanels are used to place items within each tab
                StackPanel myP = new StackPanel()
                {
                    Name = "myPanel" + i.ToString(),
                    Orientation = Orientation.Horizontal
                };

                if (k < 50)
                {
                    myCols1.Children.Add(myP);
                }
                else if (k < 100)
                {
                    myCols2.Children.Add(myP);
                }
                else if (k < 150)
                {
                    myCols3.Children.Add(myP);
                }

                #region loop3Col
                // Create radio buttons for the section's tweaks and add them to the UI
                for (int j = 1; j < 4; j++)
                {
                    // Normal tweaks (no third/4th level)
                    if (j < 3)
                    {
                        if (k < sectionSL.Count())
                        {
                            // The names follow the same pattern as AddRBTabsNormal, for example
                            // "rb31" for row 3, first option.
                            RadioButton rb = new RadioButton
                            {
                                Content = sectionSL[k],
                                Width = stdrbwidth,
                                Height = stdrbheight,
                                Name = "rb" + i.ToString() + j.ToString()
                            };
                            string s = sectionSL[k];
                            if (j == 1)
                            {
                                ControlTemplate t = (ControlTemplate)this.FindResource("SkyBlueRadio");
                                rb.Template = t;
                                rb.Width = stdrbwidth;
                            }
                            else
                            {
                                ControlTemplate t = (ControlTemplate)this.FindResource("PowderBlueRadio");
                                rb.Template = t;
                                rb.Width = stdrbwidth;
                            }
                            myP.Children.Add(rb);
                            sectionRB.Add(rb);
                        }
                        k++;
                    }
                    else if (j == 3)
                    {
                        RadioButton rb = new RadioButton
                        {
                            Content = "None"
                        };
                        // The GrayRadio "None" sits at index 3 * i + 2, the slot Recolour skips,
                        // so it keeps this template after any theme switch.
                        ControlTemplate t = (ControlTemplate)this.FindResource("GrayRadio");
                        rb.Template = t;
                        myP.Children.Add(rb);
                        sectionRB.Add(rb);
                    }
                }
                #endregion loop3Col
            }
        }
    }
}
