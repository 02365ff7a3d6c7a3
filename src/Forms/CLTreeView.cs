// CLTreeView: the chapter / outline tree. FillTreeNode builds its nodes from a table in which each
// row names its parent either by the parent's key or by a code whose prefix is the parent's code.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace TALVITOR.ExamClient.Forms
{
    public class CLTreeView : TreeView
    {
        public CLTreeView()
        {
            CourseType = -1;
        }

        /// <summary>The type of the course shown (-1 = none).</summary>
        public int CourseType { get; set; }

        /// <summary>
        /// Adds one node per row under parentNode (null = the top level): Text from textField, Tag = the
        /// keyField value, Name = the code. The levels come from codeField and parentField, whichever
        /// of them names a column other than the key and text columns: a numeric column holds the
        /// parent's key; a text column holds a code, and a row goes under the row with the longest code
        /// that starts it ("0102" under "01"). Rows whose parent is not in the table go to the top level.
        /// Rows already in the tree are skipped, so a second call on the same root adds only what is missing.
        /// </summary>
        public void FillTreeNode(TreeNode parentNode, DataTable tbl, string codeField, string parentField,
            string textField, string keyField, bool clearNodes, bool expandTop)
        {
            Fill(parentNode, tbl, new string[] { codeField, parentField }, false, textField, keyField, string.Empty, clearNodes, expandTop);
        }

        /// <summary>The same for a table whose parentField holds the parent's key; rows with parent rootKey are top-level.</summary>
        public void FillTreeNode(string rootKey, DataTable tbl, string textField, string keyField, string parentField,
            bool clearNodes, bool expandTop)
        {
            Fill(null, tbl, new string[] { parentField }, true, textField, keyField, rootKey, clearNodes, expandTop);
        }

        /// <summary>The first node whose Tag reads tagValue, or null.</summary>
        public TreeNode FindTreeNode(string tagValue)
        {
            return FindTreeNode(Nodes, tagValue);
        }

        private static TreeNode FindTreeNode(TreeNodeCollection nodes, string tagValue)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag != null && node.Tag.ToString() == tagValue)
                {
                    return node;
                }
                TreeNode found = FindTreeNode(node.Nodes, tagValue);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private void Fill(TreeNode parentNode, DataTable tbl, string[] levelFields, bool levelIsKey, string textField, string keyField,
            string rootKey, bool clearNodes, bool expandTop)
        {
            TreeNodeCollection top = parentNode == null ? Nodes : parentNode.Nodes;
            if (clearNodes)
            {
                top.Clear();
            }
            string idField = null, codeField = null;
            foreach (string f in levelFields)
            {
                if (string.IsNullOrEmpty(f) || f == keyField || f == textField || !tbl.Columns.Contains(f))
                {
                    continue;
                }
                if (!levelIsKey && tbl.Columns[f].DataType == typeof(string))
                {
                    codeField = codeField ?? f;
                }
                else
                {
                    idField = idField ?? f;
                }
            }

            Dictionary<string, DataRow> rows = new Dictionary<string, DataRow>();
            foreach (DataRow dr in tbl.Rows)
            {
                string key = Convert.ToString(dr[keyField]);
                if (!rows.ContainsKey(key))
                {
                    rows.Add(key, dr);
                }
            }
            Dictionary<string, TreeNode> nodes = new Dictionary<string, TreeNode>();
            Collect(top, nodes);

            BeginUpdate();
            try
            {
                HashSet<string> adding = new HashSet<string>();
                foreach (DataRow dr in tbl.Rows)
                {
                    AddNode(dr, top, rows, nodes, adding, idField, codeField, textField, keyField, rootKey);
                }
            }
            finally
            {
                EndUpdate();
            }
            if (expandTop)
            {
                foreach (TreeNode node in top)
                {
                    node.Expand();
                }
            }
        }

        private static void Collect(TreeNodeCollection nodes, Dictionary<string, TreeNode> found)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag != null)
                {
                    found[node.Tag.ToString()] = node;
                }
                Collect(node.Nodes, found);
            }
        }

        // Adds the row after its parent; `adding` stops a parent loop in bad data from recursing forever.
        private static TreeNode AddNode(DataRow dr, TreeNodeCollection top, Dictionary<string, DataRow> rows,
            Dictionary<string, TreeNode> nodes, HashSet<string> adding, string idField, string codeField,
            string textField, string keyField, string rootKey)
        {
            string key = Convert.ToString(dr[keyField]);
            TreeNode node;
            if (nodes.TryGetValue(key, out node))
            {
                return node;
            }
            adding.Add(key);
            string code = codeField == null ? key : Convert.ToString(dr[codeField]);
            DataRow parent = null;
            if (idField != null)
            {
                string parentKey = Convert.ToString(dr[idField]);
                if (parentKey != rootKey && parentKey != key)
                {
                    rows.TryGetValue(parentKey, out parent);
                }
            }
            else if (codeField != null && code.Length > 0)
            {
                string best = string.Empty;
                foreach (DataRow r in rows.Values)
                {
                    string c = Convert.ToString(r[codeField]);
                    if (c.Length > best.Length && c.Length < code.Length && code.StartsWith(c, StringComparison.Ordinal))
                    {
                        best = c;
                        parent = r;
                    }
                }
            }
            TreeNodeCollection into = top;
            if (parent != null && !adding.Contains(Convert.ToString(parent[keyField])))
            {
                into = AddNode(parent, top, rows, nodes, adding, idField, codeField, textField, keyField, rootKey).Nodes;
            }
            node = into.Add(code, Convert.ToString(dr[textField]));
            node.Tag = dr[keyField];
            nodes[key] = node;
            adding.Remove(key);
            return node;
        }
    }
}
