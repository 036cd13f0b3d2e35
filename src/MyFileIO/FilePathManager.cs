/*
 * Validates and reads files dropped onto a Windows Forms control, then tests their extensions. The
 * enter check accepts a drop only when every dropped path is an existing file, and only then sets
 * the copy effect; the drop method then reads back the same path array. The extension checks
 * lowercase each file's extension, keeping its leading dot, and compare it with the given strings.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows.Forms;

namespace MyFileIO
{
    class FilePathManager
    {
        //ドラッグアンドドロップしてきたファイルが実在するかをチェックする
        public static bool FileListDragEnter(DragEventArgs e)
        {
            // When the data carries no file list, the effect is left unchanged and false tells the
            // caller to refuse the drop.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                foreach (string item in (string[])e.Data.GetData(DataFormats.FileDrop))
                {
                    // One failing path rejects the whole drop, including a dropped folder, for
                    // which File.Exists is false.
                    if (!File.Exists(item))
                        return false;
                }
                //ファイルをドラッグ&ドロップできるようにする
                e.Effect = DragDropEffects.Copy;
                return true;
            }
            return false;
        }

        public static string[] FileListDragDrop(DragEventArgs e)
        {
            return (string[])e.Data.GetData(DataFormats.FileDrop);
        }

        //ドラッグアンドドロップしてきたファイルが.を含む指定した拡張子でフィルターする
        public static bool CheckExtension(string[] files, string ext)
        {
            foreach(var file in files)
            {
                // Only the file side is lowercased, so ext must be lowercase with its dot:
                // "photo.JPG" matches ".jpg" but not ".JPG". The first match returns true, and an
                // empty array returns false.
                if (System.IO.Path.GetExtension(file).ToLower() == ext)
                    return true;
            }
            return false;
        }

        public static bool CheckExtension(string[] files, string[] ext)
        {
            foreach (var file in files)
            {
                // Every extension is tried against every file, so a single match anywhere gives
                // true.
                foreach (var e in ext)
                {
                    if (System.IO.Path.GetExtension(file).ToLower() == e)
                        return true;
                }    
            }
            return false;
        }

        public static bool CheckExtension(string file, string ext)
        {
            if (System.IO.Path.GetExtension(file).ToLower() == ext)
                return true;
            return false;
        }

        public static bool CheckExtension(string file, string[] ext)
        {
            foreach (var e in ext)
            {
                if (System.IO.Path.GetExtension(file).ToLower() == e)
                    return true;
            }
            return false;
        }


        public string CombinePath(string path1, string path2)
        {
            // FullName resolves ".." and relative parts: "C:\a" with "..\b" gives "C:\b". A rooted
            // path2 replaces path1 entirely.
            return (new FileInfo(Path.Combine(path1, path2))).FullName;
        }
    }
}
