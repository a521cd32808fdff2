/*
 * Checks the program's shipped text files against the parsing rules described in the class
 * comment, without starting WPF. Each test reads files under src, found by walking up from the
 * test output folder. The helpers Cut, Next and Clean split the files into marker-delimited
 * sections. The tests then assert that section names, functions, PowerShell scripts, presets and
 * translations line up. DataNames supplies the section names to the data, script, preset and
 * language tests. Scripts are only checked with the PowerShell parser and are never run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation.Language;
using System.Text.RegularExpressions;
using Xunit;

namespace Windows11Debloater.Tests
{
    /// <summary>
    /// The program parses src/files by fixed rules (the MainWindow partials and Section.cs). WPF
    /// does not run here, so these tests apply the same rules to the shipped files.
    /// </summary>
    public class DataFileTests
    {
        /// <summary>
        /// It is set once when the class is first used, and every Read builds its path from it.
        /// </summary>
        private static readonly string Root = FindRoot();

        // The order of OpenDataFile, OpenSelectFile and OpenToolTipFile; the last one ends at <#end#>.
        private static readonly string[] Markers =
        {
            "<#browsersthird#>", "<#communicationsthird#>", "<#developmentthird#>", "<#documentthird#>",
            "<#gamesthird#>", "<#microsofttoolsthird#>", "<#multimediatoolsthird#>", "<#protoolsthird#>",
            "<#utilitiesthird#>", "<#windowsapps#>", "<#privacytelemetry#>", "<#uipersonalization#>",
            "<#onedrive#>", "<#system#>", "<#startmenu#>", "<#uwpapps#>", "<#gaming#>",
            "<#defendersecurity#>", "<#contextmenu#>", "<#other#>",
        };

        /// <summary>
        /// Walks up from the test binaries' folder until a directory holds
        /// src/Windows11Debloater.csproj; if no ancestor has it, Parent eventually returns null and
        /// the next FullName access throws.
        /// </summary>
        private static string FindRoot()
        {
            DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "src", "Windows11Debloater.csproj")))
            {
                dir = dir.Parent;
            }

            return dir.FullName;
        }

        private static string Read(string path) => File.ReadAllText(Path.Combine(Root, "src", path));

        // FirstStringReturn: the text between the first occurrences of two markers.
        private static string Cut(string text, string first, string second)
        {
            // The second marker is searched from the start of the text, so it must come after the
            // first. Example: Cut("a<#x#>b,c<#y#>", "<#x#>", "<#y#>") gives "b,c".
            int start = text.IndexOf(first) + first.Length;
            return text.Substring(start, text.IndexOf(second) - start);
        }

        /// <summary>
        /// The last marker's section ends at &lt;#end#&gt;; with the 20 markers, Next(19) gives
        /// "&lt;#end#&gt;".
        /// </summary>
        private static string Next(int i) => i + 1 < Markers.Length ? Markers[i + 1] : "<#end#>";

        // The cleaning of OpenDataFile and OpenSelectFile.
        private static string Clean(string text) =>
            text.Replace("\n", "").Replace("\r", "").Replace("\t", "").Replace("\"", "").Replace(" ", "");

        // The names of each section, as Section.StringList gives them, without the empty entry
        // left by the comma after the last name.
        private static Dictionary<string, List<string>> DataNames()
        {
            // Keyed in Markers order; each value is that section's comma list split into names.
            string data = Clean(Read("files/data.txt"));
            return Enumerable.Range(0, Markers.Length).ToDictionary(
                i => Markers[i],
                i => Cut(data, Markers[i], Next(i)).TrimEnd(',').Split(',').ToList());
        }

        // MakeUIDict and Section.ListToDict: ";"-separated pairs, trimmed.
        private static List<string> Pairs(string text)
        {
            List<string> list = text.Replace("\t", "").Replace("\"", "").Split(';').ToList();
            // Pairs ending with ";" split into an odd count, e.g. "a;x;b;y;" gives five pieces
            // with a final empty one, so an even count means a name or text is missing.
            Assert.True(list.Count % 2 == 1, "unpaired entry in: " + text);
            return list.Select(s => s.Trim()).ToList();
        }

        private static void AssertParses(string script, string what)
        {
            // Only syntax is checked; the parsed tree and tokens are discarded.
            Parser.ParseInput(script, out _, out ParseError[] errors);
            Assert.True(errors.Length == 0, what + ": " + string.Join("; ", errors.Select(e => e.Message)));
        }

        [Fact]
        public void DataFileGivesEveryTabWholeRowsOfNamesThatFunctionsDefine()
        {
            string data = Clean(Read("files/data.txt"));
            string functions = Read("files/functions.txt");
            // Each marker must appear after the previous one, so the ranges Cut takes never run
            // backwards.
            int last = -1;
            foreach (string marker in Markers.Append("<#end#>"))
            {
                Assert.True(data.IndexOf(marker) > last, marker + " is missing or out of order");
                last = data.IndexOf(marker);
            }

            foreach (KeyValuePair<string, List<string>> section in DataNames())
            {
                // AddRBTabsNormal builds rows of two, AddRBTabs3Normal rows of three (otherSec).
                int row = section.Key == "<#other#>" ? 3 : 2;
                // An empty section yields one empty name, which fails the row count for two-name
                // rows and the name pattern below; e.g. <#other#> with 9 names passes, 8 would
                // not.
                Assert.True(section.Value.Count > 0 && section.Value.Count % row == 0, section.Key + " has no whole rows");
                foreach (string name in section.Value)
                {
                    Assert.Matches("^[A-Za-z0-9]+$", name);
                    // This is a plain substring test on the raw file, so the header must have
                    // exactly this spacing and case.
                    Assert.Contains("Function " + name + " {", functions);
                }
            }
        }

        [Fact]
        public void GeneratedScriptParsesAndDefinesEveryFunctionItCalls()
        {
            string functions = Read("files/functions.txt");
            // No marker text may remain, because the whole file is pasted into the script built
            // below.
            Assert.DoesNotContain("<#", functions);
            // These names are listed in the script besides the section names, so they need
            // definitions too.
            List<string> names = new List<string> { "RequireAdmin", "CreateRestorePoint", "InstallFTTProgs" };
            names.AddRange(DataNames().Values.SelectMany(n => n));

            // The shape that OutputPowerShell writes: the $tweaks array, functions.txt, Read-Host.
            string script = "$tweaks = @(\n" + string.Join(",\n", names.Select(n => "\t\"" + n + "\"")) + "\n)\n"
                + functions + "\nRead-Host -Prompt \"Press Enter to exit\"";
            Parser.ParseInput(script, out _, out ParseError[] errors);
            Assert.Empty(errors);
            // Passing false keeps the search out of nested script blocks, so only top-level
            // function definitions are collected.
            ScriptBlockAst ast = Parser.ParseInput(functions, out _, out _);
            List<string> defined = ast.FindAll(a => a is FunctionDefinitionAst, false)
                .Select(a => ((FunctionDefinitionAst)a).Name).ToList();
            // Every listed name must be defined; extra functions in the file are allowed.
            Assert.Empty(names.Except(defined));

            // ReadEdit cuts a function from its "Function X {" line to the first line that is just "}".
            string[] lines = functions.Replace("\r", "").Split('\n');
            foreach (string name in defined)
            {
                // This is an exact line match, stricter than ReadEdit's trimmed one, so the
                // headers here must be unindented.
                int first = Array.IndexOf(lines, "Function " + name + " {");
                int end = Array.IndexOf(lines, "}", first);
                Assert.True(first >= 0 && end > first, name);
                AssertParses(string.Join("\n", lines, first, end - first + 1), name);
                // The line after the header must be a tab-indented Write-Output of a quoted
                // string.
                Assert.StartsWith("\tWrite-Output \"", lines[first + 1]);
            }
        }

        [Fact]
        public void EveryEzAndAdvancedScriptIsFoundParsedAndSummarised()
        {
            string ez = Read("files/ez.txt");
            string advanced = Read("files/advanced.txt");
            // Lines whose trimmed text starts with // are dropped, so markers that appear only in
            // comments are not required to exist.
            IEnumerable<string> code = Directory.GetFiles(Path.Combine(Root, "src"), "*.cs").SelectMany(File.ReadAllLines)
                .Where(l => !l.Trim().StartsWith("//"));
            // Collects every quoted "<#word#>" literal in the sources, minus the tab markers and
            // <#end#>, as the script names to check.
            List<string> named = code.SelectMany(l => Regex.Matches(l, "\"(<#\\w+#>)\"")).Select(m => m.Groups[1].Value)
                .Except(Markers).Except(new[] { "<#end#>" }).Distinct().ToList();
            // Counts lines that hold only a marker; because of the minus one, ez.txt must contain
            // exactly 28 such lines.
            Assert.Equal(27, Regex.Matches(ez, "^<#\\w+#>$", RegexOptions.Multiline).Count - 1);
            // These five are added by hand, so they are checked whether or not the pattern above
            // finds them.
            named.AddRange(new[] { "<#desktop#>", "<#laptop#>", "<#minimal#>", "<#vm#>", "<#undoall#>" });

            foreach (string marker in named.Distinct())
            {
                // ez.txt is tried first; a marker found in neither file falls to advanced.txt and
                // fails the next assertion.
                string file = ez.Contains(marker) ? ez : advanced;
                Assert.True(file.Contains(marker), marker + " has no section");

                // ezFindFunction: from the marker up to the next "<#", which must exist.
                int start = file.IndexOf(marker);
                // The search begins one past the marker's start, skipping its own "<#", and the
                // script runs up to but not including the next marker.
                int end = file.IndexOf("<#", start + 1);
                Assert.True(end > start, marker + " has no later <#");
                string script = file.Substring(start, end - start);
                AssertParses(script, marker);

                // ezSummarizeScript: a line with "Running" is the title, every Write-Output line
                // has its text between two double quotes, the last one ends the operation.
                List<string> lines = script.Replace("\r", "").Split('\n').Where(l => l != "").ToList();
                // lines[0] is the marker line itself, so the second non-empty line must announce
                // the run.
                Assert.StartsWith("Write-Output \"Running ", lines[1]);
                Assert.Single(lines, l => l.Contains("Running"));
                Assert.All(lines.Where(l => l.Contains("Write-Output")), l => Assert.Matches("\"[^\"]+\"", l));
                Assert.Contains("Operation Complete", lines.Last());
                // The title line counts as one, so at least two more Write-Output lines are
                // required.
                Assert.True(lines.Count(l => l.StartsWith("Write-Output")) > 2, marker + " has no step");
            }
        }

        [Theory]
        [InlineData("files/presets/debloat.txt", 0)]
        [InlineData("files/presets/default.txt", 1)]
        public void PresetPassesTheSelectFileCheckAndPicksItsOptionOfEveryRow(string preset, int option)
        {
            // Clean strips spaces, quotes and line breaks, so the preset may format its lists
            // freely.
            string select = Clean(Read(preset));
            Assert.All(Markers.Append("<#end#>"), m => Assert.Contains(m, select));
            Dictionary<string, List<string>> names = DataNames();
            for (int i = 0; i < Markers.Length; i++)
            {
                // Section.MakeSelectList, then CheckRadiobuttons matches each entry on a label.
                List<string> picked = Cut(select, Markers[i], Next(i)).Split(',').Where(n => n != "").ToList();
                // Third-party tabs must pick nothing, and every other tab must pick exactly one
                // name: the one at the option index. For a section "A,B,C,D", debloat (0) must
                // list only A, and default (1) only B.
                List<string> expected = Markers[i].Contains("third#>") ? new List<string>() : new List<string> { names[Markers[i]][option] };
                Assert.Equal(expected, picked);
            }
        }

        [Fact]
        public void EveryLanguageHasEveryTextAndTooltip()
        {
            string xaml = Read("MainWindow.xaml");
            // Every x:Name in the main window's XAML may serve as a key in a language file.
            List<string> xnames = Regex.Matches(xaml, "x:Name=\"(\\w+)\"").Select(m => m.Groups[1].Value).ToList();
            string setUIText = Read("MainWindow.xaml.cs");
            // These are the keys the code-behind reads through UIDict["..."] string literals.
            List<string> messages = Regex.Matches(setUIText, "UIDict\\[\"(\\w+)\"\\]").Select(m => m.Groups[1].Value).ToList();
            List<string> english = Pairs(Read("files/ui/english.txt").Replace("\n", "").Replace("\r", ""));
            // Even positions are keys and odd ones are texts; the empty piece after the last ";"
            // is left out.
            List<string> keys = english.Where((s, i) => i % 2 == 0 && s != "").ToList();
            Assert.Equal(20, messages.Count);
            Assert.Empty(messages.Except(keys));
            // Any key that the code does not read must name a XAML element, so no key in
            // english.txt is left unused.
            Assert.Empty(keys.Except(messages).Except(xnames));
            Dictionary<string, List<string>> names = DataNames();

            // Language_Click: menuKorea opens files/ui/korea.txt and files/tooltips/korea.txt.
            List<string> languages = xnames.Where(n => n.StartsWith("menu")).Select(n => n.Substring(4).ToLower()).ToList();
            // The menu item count is pinned, so adding a language item also means changing this
            // number.
            Assert.Equal(17, languages.Count);
            foreach (string language in languages)
            {
                List<string> ui = Pairs(Read("files/ui/" + language + ".txt").Replace("\n", "").Replace("\r", ""));
                // Sorting allows any key order but still demands the same keys, with the same
                // number of repeats, as english.txt.
                Assert.Equal(keys.OrderBy(k => k), ui.Where((s, i) => i % 2 == 0 && s != "").OrderBy(k => k));
                Assert.All(ui.Where((s, i) => i % 2 == 1), text => Assert.NotEqual("", text));

                // OpenToolTipFileSelection removes only line breaks before it cuts the sections.
                string tooltips = Read("files/tooltips/" + language + ".txt").Replace("\n", "").Replace("\r", "");
                for (int i = 0; i < Markers.Length; i++)
                {
                    // Each section needs a tooltip for every data name and for no other name, and
                    // each tooltip needs non-empty text.
                    List<string> pairs = Pairs(Cut(tooltips, Markers[i], Next(i)));
                    Assert.Equal(names[Markers[i]].OrderBy(n => n), pairs.Where((s, k) => k % 2 == 0 && s != "").OrderBy(n => n));
                    Assert.All(pairs.Where((s, k) => k % 2 == 1), text => Assert.NotEqual("", text));
                }
            }
        }
    }
}
