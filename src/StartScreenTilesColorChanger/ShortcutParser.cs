using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace StartScreenTilesColorChanger
{
    /// <summary>
    /// Reads a Windows shell link (.lnk) file itself, so that it works without the Windows shell:
    /// the header, the LinkTargetIDList that is skipped, and LinkInfo with the target's local path.
    /// A file that is not a shell link, or a link with no local path, throws.
    /// </summary>
    public class ShortcutParser
    {
        private static readonly Guid LinkClsid = new Guid("00021401-0000-0000-c000-000000000046");
        private const int HasLinkTargetIDList = 0x1;
        private const int HasLinkInfo = 0x2;
        private const int VolumeIDAndLocalBasePath = 0x1;

        /// <summary>
        /// The target's full path: LinkInfo's LocalBasePath followed by its CommonPathSuffix.
        /// </summary>
        public string Filename { get; private set; }

        public ShortcutParser(string shortcutFilename)
        {
            using (var reader = new BinaryReader(File.OpenRead(shortcutFilename)))
            {
                if (reader.ReadInt32() != 0x4C || new Guid(reader.ReadBytes(16)) != LinkClsid)
                    throw new InvalidDataException("Файл не является ярлыком: " + shortcutFilename);
                var flags = reader.ReadInt32();
                reader.BaseStream.Position = 0x4C;
                if ((flags & HasLinkTargetIDList) != 0)
                {
                    var idListSize = reader.ReadUInt16();
                    reader.BaseStream.Position += idListSize;
                }

                var linkInfo = reader.BaseStream.Position;
                reader.BaseStream.Position += 8;
                if ((flags & HasLinkInfo) == 0 || (reader.ReadInt32() & VolumeIDAndLocalBasePath) == 0)
                    throw new InvalidDataException("Ярлык не указывает на локальный файл: " + shortcutFilename);
                reader.BaseStream.Position += 4;
                var localBasePath = reader.ReadInt32();
                reader.BaseStream.Position += 4;
                var commonPathSuffix = reader.ReadInt32();
                Filename = ReadString(reader, linkInfo + localBasePath) + ReadString(reader, linkInfo + commonPathSuffix);
            }
        }

        /// <summary>
        /// A null-terminated string in the system's ANSI code page, as LinkInfo stores its paths.
        /// </summary>
        private static string ReadString(BinaryReader reader, long position)
        {
            reader.BaseStream.Position = position;
            var bytes = new List<byte>();
            for (var b = reader.ReadByte(); b != 0; b = reader.ReadByte()) bytes.Add(b);
            return Encoding.Default.GetString(bytes.ToArray());
        }
    }
}
