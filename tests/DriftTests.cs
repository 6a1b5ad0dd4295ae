/*
 * Tests the Drift window only through its named controls: a form is opened and shown, the
 * checkComp box is set, text goes into inputBox, CompileBtn is clicked and outputBox is read for
 * text and colour. The helpers keep that sequence in one place. OpenLog also answers the modal
 * open-file dialog from a timer. The tests cover the control layout, both output syntaxes, red
 * error output, the generated alphabet, the checkbox surviving into a new window through
 * settings.deve, loading a log file, and clipboard copy and paste.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drift.Tests
{
    // The tests share one display, the clipboard and settings.deve, so they stay in this one class,
    // which xunit runs one test at a time.
    public class DriftTests
    {
        /// <summary>
        /// Each inner Array lists the indexes of the nodes linked to that node, so here 0–1 and 1–2
        /// are linked both ways.
        /// </summary>
        const string ThreeNodes = "Global.nodePOS = Array(Vector(0, 0, 0), Vector(10, 0, 0), Vector(20, 0, 5.5));\n"
            + "Global.connections = Array(Array(1), Array(0, 2), Array(1));\n}";
        /// <summary>
        /// Adds a fourth node with negative and fractional coordinates, linked only to node 0, so
        /// node 0 has two neighbours.
        /// </summary>
        const string FourNodes = "Global.nodePOS = Array(Vector(0, 0, 0), Vector(10, 0, 0), Vector(20, 0, 5.5), Vector(-3.25, 1, 2));\n"
            + "Global.connections = Array(Array(1, 3), Array(0, 2), Array(1), Array(0));\n}";

        static Drift Open()
        {
            var form = new Drift();
            // Show is needed so that Visible is true in the first test.
            form.Show();
            return form;
        }

        static void SetChecked(Drift form, bool value)
        {
            ((CheckBox)form.Controls["checkComp"]).Checked = value;
        }

        static string Compile(Drift form, string input)
        {
            // Output is read straight after PerformClick because the click handler runs
            // synchronously; callers then check outputBox.ForeColor for success (black) or error
            // (red).
            form.Controls["inputBox"].Text = input;
            ((Button)form.Controls["CompileBtn"]).PerformClick();
            return form.Controls["outputBox"].Text;
        }

        static IEnumerable<Control> All(Control parent)
        {
            // Controls lists only direct children, so this recursion yields each control followed
            // by all of its descendants, reaching buttons nested inside the dialog's containers.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        // Presses "Open from log file" and answers Mono's managed open-file dialog with a file holding text.
        static void OpenLog(Drift form, string text)
        {
            // One fixed temp path is overwritten on each call.
            string path = Path.Combine(Path.GetTempPath(), "drift-log.txt");
            File.WriteAllText(path, text);
            // This is the WinForms timer, so it ticks on the UI thread while the modal dialog
            // pumps messages; the logButton click below blocks until the dialog closes.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // ToArray takes a snapshot because clicking Open closes the dialog and changes
                // OpenForms during the loop.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
                {
                    // The file-name box is taken to be the ComboBox whose text is still empty.
                    var fileName = All(dialog).OfType<ComboBox>().FirstOrDefault(c => c.Text == "");
                    // The "&" mnemonic marker is stripped before the caption is compared.
                    var open = All(dialog).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
                    if (fileName != null && open != null)
                    {
                        // Stopped before the click so that no further tick acts on the closing
                        // dialog.
                        timer.Stop();
                        fileName.Text = path;
                        open.PerformClick();
                    }
                }
            };
            timer.Start();
            ((Button)form.Controls["logButton"]).PerformClick();
            timer.Dispose();
        }

        [Fact]
        public void StartShowsBoxesButtonsAndCheckbox()
        {
            using (var form = Open())
            {
                Assert.True(form.Visible);
                foreach (string name in new[] { "inputBox", "outputBox" })
                {
                    Assert.IsType<RichTextBox>(form.Controls[name]);
                }
                foreach (string name in new[] { "CompileBtn", "copybutton", "logButton", "pasteButton" })
                {
                    Assert.IsType<Button>(form.Controls[name]);
                }
                Assert.IsType<CheckBox>(form.Controls["checkComp"]);
            }
        }

        [Fact]
        public void CompileWritesWorkshopActions()
        {
            using (var form = Open())
            {
                SetChecked(form, false);
                string output = Compile(form, ThreeNodes);
                // Alphabet holds one character per node, starting at 'B', so three nodes give
                // "BCD". Vector components are written without spaces.
                Assert.Equal("actions\n{\n\tGlobal.VertexMap = Array(Vector(0,0,0),Vector(10,0,0),Vector(20,0,5.5));"
                    + "\n\tGlobal.Alphabet = Custom String(\"BCD\");"
                    + "\n\tGlobal.BakeTable = Array(Custom String(\"CBDC\"), Custom String(\"CBCCCD\"), Custom String(\"DCCD\"));\n}", output);
                Assert.Equal(Color.Black, form.Controls["outputBox"].ForeColor);
            }
        }

        [Fact]
        public void CompileShowsRedErrorForEmptyOrDisconnectedMap()
        {
            using (var form = Open())
            {
                Assert.StartsWith("Error: ", Compile(form, ""));
                Assert.Equal(Color.Red, form.Controls["outputBox"].ForeColor);

                // Node 2 links one-way to node 0, and no node links to node 2, so no path from 0
                // to 2 exists.
                string lonely = "Global.nodePOS = Array(Vector(0, 0, 0), Vector(1, 0, 0), Vector(2, 0, 0));\n"
                    + "Global.connections = Array(Array(1), Array(0), Array(0));\n}";
                Assert.StartsWith("Error: Path could not be found between 0 and 2.", Compile(form, lonely));
                Assert.Equal(Color.Red, form.Controls["outputBox"].ForeColor);
            }
        }

        [Fact]
        public void CompileWithCheckboxWritesOstwSyntax()
        {
            using (var form = Open())
            {
                SetChecked(form, true);
                string[] lines = Compile(form, FourNodes).Split('\n');
                Assert.Equal("VertexMap = [Vector(0,0,0),Vector(10,0,0),Vector(20,0,5.5),Vector(-3.25,1,2)];", lines[0]);
                Assert.Equal("\tAlphabet = \"BCDE\";", lines[1]);
                Assert.Equal("\tBakeTable = [\"CBDCCE\", \"CBCCCDCB\", \"DCCDCC\", \"EBCE\"];", lines[2]);
            }
        }

        [Fact]
        public void AlphabetSkipsBackslashPastTwentySixNodes()
        {
            var positions = Enumerable.Range(0, 28).Select(i => string.Format("Vector({0}, 0, 0)", i));
            // Builds a chain of 28 nodes in which each node links to its neighbours, so every node
            // is reachable.
            var connections = Enumerable.Range(0, 28).Select(i => i == 0 ? "Array(1)" : i == 27 ? "Array(26)" : string.Format("Array({0}, {1})", i - 1, i + 1));
            string input = "Global.nodePOS = Array(" + string.Join(", ", positions) + ");\n"
                + "Global.connections = Array(" + string.Join(", ", connections) + ");\n}";
            using (var form = Open())
            {
                SetChecked(form, true);
                string alphabet = Compile(form, input).Split('\n')[1];
                // B–Z covers 25 nodes, and nodes 26–28 become '[', ']' and '^' because the
                // backslash after '[' is skipped.
                Assert.Equal("\tAlphabet = \"BCDEFGHIJKLMNOPQRSTUVWXYZ[]^\";", alphabet);
            }
        }

        [Fact]
        public void CheckboxIsKeptForTheNextWindow()
        {
            // Both values are written and read back, so each pass follows a file holding the other
            // value.
            foreach (bool value in new[] { true, false })
            {
                using (var form = Open())
                {
                    SetChecked(form, value);
                }
                // Disposing the form writes settings.deve in the working directory; bool prints as
                // "True" or "False".
                Assert.Equal("Alternative Compilation: " + value, File.ReadAllLines("settings.deve")[0]);
                using (var next = Open())
                {
                    Assert.Equal(value, ((CheckBox)next.Controls["checkComp"]).Checked);
                }
            }
        }

        [Fact]
        public void OpenFromLogFileFillsInputOrShowsError()
        {
            using (var form = Open())
            {
                OpenLog(form, "rule\n" + ThreeNodes);
                // Text before the nodePOS line, here "rule", is copied into the input as is.
                Assert.Equal("rule\n" + ThreeNodes, form.Controls["inputBox"].Text);

                OpenLog(form, "Global.positions = Array(Vector(0, 0, 0));");
                Assert.StartsWith("Error: File does not contain Global.nodePOS", form.Controls["outputBox"].Text);

                // Two nodes but only one connection list, so node 1 has no links.
                string lonely = "Global.nodePOS = Array(Vector(0, 0, 0), Vector(1, 0, 0));\nGlobal.connections = Array(Array(1));\n}";
                OpenLog(form, lonely);
                Assert.StartsWith("Error: Check for any lonely nodes", form.Controls["outputBox"].Text);
                Assert.Equal(Color.Red, form.Controls["outputBox"].ForeColor);
                // A failed load leaves the earlier input in place.
                Assert.Equal("rule\n" + ThreeNodes, form.Controls["inputBox"].Text);
            }
        }

        [Fact]
        public void CopyPutsOutputOnClipboard()
        {
            using (var form = Open())
            {
                ((Button)form.Controls["copybutton"]).PerformClick();
                // Before any compile, the copy puts a single space on the clipboard.
                Assert.Equal(" ", Clipboard.GetText());

                string output = Compile(form, ThreeNodes);
                ((Button)form.Controls["copybutton"]).PerformClick();
                Assert.Equal(output, Clipboard.GetText());
            }
        }

        [Fact]
        public void PastePutsClipboardInInput()
        {
            using (var form = Open())
            {
                Clipboard.SetText(FourNodes);
                ((Button)form.Controls["pasteButton"]).PerformClick();
                Assert.Equal(FourNodes, form.Controls["inputBox"].Text);
            }
        }
    }
}
