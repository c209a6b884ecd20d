/*
 * Tracks folder-scan progress as a percentage. InitTraversalNum must be called first: it resets
 * the counters and counts subfolders up to three levels below the start path, and that count
 * becomes the denominator. Each AddTraversalNum call then adds processed folders and recomputes
 * proValue, capped at maxNum.
 */
using System.IO;

namespace eCTDViewer4.DBCommon
{
    internal class FolderProcessApi
    {
        public double proValue = 0;
        public int folderCount = 0;
        public int processedCount = 0;
        /// <summary>
        /// Depth limit shared by the counting walk and any caller that asks CanTraversalNext while
        /// scanning.
        /// </summary>
        private readonly int traversalMax = 3;
        public int maxNum = 100;
        public void InitTraversalNum(string path)
        {
            proValue = 0;
            processedCount = 0;
            folderCount = GetFolderCount(path, 0);
        }
        /// <summary>
        /// Depths 0 to 2 list their children, so at most three levels below the start path are
        /// counted. For example, a root with 2 subfolders, each holding 3 more, gives 2 + 6 = 8. A
        /// folder that cannot be listed contributes 0, because its exception is swallowed.
        /// </summary>
        private int GetFolderCount(string folderPath,int currentDepth)
        {
            int totalSubdirectories = 0;

            try
            {
                if (!Directory.Exists(folderPath))
                    return totalSubdirectories;

                if (CanTraversalNext(currentDepth))
                {
                    string[] subDirectories = Directory.GetDirectories(folderPath);
                    totalSubdirectories += subDirectories.Length; // Add the number of subdirectories in the current folder

                    // Recursive call to process each subdirectory
                    foreach (string subDirectory in subDirectories)
                    {
                        totalSubdirectories += GetFolderCount(subDirectory, currentDepth + 1);
                    }
                }
            }
            catch
            {
            }
            return totalSubdirectories;
        }

        public bool CanTraversalNext(int currentDepth)
        {
            return currentDepth < traversalMax;
        }

        public void AddTraversalNum(int num)
        {
            processedCount += num;
            // When folderCount is 0, this floating-point division gives Infinity for any positive
            // count, and the clamp below turns that into maxNum.
            proValue = ((double)processedCount / folderCount) * 100;
            if (proValue > maxNum)
            {
                proValue = maxNum;
            }
        }
    }
}
