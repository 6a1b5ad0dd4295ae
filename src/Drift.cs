/*
 * Turns a node map, given as a list of Vector positions and a matching list of connection Arrays,
 * into a table of next hops. CompileBtn_Click parses the text into Node objects whose id equals
 * their list index and gives each node one letter of a generated alphabet. For every ordered pair
 * of nodes it asks CalculateBakedPath for the first node on a fewest-hop route. Each row of
 * letters is run-length encoded by ReturnZipped and written out in one of two text formats, chosen
 * by the checkbox. The checkbox state is kept as one line in settings.deve, which the constructor
 * creates if it is absent and Drift_Load reads back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Drift
{
    /// <summary>
    /// A graph vertex. Its id is its index in the Nodes list, and connections hold indices into
    /// that same list, so both depend on the list order being kept. CalculateBakedPath writes
    /// Parent during each search.
    /// </summary>
    public class Node 
    {
        public int id;
        public Vector position = new Vector(0f, 0f, 0f);
        public List<int> connections = new List<int>();
        public float F, G, H;
        public Node Parent;
        public Node(int id, Vector position)
        {
            this.id = id;
            this.position = position;
        }
    }
    public class Vector
    {
        public float x, y, z;
        public Vector(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
        
    public partial class Drift : Form
    {
        private string[] settings;
        private string settingsPath = "settings.deve";

        public Drift()
        {
            // The file is created empty before the form is built, so Drift_Load can read it
            // without a missing-file exception. An empty file leaves the checkbox unchecked.
            if (!File.Exists(settingsPath))
            {
                File.Create(settingsPath).Close();
            }
            InitializeComponent();
        }

        private void Drift_Load(object sender, EventArgs e)
        {
            settings = File.ReadAllLines(settingsPath);
            foreach (string str in settings)
            {
                if (str.Contains("Alternative Compilation:"))
                {
                    // Only the exact texts written by checkComp_CheckedChanged match. Any other
                    // value leaves the checkbox as it is. Setting it to true raises
                    // CheckedChanged, which rewrites the file with the same line.
                    switch (str)
                    {
                        case "Alternative Compilation: True":
                            checkComp.Checked = true;
                            break;
                        case "Alternative Compilation: False":
                            checkComp.Checked = false;
                            break;
                    }
                }
            }
        }
        private void inputBox_TextChanged(object sender, EventArgs e)
        {

        }

        private void outputBox_TextChanged(object sender, EventArgs e)
        {

        }

        private void CompileBtn_Click(object sender, EventArgs e)
        {
            try
            {
                outputBox.ForeColor = Color.Black;
                outputBox.Text = "";

                // All whitespace is removed first so the fixed offsets and separators below can
                // rely on packed text. For example, "Vector(1, 2, 3)" becomes "Vector(1,2,3)".
                string str = new string(inputBox.Text.Where(c => !char.IsWhiteSpace(c)).ToArray());

                // Takes the text from the first Vector up to the first ");". The last Vector keeps
                // its closing parenthesis and the enclosing one is dropped. A missing marker makes
                // IndexOf return -1, and Substring then throws into the catch.
                string vertString = str.Substring(str.IndexOf("Vector"), str.IndexOf(");") - str.IndexOf("Vector"));

                string[] vecVals = vertString.Split(new[] { ")," }, StringSplitOptions.RemoveEmptyEntries);

                // The connection list runs from the first "(Array" to just before ");}". The
                // leading "(" is dropped so that each entry begins with "Array(".
                string connString = str.Substring(str.IndexOf("(Array"), str.IndexOf(");}") - str.IndexOf("(Array")).Remove(0, 1);

                string[] connVals = connString.Split(new[] { "),"}, StringSplitOptions.RemoveEmptyEntries);
                
                var Nodes = new List<Node>();
                foreach (string str2 in vecVals)
                {
                    string[] parts = str2.Split(new char[] { ',' });
                    // Strips the seven characters of "Vector(". Only the last entry still ends in
                    // ")", which the check below removes: "Vector(4,5,6)" gives "4", "5", "6)" and
                    // then "6".
                    parts[0] = parts[0].Remove(0, 7);
                    if (!char.IsDigit(parts.Last<string>()[parts.Last<string>().Count() - 1]))
                    {
                        parts[parts.Count()-1] = parts[parts.Count()-1].Remove(parts.Last().Count()-1);
                    }

                    Vector vertex = new Vector(float.Parse(parts[0]), float.Parse(parts[1]), float.Parse(parts[2]));

                    Node node = new Node(Nodes.Count, vertex);

                    // Connection entries are paired with positions by order, so the node being
                    // built takes the entry at its own index. Removing "Array(" leaves the
                    // neighbour indices, e.g. "Array(1,2" gives 1 and 2.
                    var specifiedArr = connVals[Nodes.Count].Split(new char[] { ',' });
                    specifiedArr[0] = specifiedArr[0].Remove(0, 6);
                    if (!char.IsDigit(specifiedArr.Last<string>()[specifiedArr.Last<string>().Count() - 1]))
                    {
                        specifiedArr[specifiedArr.Count()-1] = specifiedArr[specifiedArr.Count()-1].Remove(specifiedArr.Last().Count()-1);
                    }
                    foreach (string conn in specifiedArr)
                    {
                        node.connections.Add(Int32.Parse(conn));
                    }

                    Nodes.Add(node);
                }

                int nodeCount = Nodes.Count;
                
                string[] finalBakingTable = new string[nodeCount];
                
                string alphabet = "";
                // Letters start at 'B' (66). At index 26 the character would be a backslash (92),
                // so the offset becomes 67 from then on: node 26 gets ']' and every later node
                // shifts by one. Three nodes give "BCD".
                int a = 66;
                for (int i = 0; i < nodeCount;i++)
                {
                    if (i+66 == 92)
                    {
                        a = 67;
                        alphabet += ((char)(i + a)).ToString();
                    } 
                    else
                    {
                        alphabet += ((char)(i + a)).ToString();
                    }
                }

                // Row i, column j holds the letter of the first node to step to when going from i
                // to j, or i's own letter on the diagonal. With nodes B-C-D in a line, row B is
                // "BCC".
                foreach (Node i in Nodes)
                {
                    foreach (Node j in Nodes)
                    {

                        if (i == j)
                        {
                            finalBakingTable[i.id] += alphabet[i.id].ToString();
                        }
                        else
                        {
                            finalBakingTable[i.id] += alphabet[CalculateBakedPath(i, j, Nodes).id].ToString();
                        }
                    }
                }

                // Entries 0 and 2 are the prefix and suffix for the unchecked form, and entries 1
                // and 3 are those for the checked form. Every row gets a trailing separator.
                string[] compStrings = {"Custom String(\"", "\"", "\"), ", "\", "};
                int selector = checkComp.Checked == true ? 1 : 0;
                string overall = checkComp.Checked == false ? "Array(" : "[";
                
                foreach (string j in finalBakingTable)
                {
                    overall += compStrings[selector];
                    overall += ReturnZipped(j, alphabet);
                    overall += compStrings[selector + 2];
                }
                // Drops the last two characters of the separator after the last row.
                overall = overall.Remove(overall.Count() - 2);
                overall += checkComp.Checked == false ? ");" : "];";
                if (!checkComp.Checked)
                {
                    // The unchecked form wraps the three assignments in an actions block of global
                    // variables. The vertex list is reused exactly as it was extracted.
                    outputBox.Text += "actions\n{\n\tGlobal.VertexMap = Array(" + vertString + ");";
                    outputBox.Text += "\n\tGlobal.Alphabet = Custom String(\"" + alphabet + "\");";
                    outputBox.Text += "\n\tGlobal.BakeTable = " + overall;
                    outputBox.Text += "\n}";
                } 
                else
                {
                    outputBox.Text += "VertexMap = [" + vertString + "];";
                    outputBox.Text += "\n\tAlphabet = \"" + alphabet +"\";";
                    outputBox.Text += "\n\tBakeTable = " + overall;
                }
                
            }
            catch (Exception ex) 
            {
                // Any failure in parsing, indexing or path search ends up here, including an
                // unreachable node reported by CalculateBakedPath. The output box then shows the
                // message and stack trace in red.
                outputBox.ForeColor = Color.Red;
                outputBox.Text = "Error: " + ex.Message + " \nCheck your input. If it seems fine, DM Rallatro about this.";
                outputBox.Text += "\nLocation: " + ex.StackTrace + ";";
            } 
            
        }
        public float Distance(Node i, Node j)
        {
            return (float)Math.Sqrt(Math.Pow((i.position.x - j.position.x),2) + Math.Pow((i.position.y - j.position.y), 2) + Math.Pow((i.position.z - j.position.z), 2));
        }

        public List<Node> GetAdjacentNodes(Node current, List<Node> grid)
        {
            // Resolves the connection indices of a node to Node objects in the given list. An
            // index outside the list throws.
            var adjacentNodes = new List<Node>();

            foreach (int i in current.connections)
            {
                adjacentNodes.Add(grid[i]);
            }

            return adjacentNodes;
        }

        /// <summary>
        /// Run-length encodes a row as pairs: a count letter, then a value letter, where the count
        /// is written as alpha[run]. With alpha "BCDE", the row "BBBC" becomes "EB" for three Bs
        /// and "CC" for one C, giving "EBCC". The last run is written after the loop, because it
        /// never meets a differing neighbour.
        /// </summary>
        public string ReturnZipped(string str, string alpha)
        {
            string retrn = "";
            short run = 1;
            for (int i = 0; i < str.Length - 1; i++)
            {
                if (str[i] == str[i + 1])
                {
                    run += 1;
                }
                else
                {
                    retrn += string.Format("{0}{1}", alpha[run], str[i]);
                    run = 1;
                }
            }
            retrn += string.Format("{0}{1}", alpha[run], str.Last());
            return retrn;
        }
        /// <summary>
        /// A breadth-first search over connections, so the route found has the fewest hops, not the
        /// shortest distance. Each node gets its Parent when first queued. Walking back from end
        /// collects every node except start, and after the reverse, path[0] is the first hop. The
        /// only caller passes start != end, so the path is never empty.
        /// </summary>
        public Node CalculateBakedPath(Node start, Node end, List<Node> grid)
        {
            var visited = new List<Node>();
            var queue = new Queue<Node>();
            queue.Enqueue(start);
            visited.Add(start);
            // Parent is stored on the shared Node objects and overwritten by every call. Clearing
            // it on start ends the walk back below.
            start.Parent = null;
            bool pathFound = false;

            while (queue.Count > 0)
            {
                Node current = queue.Dequeue();

                if (current == end)
                {
                    pathFound = true;
                    break;
                }

                // Connections are followed only as written. A link listed on one node alone can be
                // taken only from that node.
                foreach (int i in current.connections)
                {
                    if (!visited.Contains(grid[i]))
                    {
                        queue.Enqueue(grid[i]);
                        grid[i].Parent = current;
                        visited.Add(grid[i]);
                    }
                }
            }

            var path = new List<Node>();
            if (!pathFound)
            {
                // An unreachable target stops the whole compile through the catch in the caller.
                throw new InvalidOperationException(string.Format("Path could not be found between {0} and {1}.", start.id, end.id));
            }
            
            for (Node current = end; current.Parent != null; current = current.Parent)
            {
                path.Add(current);
            }
            
            

            path.Reverse();

            return path[0];
        }

        private void copybutton_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText rejects an empty string, so empty output is copied as a single
            // space.
            Clipboard.SetText(outputBox.Text == "" ? " " : outputBox.Text);
        }

        private void errorCatcher_Click(object sender, EventArgs e)
        {

        }

        private void logButton_Click(object sender, EventArgs e)
        {
            string str;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "txt files(*.txt)| *.txt";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                str = File.ReadAllText(openFileDialog.FileName);
                
                // Files that lack the node and connection names, or their Vector and Array values,
                // are turned away before anything is loaded.
                if (!str.Contains("nodePOS") || !str.Contains("connections"))
                {
                    outputBox.ForeColor = Color.Red;
                    outputBox.Text = "Error: File does not contain Global.nodePOS or Global.connections.\n If you believe this is an error, DM Rallatro.";
                    return;
                }
                if (!str.Contains("Vector") || !str.Contains("Array"))
                {
                    outputBox.ForeColor = Color.Red;
                    outputBox.Text = "Error: File does not contain proper values for nodes or connections.\n If you believe this is an error, DM Rallatro.";
                    return;
                }
                int nodeCount = Regex.Matches(str, "Vector").Count;
                // Two Array occurrences are left out of the count, and the rest must equal the
                // Vector count. So 3 Vectors with 5 Arrays pass, and 3 Vectors with 4 Arrays are
                // rejected.
                int connCount = Regex.Matches(str, "Array").Count - 2;
                if (connCount != nodeCount)
                {
                    outputBox.ForeColor = Color.Red;
                    outputBox.Text = "Error: Check for any lonely nodes in your map, as they're useless.\n If you believe this is an error, DM Rallatro.";
                    return;
                }
                inputBox.Text = str;
            }
        }

        private void checkComp_CheckedChanged(object sender, EventArgs e)
        {
            // Overwrites the whole settings file with this one line. Bool formatting gives "True"
            // or "False", the exact forms that Drift_Load matches.
            StreamWriter sw = new StreamWriter(settingsPath);
            sw.WriteLine(string.Format("Alternative Compilation: {0}", checkComp.Checked));

            sw.Close();
        }

        private void pasteButton_Click(object sender, EventArgs e)
        {
            // Replaces the input entirely. If the clipboard holds no text, the input box is
            // cleared.
            inputBox.Text = Clipboard.GetText();
        }
    }
}
