/*
 * Folder picker used wherever the viewer asks for a submission, sequence or search folder. It is
 * not a Form: it wraps a FolderBrowserDialog, takes Title and InitialDirectory before ShowDialog,
 * and reports the chosen folder in FileName. ShowDialog returns true only when a folder was
 * chosen; a cancel leaves FileName as it was. The owner, when given, is a raw window handle.
 */
using System;
using System.Windows.Forms;

namespace eCTDViewer4.DBCommon
{
    public class FolderSelectDialog
    {
        public string Title { get; set; } = string.Empty;
        public string InitialDirectory { get; set; } = string.Empty;
        public string FileName { get; set; } = string.Empty;

        public bool ShowDialog()
        {
            return ShowDialog(IntPtr.Zero);
        }

        public bool ShowDialog(IntPtr hWndOwner)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = Title;
                dialog.SelectedPath = InitialDirectory ?? string.Empty;
                DialogResult result = hWndOwner == IntPtr.Zero ? dialog.ShowDialog() : dialog.ShowDialog(new WindowWrapper(hWndOwner));
                if (result != DialogResult.OK)
                {
                    return false;
                }
                FileName = dialog.SelectedPath;
                return true;
            }
        }
    }
}
