// Stand-in for Android (Mono.Android): java.io.File over the device's real files.
using System.IO;
using System.Linq;

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public static readonly string Separator = "/";

        public File(string pathname) { Path = pathname; }
        public File(File parent, string child) : this(System.IO.Path.Combine(parent.Path, child)) { }

        public string Path { get; }
        /// <summary>
        /// GetFullPath also resolves . and .. segments, which Java's getAbsolutePath leaves in
        /// place.
        /// </summary>
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);

        public bool Exists() => System.IO.File.Exists(Path) || Directory.Exists(Path);

        public bool Mkdirs()
        {
            if (Exists()) return false;
            try { Directory.CreateDirectory(Path); return true; }
            catch (IOException) { return false; }
            catch (System.UnauthorizedAccessException) { return false; }
        }

        // The names of the folder's entries, or null when this is no folder.
        public string[] List() => Directory.Exists(Path)
            ? Directory.EnumerateFileSystemEntries(Path).Select(System.IO.Path.GetFileName).ToArray()
            : null;

        public bool Delete()
        {
            try
            {
                if (System.IO.File.Exists(Path)) { System.IO.File.Delete(Path); return true; }
                if (Directory.Exists(Path) && !Directory.EnumerateFileSystemEntries(Path).Any()) { Directory.Delete(Path); return true; }
            }
            catch (IOException) { }
            catch (System.UnauthorizedAccessException) { }
            return false;
        }

        public override string ToString() => Path;
    }
}
