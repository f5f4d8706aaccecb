using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;

namespace ZendaTix
{
    /// <summary>
    /// File-system helpers for the installer; every method lets IO exceptions from the framework
    /// propagate to the caller.
    /// </summary>
    static class Tools
    {
        #region FileTools

        /// <summary>
        /// Forces a recursive delete of a directory and its content.
        /// Using this method to avoid "no access" exceptions caused 
        /// by files with read only and hidden attributes.
        /// </summary>
        /// <param name="path"></param>
        public static void ForceDeleteDirectory(string path)
        {
            // Attributes are set here only through the initializer; the overload below sets them
            // again, so this step is repeated.
            DirectoryInfo directory = new DirectoryInfo(path)
                                          {
                                              Attributes = FileAttributes.Normal
                                          };

            ForceDeleteDirectory(directory);
        }

        /// <summary>
        /// Forces a recursive delete of a directory.
        /// </summary>
        /// <param name="directory">The directory to delete</param>
        public static void ForceDeleteDirectory(DirectoryInfo directory)
        {
            directory.Attributes = FileAttributes.Normal;

            // All descendants are flagged Normal before deleting, because a recursive delete fails
            // on read-only entries anywhere in the tree.
            foreach (var info in directory.GetFileSystemInfos("*", SearchOption.AllDirectories))
            {
                info.Attributes = FileAttributes.Normal;
            }

            // Recursive delete runs only after every attribute was cleared; any locked file still
            // stops it partway.
            directory.Delete(true);
        }

        /// <summary>
        /// Force a delete on a file. File with read only and hidden attributes will delete.
        /// </summary>
        /// <param name="path"></param>
        public static void ForceDeleteFile(string path)
        {
            ForceDeleteFile(new FileInfo(path));
        }

        /// <summary>
        /// Forces a delete on a file. File with read only and hidden attributes will delete.
        /// </summary>
        /// <param name="file"></param>
        public static void ForceDeleteFile(FileInfo file)
        {
            // Only the read-only flag is cleared; a hidden file can still be deleted without
            // touching that flag.
            file.IsReadOnly = false;
            file.Delete();
        }

        /// <summary>
        /// Forces a move of a directory.
        /// </summary>
        /// <param name="directory">The directory to move.</param>
        /// <param name="destinationPath">The path to thet destination.</param>
        public static void ForceMoveDirectory(DirectoryInfo directory, string destinationPath)
        {
            // Nothing is cleared or overwritten here, so an existing destination makes the move
            // throw.
            directory.MoveTo(destinationPath);
        }

        /// <summary>
        /// Forces a move of a file.
        /// </summary>
        /// <param name="sourcePath">The source file to move.</param>
        /// <param name="destinationPath">The destination file.</param>
        public static void ForceMoveFile(string sourcePath, string destinationPath)
        {
            // An existing destination file makes this throw; the source is never removed in that
            // case.
            File.Move(sourcePath, destinationPath);
        }
           
        #endregion
    }

}
