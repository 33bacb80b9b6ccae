/*
 * Writes a Windows shortcut (.lnk) file itself, in the Shell Link binary file format
 * ([MS-SHLLINK]): a header, a LinkInfo holding the target's local path, and the description,
 * working folder and icon location as Unicode strings. It needs no shell, so it works anywhere.
 */
using System;
using System.IO;
using System.Text;

namespace RalraRex.Win32
{
    public class ShellLink : IDisposable
    {
        private static readonly Guid LinkClsid = new Guid("00021401-0000-0000-C000-000000000046");

        // LinkFlags
        private const uint HasLinkInfo = 0x2, HasName = 0x4, HasWorkingDir = 0x10, HasIconLocation = 0x40, IsUnicode = 0x80;
        private const uint FileAttributeDirectory = 0x10, FileAttributeNormal = 0x80;

        public string Target { get; set; }
        public string WorkingDirectory { get; set; }
        public string Description { get; set; }
        public string IconPath { get; set; }
        public int IconIndex { get; set; }

        public void Save(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                uint flags = HasLinkInfo | IsUnicode;
                if (!string.IsNullOrEmpty(Description)) flags |= HasName;
                if (!string.IsNullOrEmpty(WorkingDirectory)) flags |= HasWorkingDir;
                if (!string.IsNullOrEmpty(IconPath)) flags |= HasIconLocation;

                // ShellLinkHeader
                w.Write(0x4C);
                w.Write(LinkClsid.ToByteArray());
                w.Write(flags);
                w.Write(Directory.Exists(Target) ? FileAttributeDirectory : FileAttributeNormal);
                long now = DateTime.UtcNow.ToFileTimeUtc();
                w.Write(now); w.Write(now); w.Write(now);
                w.Write(File.Exists(Target) ? (uint)new FileInfo(Target).Length : 0u);
                w.Write(IconIndex);
                w.Write(1);          // ShowCommand: SW_SHOWNORMAL
                w.Write((ushort)0);  // HotKey
                w.Write((ushort)0); w.Write(0); w.Write(0);

                // LinkInfo: a VolumeID (fixed drive, no label), LocalBasePath, empty CommonPathSuffix
                byte[] basePath = Encoding.Default.GetBytes(Target);
                const int headerSize = 0x1C, volumeIdSize = 0x11;
                int size = headerSize + volumeIdSize + basePath.Length + 1 + 1;
                w.Write(size);
                w.Write(headerSize);
                w.Write(1);                                         // VolumeIDAndLocalBasePath
                w.Write(headerSize);                                // VolumeIDOffset
                w.Write(headerSize + volumeIdSize);                 // LocalBasePathOffset
                w.Write(0);                                         // CommonNetworkRelativeLinkOffset
                w.Write(headerSize + volumeIdSize + basePath.Length + 1); // CommonPathSuffixOffset
                w.Write(volumeIdSize);
                w.Write(3);                                         // DRIVE_FIXED
                w.Write(0);                                         // serial number
                w.Write(0x10);                                      // VolumeLabelOffset
                w.Write((byte)0);                                   // empty label
                w.Write(basePath); w.Write((byte)0);
                w.Write((byte)0);

                // StringData, in the order the format fixes
                if ((flags & HasName) != 0) writeString(w, Description);
                if ((flags & HasWorkingDir) != 0) writeString(w, WorkingDirectory);
                if ((flags & HasIconLocation) != 0) writeString(w, IconPath);

                w.Write(0);                                         // TerminalBlock
            }
        }

        private static void writeString(BinaryWriter w, string text)
        {
            w.Write((ushort)text.Length);
            w.Write(Encoding.Unicode.GetBytes(text));
        }

        public void Dispose() { }
    }
}
