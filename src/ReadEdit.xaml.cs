/*
 * Opens functions.txt at a named function, shows that block in an editable text box and splices
 * the edited text back in place on save. The constructor finds the block's first and last line
 * indexes, and Save_Click uses them to keep every line before and after the block unchanged.
 */
namespace Windows11Debloater
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows;

    /// <summary>
    /// Shows one function of functions.txt, from its "Function X {" line to the first line that
    /// is just "}", and writes the edited block back into the file.
    /// </summary>
    public partial class ReadEdit : Window
    {
        private string[] lines = new string[0];
        private int first = -1;
        private int last = -1;

        public ReadEdit(string functionName)
        {
            this.InitializeComponent();
            this.Title = functionName;
            if (File.Exists(MainWindow.functionFileName))
            {
                this.lines = File.ReadAllLines(MainWindow.functionFileName);
                // The trimmed line must equal the given name followed by " {", so an indented
                // header is still found.
                this.first = Array.FindIndex(this.lines, l => l.Trim() == functionName + " {");
            }

            if (this.first != -1)
            {
                // The search starts at the header, so the first exact "}" line after it ends the
                // block; an indented "}" does not count.
                this.last = Array.FindIndex(this.lines, this.first, l => l == "}");
            }

            // A missing file, header or closing line leaves last at -1, and saving is disabled
            // because Save_Click needs both indexes.
            if (this.last == -1)
            {
                this.saveButton.IsEnabled = false;
                MessageBox.Show(functionName + " was not found in " + MainWindow.functionFileName);
            }
            else
            {
                this.functionTextBox.Text = string.Join(Environment.NewLine, this.lines, this.first, this.last - this.first + 1);
            }
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            // The edited text is added as one entry; WriteAllLines writes its embedded line breaks
            // as they are, so the new block lands between the untouched lines.
            List<string> newLines = this.lines.Take(this.first).ToList();
            newLines.Add(this.functionTextBox.Text);
            newLines.AddRange(this.lines.Skip(this.last + 1));
            File.WriteAllLines(MainWindow.functionFileName, newLines);
            this.Close();
        }
    }
}
