/*
 * Reads an encoding name declared in the first field of a file's first line, written as
 * "name:encoding". Both methods open the file with a StreamReader and need at least two lines.
 * They split the first line on commas for .csv or tabs for .txt, then split its first field at
 * ':'. CheckHeader also requires the given header word before the colon and returns the encoding
 * name as text, "UTF-8" or "". GetEncoding skips the word check and returns an Encoding object,
 * falling back to UTF8 whenever anything fails.
 */
using Microsoft.Win32;
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace MyFileIO
{
    class HeaderManager
    {
        public static string CheckHeader(string path, string header)
        {
            try
            {
                using (StreamReader sr = new StreamReader(path))
                {
                    string line1 = sr.ReadLine();
                    // A file with fewer than two lines counts as having no header; the second
                    // ReadLine only tests that a data line follows.
                    if (line1 == null || sr.ReadLine() == null)
                        return "";

                    string[] fields;
                    // The extension test is case-sensitive, so "DATA.CSV" falls through to the
                    // empty result.
                    if (Path.GetExtension(path) == ".csv")
                        fields = line1.Split(',');
                    else if (Path.GetExtension(path) == ".txt")
                        fields = line1.Split('\t');
                    else
                        return "";

                    string[] headerParts;
                    try
                    {
                        headerParts = fields[0].Split(':');
                    }
                    catch
                    {
                        return "";
                    }

                    try
                    {
                        // A case-insensitive substring test on the text before the first colon:
                        // header "enc" matches "Encoding:shift_jis". A null header throws inside
                        // the try and gives "".
                        if (headerParts[0].ToLower().IndexOf(header.ToLower()) == -1)
                            return "";
                    }
                    catch
                    {
                        return "";
                    }

                    try
                    {
                        // The lookup only validates the name. A first field with no colon leaves
                        // headerParts[1] out of range, and an unknown name such as "Encoding:xyz"
                        // throws ArgumentException; both give "UTF-8", not "".
                        System.Text.Encoding.GetEncoding(headerParts[1]);
                    }
                    catch (System.IndexOutOfRangeException)
                    {
                        return "UTF-8";
                    }
                    catch (System.ArgumentException)
                    {
                        return "UTF-8";
                    }
                    catch (System.Exception)
                    {
                        return "UTF-8";
                    }


                    // The name is returned as written in the file, not normalized.
                    return headerParts[1];
                }
            }
            catch
            {
                // Any I/O failure, such as a missing or locked file, also yields "".
                return "";
            }
        }

        public static Encoding GetEncoding(string path)
        {
            try
            {
                using (StreamReader sr = new StreamReader(path))
                {
                    string line1 = sr.ReadLine();
                    if (line1 == null || sr.ReadLine() == null)
                        return Encoding.UTF8;

                    string[] fields;
                    if (Path.GetExtension(path) == ".csv")
                        fields = line1.Split(',');
                    else if (Path.GetExtension(path) == ".txt")
                        fields = line1.Split('\t');
                    else
                        fields = new string[] { line1 };

                    string[] headerParts;
                    try
                    {
                        headerParts = fields[0].Split(':');
                    }
                    catch
                    {
                        return Encoding.UTF8;
                    }

                    try
                    {
                        // No header word is checked, so any first field with a colon selects an
                        // encoding: "a:utf-16" gives UTF-16. Only the text between the first and
                        // second colon is used.
                        if (headerParts.Length > 1)
                            System.Text.Encoding.GetEncoding(headerParts[1]);
                        else
                            return Encoding.UTF8;
                    }
                    catch (System.IndexOutOfRangeException)
                    {
                        return Encoding.UTF8;
                    }
                    catch (System.ArgumentException)
                    {
                        return Encoding.UTF8;
                    }
                    catch (System.Exception)
                    {
                        return Encoding.UTF8;
                    }

                    // The name is looked up a second time for the return value; the first lookup
                    // only routes failures to UTF8.
                    return Encoding.GetEncoding(headerParts[1]);
                }
            }
            catch
            {
                return Encoding.UTF8;
            }
        }
    }
}
