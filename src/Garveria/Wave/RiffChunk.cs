/*
 * Holds one RIFF chunk's four-byte id, declared size, body start position and, for RIFF chunks,
 * the four-byte form type, with helpers that set and compare these codes from four-character
 * strings.
 */
using System;
using System.Text;

namespace Garveria.Wave
{
    public class RiffChunk
    {
        public byte[] Id { get; set; }
        public uint Size { get; set; }
        public long Position { get; set; }
        public byte[] FormType { get; set; }
        private RiffChunk[] Chunks { get; set; }
        public bool IsIdEqual(string comparison)
        {
            return IsEqual(Id, comparison);
        }
        public bool IsFormTypeEqual(string comparison)
        {
            return IsEqual(FormType, comparison);
        }
        public void SetId(string id)
        {
            Id = ToBytes(id);
        }
        public void SetFormType(string formType)
        {
            FormType = ToBytes(formType);
        }

        private static bool IsEqual(byte[] a, string b)
        {
            // Compares through UTF-8 bytes and returns false for a null array or when either side
            // is not exactly four bytes long.
            byte[] c = System.Text.Encoding.UTF8.GetBytes(b);
            if (a == null || a.Length != 4 || c.Length != 4)
            {
                return false;
            }
            for (int i = 0; i < 4; i++)
            {
                if (a[i] != c[i])
                {
                    return false;
                }
            }
            return true;
        }
        private static byte[] ToBytes(string text)
        {
            // A code whose length is not four characters throws ArgumentException.
            if(text.Length != 4)
            {
                throw new ArgumentException();
            }
            return Encoding.UTF8.GetBytes(text);
        }
    }
}
