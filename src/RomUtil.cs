/*
 * Loads a ROM image, treating the file length modulo 1024 as a header that is split off from the
 * content, and keeps a list of byte edits in an XML sidecar with the .pda extension beside the
 * ROM. ROM.Save writes that sidecar, then copies RomContent, which may have grown, back behind the
 * header and writes the file. Refresh saves and then reloads from disk. Patch and PatchEntry are
 * the serialized records, where PatchEntry equality looks only at Address, and Xml wraps
 * XmlSerializer for any type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Asar_Addon
{
    public class ROM
    {
        public byte[] RomRAW { get; set; }
        public byte[] RomContent { get; set; }
        public int HeaderSize { get; set; }
        public string Filename { get; set; }
        public string Directory { get; set; }
        public List<Patch> Patches { get; set; }

        public ROM(string filename)
        {
            Load(filename);
        }

        public void Load(string filename)
        {            
            RomRAW = File.ReadAllBytes(filename);
            // A file of 1049088 bytes (1048576 + 512) gives a 512-byte header, while an exact
            // multiple of 1024 gives 0.
            HeaderSize = RomRAW.Length % 1024;
            RomContent = new byte[RomRAW.Length - HeaderSize];
            Array.Copy(RomRAW, HeaderSize, RomContent, 0, RomContent.Length);
            Filename = Path.GetFileName(filename);
            // The trailing backslash lets later paths be built by plain concatenation, as on the
            // next line.
            Directory = Path.GetDirectoryName(Path.GetFullPath(filename)) + "\\";
            // For game.smc this yields game.pda in the same folder, and with no sidecar the patch
            // list starts empty.
            string pdaFile = Directory + Path.GetFileNameWithoutExtension(Filename) + ".pda";
            if(File.Exists(pdaFile))
                Patches = Xml.Load<List<Patch>>(pdaFile);
            else
                Patches = new List<Patch>();
        }

        public void Save()
        {
            Xml.Save<List<Patch>>(Patches, 
                Directory + Path.GetFileNameWithoutExtension(Filename) + ".pda");

            // We'll just assume that the Asar mod fortunately kept the header size in place.
            if (RomContent.Length + HeaderSize > RomRAW.Length)
            {
                // Pads RomRAW with zero bytes so the copy below fits. If the content shrank,
                // RomRAW is not truncated and its old tail bytes stay in the file.
                int sizeDifference = RomContent.Length + HeaderSize - RomRAW.Length;
                List<byte> rawData = RomRAW.ToList();
                rawData.AddRange(Enumerable.Repeat((byte)0, sizeDifference));
                RomRAW = rawData.ToArray();
            }

            Array.Copy(RomContent, 0, RomRAW, HeaderSize, RomContent.Length);
            File.WriteAllBytes(Directory + Filename, RomRAW);
        }

        public void Refresh()
        {
            Save();
            // Reloading re-derives HeaderSize from the new file length and re-reads the sidecar
            // just written.
            Load(Directory + Filename);
        }
    }

    [XmlRootAttribute("Patch")]
    public class Patch
    {
        [XmlAttribute("Filename")]
        public string Filename { get; set; }
        [XmlArrayAttribute("Edits"), XmlArrayItemAttribute("Edit", typeof(PatchEntry))]
        public List<PatchEntry> Edits { get; set; }
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create instances when loading.
        /// </summary>
        public Patch()
        {
            Edits = new List<PatchEntry>();
        }
        public Patch(string filename)
        {
            Filename = filename;
            Edits = new List<PatchEntry>();
        }
    }

    [XmlRootAttribute("Edit")]
    public class PatchEntry
    {
        [XmlAttribute("Address")]
        public int Address { get; set; }
        [XmlAttribute("Value")]
        public byte NewValue { get; set; }
        public PatchEntry()
        {
        }
        public PatchEntry(int address, byte value)
        {
            Address = address;
            NewValue = value;
        }
        public override bool Equals(object obj)
        {
            PatchEntry entry = obj as PatchEntry;
            if (entry == null)
                return false;

            // Two edits at the same address count as equal even when their NewValue differs.
            if (Address == entry.Address)
                return true;
            return false;
        }
        public override int GetHashCode()
        {
            // Packs the value into the low byte, so Address 0x123 with value 0x45 gives 0x12345.
            return (Address << 8) + NewValue;
        }
    }

    class PatchEntryComparer : IEqualityComparer<PatchEntry>
    {
        public bool Equals(PatchEntry x, PatchEntry y)
        {
            // A null on either side gives false, even when both are null.
            if (x == null || y == null)
                return false;

            if (x.Address == y.Address)
                return true;
            return false;
        }

        public int GetHashCode(PatchEntry obj)
        {
            // Dividing by 256 removes the value byte again: 0x12345 / 256 truncates to 0x123. This
            // keeps the hash tied to the address alone, matching Equals.
            return (int)(obj.GetHashCode() / (Math.Pow(2, 8)));
        }
    }

    public static class Xml
    {
        public static void Save<T>(T obj, string path)
        {
            FileStream fileStream = null;
            StreamWriter writer = null;
            try
            {
                // Uses the runtime type of obj rather than T.
                XmlSerializer serializer = new XmlSerializer(obj.GetType());
                fileStream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
                writer = new StreamWriter(fileStream, Encoding.UTF8);
                serializer.Serialize(writer, obj);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
        }
        public static T Load<T>(string path)
        {
            FileStream fileStream = null;
            StreamReader reader = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                // FileMode.Open throws if the file is missing, which is why ROM.Load checks that
                // it exists first.
                fileStream = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.Write);
                reader = new StreamReader(fileStream);
                return (T)serializer.Deserialize(reader);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
        }
    }
}
