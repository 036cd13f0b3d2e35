/*
 * Prepares file dialogs before they open: it builds the Filter string from a list of extensions,
 * and it sets the starting folder and file name. Both UpdateFileDialogPath overloads fall back to
 * the user's documents folder when there is no usable earlier location.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Garveria
{
    static class FileDialogHelper
    {
        public static string GenerateFilterText(string[] extensions, string textFile, string textAllFiles)
        {
            List<string> texts = new List<string>();

            // オーディオファイル選択用ダイアログの絞り込み設定文字列を作成
            foreach (string ext in extensions)
            {
                // Each extension adds a label and a pattern. For {"wav"}, "file" and "All files"
                // the result is WAV file (*.wav)|*.wav|All files (*.*)|*.*, and an empty array
                // yields only the all-files pair.
                texts.Add(string.Format("{0} {1} (*.{2})", ext.ToUpper(), textFile, ext.ToLower()));
                texts.Add(string.Format("*.{0}", ext.ToLower()));
            }

            // すべてのファイルを追加
            texts.Add($"{textAllFiles} (*.*)");
            texts.Add($"*.*");

            return string.Join("|", texts.ToArray());
        }

        public static void UpdateFileDialogPath(FileDialog fileDialog)
        {

            if (fileDialog != null)
            {
                // A non-empty InitialDirectory means a folder was set before; FileName then holds the
                // full path of an earlier selection, or only a name that keeps that folder.
                if (fileDialog.InitialDirectory == string.Empty)
                {
                    // 初期フォルダが設定されていなかったら、ユーザーフォルダを指定
                    string personal = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    fileDialog.InitialDirectory = personal;
                    System.Console.WriteLine(fileDialog.InitialDirectory);
                }
                else
                {
                    // ファイル選択が行われていたら、そのファイルがあるフォルダを保存しておく
                    if (Path.IsPathRooted(fileDialog.FileName))
                        fileDialog.InitialDirectory = Path.GetDirectoryName(fileDialog.FileName);
                    // This runs even when FileName was not rooted, because GetFileName leaves a
                    // bare name as it is. So C:\a\b.wav becomes folder C:\a and name b.wav.
                    fileDialog.FileName = Path.GetFileName(fileDialog.FileName);
                }
            }
        }

        public static void UpdateFileDialogPath(FileDialog fileDialog, string path)
        {

            if (fileDialog != null)
            {
                if (System.IO.File.Exists(path))
                {
                    // ファイルが存在していたら、ファイルを選択、フォルダを指定
                    fileDialog.InitialDirectory = Path.GetDirectoryName(path);
                    // The full path is stored so the existing file shows as selected. When the
                    // file is missing, FileName is left untouched and only the folder changes.
                    fileDialog.FileName = path;
                }
                else
                {
                    // ファイルが存在していなかったら、ユーザーフォルダを指定
                    string personal = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    fileDialog.InitialDirectory = personal;
                }
            }
        }
    }
}
