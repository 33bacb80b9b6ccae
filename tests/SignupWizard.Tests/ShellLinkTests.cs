/*
 * Saves a ShellLink that points to a folder and reads the .lnk file back byte by byte in the shell
 * link layout. It checks the header, the flags and attributes, the icon index, the local base path
 * in the LinkInfo block, and then the description, working directory and icon path strings up to
 * the end of the file.
 */
using System;
using System.IO;
using System.Text;
using RalraRex.Win32;
using Xunit;

namespace SignupWizard.Tests
{
    public class ShellLinkTests
    {
        /// <summary>
        /// Reads a 16-bit character count and then twice that many UTF-16 bytes. For example, a
        /// count of 11 reads 22 bytes for "Sync Folder".
        /// </summary>
        private static string ReadString(BinaryReader reader)
        {
            return Encoding.Unicode.GetString(reader.ReadBytes(reader.ReadUInt16() * 2));
        }

        [Fact]
        public void Saved_link_holds_target_folder_description_and_icon_in_the_shell_link_format()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "link-target")).FullName;
            string file = Path.Combine(Path.GetTempPath(), "link-test", "Sync Folder.lnk");
            using (ShellLink link = new ShellLink { Target = folder, WorkingDirectory = folder, Description = "Sync Folder", IconPath = "/opt/app/syncicon.ico", IconIndex = 2 })
                link.Save(file);

            using (BinaryReader reader = new BinaryReader(File.OpenRead(file)))
            {
                Assert.Equal(0x4C, reader.ReadInt32());
                Assert.Equal(new Guid("00021401-0000-0000-C000-000000000046"), new Guid(reader.ReadBytes(16)));
                uint flags = reader.ReadUInt32();
                Assert.Equal(0xD6u, flags); // HasLinkInfo, HasName, HasWorkingDir, HasIconLocation, IsUnicode
                Assert.Equal(0x10u, reader.ReadUInt32()); // a directory
                // Skips 28 bytes to reach the icon index, which must equal IconIndex = 2.
                reader.ReadBytes(24 + 4);
                Assert.Equal(2, reader.ReadInt32());

                // The LinkInfo block follows the 0x4C-byte header and begins with its own size.
                reader.BaseStream.Position = 0x4C;
                int linkInfoSize = reader.ReadInt32();
                reader.BaseStream.Position = 0x4C + 16;
                int basePathOffset = reader.ReadInt32();
                // The base path offset is counted from the start of LinkInfo, not from the start
                // of the file.
                reader.BaseStream.Position = 0x4C + basePathOffset;
                // The path is stored in the default single-byte code page, so folder.Length bytes
                // hold the whole path, and a zero byte ends it.
                Assert.Equal(folder, Encoding.Default.GetString(reader.ReadBytes(folder.Length)));
                Assert.Equal(0, reader.ReadByte());

                // The strings follow LinkInfo in flag order: description, then working directory,
                // then icon location.
                reader.BaseStream.Position = 0x4C + linkInfoSize;
                Assert.Equal("Sync Folder", ReadString(reader));
                Assert.Equal(folder, ReadString(reader));
                Assert.Equal("/opt/app/syncicon.ico", ReadString(reader));
                Assert.Equal(0, reader.ReadInt32());
                // After the zero 32-bit terminator the file must end, so the link has no extra
                // blocks.
                Assert.Equal(reader.BaseStream.Length, reader.BaseStream.Position);
            }
        }
    }
}
