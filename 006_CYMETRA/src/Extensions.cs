/*
 * Gives a RichTextBox a context menu of undo, redo, cut, copy, paste, delete and select-all items,
 * each calling the box's own editing methods. Which items are enabled is worked out again each
 * time the menu opens.
 */
using System.Windows.Forms;

namespace CYMETRA
{
    public static class Extensions
    {
        /// <summary>
        /// Adds undo, cut, copy, paste, etc. context menu to text-editing controls
        /// </summary>
        public static void AddContextMenu(this RichTextBox rtb)
        {
            // A box that already has a context menu keeps it, so calling this twice adds nothing.
            if (rtb.ContextMenuStrip == null)
            {
                var contextMenu = new ContextMenuStrip { ShowImageMargin = false };

                var tsmiUndo = new ToolStripMenuItem("Undo");
                tsmiUndo.Click += (sender, e) => rtb.Undo();
                contextMenu.Items.Add(tsmiUndo);

                var tsmiRedo = new ToolStripMenuItem("Redo");
                tsmiRedo.Click += (sender, e) => rtb.Redo();
                contextMenu.Items.Add(tsmiRedo);

                contextMenu.Items.Add(new ToolStripSeparator());

                var tsmiCut = new ToolStripMenuItem("Cut");
                tsmiCut.Click += (sender, e) => rtb.Cut();
                contextMenu.Items.Add(tsmiCut);

                var tsmiCopy = new ToolStripMenuItem("Copy");
                tsmiCopy.Click += (sender, e) => rtb.Copy();
                contextMenu.Items.Add(tsmiCopy);

                var tsmiPaste = new ToolStripMenuItem("Paste");
                tsmiPaste.Click += (sender, e) => rtb.Paste();
                contextMenu.Items.Add(tsmiPaste);

                var tsmiDelete = new ToolStripMenuItem("Delete");
                // Delete replaces the selection with an empty string instead of going through the
                // clipboard.
                tsmiDelete.Click += (sender, e) => rtb.SelectedText = "";
                contextMenu.Items.Add(tsmiDelete);

                contextMenu.Items.Add(new ToolStripSeparator());

                var tsmiSelectAll = new ToolStripMenuItem("Select All");
                tsmiSelectAll.Click += (sender, e) => rtb.SelectAll();
                contextMenu.Items.Add(tsmiSelectAll);

                // State is read when the menu opens, not when it is built, so it follows later
                // edits, selection changes and ReadOnly changes; on a read-only box every item is
                // disabled except Copy and Select All.
                contextMenu.Opening += (sender, e) =>
                {
                    tsmiUndo.Enabled = !rtb.ReadOnly && rtb.CanUndo;
                    tsmiRedo.Enabled = !rtb.ReadOnly && rtb.CanRedo;
                    tsmiCut.Enabled = !rtb.ReadOnly && rtb.SelectionLength > 0;
                    tsmiCopy.Enabled = rtb.SelectionLength > 0;
                    tsmiPaste.Enabled = !rtb.ReadOnly && Clipboard.ContainsText();
                    tsmiDelete.Enabled = !rtb.ReadOnly && rtb.SelectionLength > 0;
                    // Select All is off on an empty box or when everything is already selected,
                    // e.g. 10 characters with 10 selected.
                    tsmiSelectAll.Enabled = rtb.TextLength > 0 && rtb.SelectionLength < rtb.TextLength;
                };
                rtb.ContextMenuStrip = contextMenu;
            }
        }
    }
}
