using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace IconTools
{
    /// <summary>
    /// Lists and draws the icons stored in a program file (*.exe, *.dll) by reading the resource
    /// section of the PE image itself, so that no Win32 call is needed. A file that is not a PE
    /// image throws.
    /// </summary>
    public static class Icons
    {
        private const int RT_ICON = 3;
        private const int RT_GROUP_ICON = 14;

        /// <summary>
        /// One IconInfo for each image of the icon groups in the file: all groups when groupIndex
        /// is -1, else the one at that index. With sort the list is in IconInfo.CompareTo order.
        /// </summary>
        public static List<IconInfo> GetIcons(string fileName, bool sort, int groupIndex = -1)
        {
            var icons = new List<IconInfo>();
            using (var reader = new BinaryReader(File.OpenRead(fileName)))
            {
                var groups = FindResources(reader, RT_GROUP_ICON);
                for (int i = 0; i < groups.Count; i++)
                {
                    if (groupIndex != -1 && groupIndex != i) continue;
                    // GRPICONDIR: reserved, type, count, then 14-byte entries
                    reader.BaseStream.Position = groups[i][1] + 4;
                    int count = reader.ReadUInt16();
                    for (int j = 0; j < count; j++)
                    {
                        var icon = new IconInfo();
                        icon.IconFile = fileName;
                        icon.Width = reader.ReadByte();
                        icon.Height = reader.ReadByte();
                        reader.ReadBytes(4); // color count, reserved, planes
                        icon.BitsPerPixel = reader.ReadUInt16();
                        reader.ReadInt32(); // bytes in resource
                        icon.IconId = reader.ReadUInt16().ToString();
                        icons.Add(icon);
                    }
                }
            }
            if (sort) icons.Sort();
            return icons;
        }

        /// <summary>
        /// The RT_ICON image that iconInfo names, as a Bitmap with its transparency, or null when
        /// the file has no such image.
        /// </summary>
        public static Bitmap GetIcon(IconInfo iconInfo)
        {
            byte[] data;
            using (var reader = new BinaryReader(File.OpenRead(iconInfo.IconFile)))
            {
                var resource = FindResources(reader, RT_ICON).Find(r => r[0] == int.Parse(iconInfo.IconId));
                // A group may list an image that the file lacks; the caller then draws none
                if (resource == null) return null;
                reader.BaseStream.Position = resource[1];
                data = reader.ReadBytes(resource[2]);
            }
            // 256-px images are often stored as PNG, which loads as it is
            if (data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
                return new Bitmap(new MemoryStream(data));

            // A one-image .ico: ICONDIR, one ICONDIRENTRY whose image starts at offset 22, the image
            var ico = new MemoryStream();
            var writer = new BinaryWriter(ico);
            writer.Write((short)0);
            writer.Write((short)1);
            writer.Write((short)1);
            writer.Write((byte)iconInfo.Width);
            writer.Write((byte)iconInfo.Height);
            writer.Write((short)0); // color count, reserved
            writer.Write((short)1); // planes
            writer.Write((short)iconInfo.BitsPerPixel);
            writer.Write(data.Length);
            writer.Write(22);
            writer.Write(data);
            ico.Position = 0;
            using (var icon = new Icon(ico))
                return icon.ToBitmap();
        }

        /// <summary>
        /// For each resource of the given type: its id (-1 for a named one), the file offset and
        /// the size of its data, in the first language listed.
        /// </summary>
        private static List<int[]> FindResources(BinaryReader reader, int type)
        {
            var resources = new List<int[]>();
            // MZ header, then the PE signature at e_lfanew
            if (reader.ReadUInt16() != 0x5A4D)
                throw new InvalidDataException("Not a PE image");
            reader.BaseStream.Position = 0x3C;
            reader.BaseStream.Position = reader.ReadInt32();
            if (reader.ReadUInt32() != 0x4550)
                throw new InvalidDataException("Not a PE image");

            // COFF header: section count at 2, optional header size at 16
            reader.BaseStream.Position += 2;
            int sections = reader.ReadUInt16();
            reader.BaseStream.Position += 12;
            int optionalSize = reader.ReadUInt16();
            reader.BaseStream.Position += 2;

            // The resource table is the third data directory; PE32+ has a longer optional header
            var optional = reader.BaseStream.Position;
            var directories = reader.ReadUInt16() == 0x20B ? 112 : 96;
            reader.BaseStream.Position = optional + directories + 2 * 8;
            var resourceRva = reader.ReadInt32();

            // The section that holds the resource table maps its RVAs to file offsets
            for (int i = 0; i < sections; i++)
            {
                reader.BaseStream.Position = optional + optionalSize + i * 40 + 8;
                var virtualSize = reader.ReadInt32();
                var virtualAddress = reader.ReadInt32();
                var rawSize = reader.ReadInt32();
                var rawPointer = reader.ReadInt32();
                if (resourceRva < virtualAddress || resourceRva >= virtualAddress + Math.Max(virtualSize, rawSize)) continue;

                var delta = rawPointer - virtualAddress;
                var root = resourceRva + delta;
                foreach (var typeEntry in ReadDirectory(reader, root, 0))
                {
                    if (typeEntry.Key != type) continue;
                    foreach (var nameEntry in ReadDirectory(reader, root, typeEntry.Value))
                    {
                        reader.BaseStream.Position = root + ReadDirectory(reader, root, nameEntry.Value)[0].Value;
                        var dataRva = reader.ReadInt32();
                        resources.Add(new[] { nameEntry.Key, dataRva + delta, reader.ReadInt32() });
                    }
                }
            }
            return resources;
        }

        /// <summary>
        /// The entries of a resource directory: id (-1 for a name) and offset from the root.
        /// </summary>
        private static List<KeyValuePair<int, int>> ReadDirectory(BinaryReader reader, int root, int offset)
        {
            reader.BaseStream.Position = root + offset + 12;
            var count = reader.ReadUInt16() + reader.ReadUInt16();
            var entries = new List<KeyValuePair<int, int>>();
            for (int i = 0; i < count; i++)
            {
                var id = reader.ReadInt32();
                entries.Add(new KeyValuePair<int, int>(id < 0 ? -1 : id, reader.ReadInt32() & 0x7FFFFFFF));
            }
            return entries;
        }
    }
}
