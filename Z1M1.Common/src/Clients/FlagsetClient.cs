/*
 * Reads, writes and shares flag sets, which are XML lists of Flag elements holding Key/Value
 * string pairs. Local .flagset files carry a name, a description, an optional difficulty and a
 * schema version; only files at the current SchemaVersion are listed or fully loaded. Shared flag
 * sets go to and come from a remote store keyed by a code, and both directions pass through a
 * temporary file that is deleted afterwards. ParseFlags and PersistFlags are the shared reader and
 * writer for the Flags element, so a dictionary saved by one reads back through the other.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml.Linq;
using Z1M1.Common.Models;

namespace Z1M1.Common.Clients
{
    public static class FlagsetClient
    {
        public static string FlagsetsFolder { get; set; } = "Flagsets30";

        /// <summary>
        /// Format template: {0} is replaced by the shared flag set code to form the upload address.
        /// </summary>
        private const string UploadURL =
            "https://storage.example/flagsets/z1m1/{0}?sp=c&st=2022-02-12T20:16:32Z&se=2024-02-13T04:16:32Z&spr=https&sv=2020-08-04&sr=c&sig=SAS_SIGNATURE_PLACEHOLDER";

        private const string DownloadURL =
            "https://storage.example/flagsets/z1m1/{0}";

        /// <summary>
        /// With this at 2, files that lack a SchemaVer attribute read as version 1 and are left out
        /// of listings.
        /// </summary>
        private const int SchemaVersion = 2;

        public static List<FlagsetFile> GetFlagsetFileInfos()
        {
            List<FlagsetFile> infos = new List<FlagsetFile>();
            foreach (string flagsetFile in Directory.EnumerateFiles(FlagsetsFolder, "*.flagset", SearchOption.AllDirectories))
            {
                try
                {
                    // Flags are not parsed here, so listing reads only the header attributes;
                    // files that throw are skipped.
                    FlagsetFile flagsetFileInfo = LoadFlagsetFile(flagsetFile, getFlags: false);
                    if (flagsetFileInfo?.SchemaVersion == SchemaVersion)
                    {
                        infos.Add(flagsetFileInfo);
                    }
                }
                catch { /* ignore */ }
            }
            return infos;
        }

        public static FlagsetFile LoadFlagsetFile(string filename, bool getFlags)
        {
            var xml = XElement.Load(filename);

            if (xml.Name == "Flagset")
            {
                FlagsetFile info = new FlagsetFile()
                {
                    Filename = filename,
                    SchemaVersion = XmlUtil.ReadAttributeAsInt(xml, "SchemaVer") ?? 1,
                };

                // At any other version, the returned object carries only Filename and
                // SchemaVersion, which lets callers see the mismatch.
                if (info.SchemaVersion == SchemaVersion)
                {
                    info.FlagsetName = xml.Attribute("Name").Value;
                    info.Description = xml.Attribute("Desc").Value;

                    var difficulty = XmlUtil.ReadAttribute(xml, "Difficulty");
                    if (difficulty != null)
                    {
                        // Enum.Parse matches the text to a DifficultyLevel name, case-sensitively,
                        // and throws if no name matches.
                        info.Difficulty = (FlagsetFile.DifficultyLevel)Enum.Parse(typeof(FlagsetFile.DifficultyLevel), difficulty);
                    }

                    if (getFlags)
                    {
                        info.Flags = ParseFlags(xml.Element("Flags"));
                    }
                }

                return info;
            }

            return null;
        }

        public static SharedFlagset DownloadSharedFlagset(string code)
        {
            // GetTempFileName creates an empty file. The finally block removes it whether the
            // download or parse succeeds or throws, and any exception still reaches the caller.
            string localFilename = System.IO.Path.GetTempFileName();
            XElement xml;
            try
            {
                using (WebClient web = new WebClient())
                {
                    string url = string.Format(DownloadURL, code);
                    web.DownloadFile(url, localFilename);
                }

                xml = XElement.Load(localFilename);
            }
            finally
            {
                File.Delete(localFilename);
            }
            // A document with another root element yields null rather than an exception; IsBlind
            // defaults to false when the helper returns null.
            if (xml.Name == "SharedFlagset")
            {
                return new SharedFlagset()
                {
                    Code = XmlUtil.ReadAttribute(xml, "Code"),
                    Mode = XmlUtil.ReadAttribute(xml, "Mode"),
                    IsBlind = XmlUtil.ReadAttributeAsBool(xml, "IsBlind") ?? false,
                    Flags = ParseFlags(xml.Element("Flags")),
                };
            }

            return null;
        }

        public static Dictionary<string, string> LoadFlagsFromFile(string flagsFilename)
        {
            // Returns null both for a missing file and, through ParseFlags, for a root that is
            // neither Flags nor Flagset.
            if (File.Exists(flagsFilename))
            {
                var xml = XElement.Load(flagsFilename);
                return ParseFlags(xml);
            }
            return null;
        }

        private static Dictionary<string, string> ParseFlags(XElement xml)
        {
            // Accepts either a bare Flags element or a Flagset root, so flags can also be read
            // from a standalone flags file. Repeated keys overwrite, so the last Flag with a given
            // key wins: two Flag entries keyed A with values 1 and 2 leave A=2.
            if (xml.Name == "Flags" || xml.Name == "Flagset")
            {
                Dictionary<string, string> flags = new Dictionary<string, string>();
                foreach (XElement flag in xml.Elements("Flag"))
                {
                    string key = flag.Attribute("Key").Value;
                    string val = flag.Attribute("Value").Value;
                    flags[key] = val;
                }
                return flags;
            }

            return null;
        }

        public static void SaveFlagset(FlagsetFile flagset, string flagsetFilename)
        {
            XElement fileNode = new XElement("Flagset");
            fileNode.Add(new XAttribute("Name", flagset.FlagsetName));
            fileNode.Add(new XAttribute("Desc", flagset.Description));
            // The assignment also stamps the caller's object with the current schema version
            // before it is written, so the saved file passes the version check when it is listed
            // again.
            fileNode.Add(new XAttribute("SchemaVer", flagset.SchemaVersion = SchemaVersion));
            if (flagset.Difficulty != null)
            {
                fileNode.Add(new XAttribute("Difficulty", flagset.Difficulty));
            }

            fileNode.Add(PersistFlags(flagset.Flags));

            fileNode.Save(flagsetFilename);
        }

        public static void UploadSharedFlagset(SharedFlagset flagset)
        {
            XElement fileNode = new XElement("SharedFlagset");
            fileNode.Add(new XAttribute("Code", flagset.Code));
            fileNode.Add(new XAttribute("Mode", flagset.Mode));
            // IsBlind is written through the bool's text form, giving True or False.
            fileNode.Add(new XAttribute("IsBlind", flagset.IsBlind));
            fileNode.Add(PersistFlags(flagset.Flags));

            string localFilename = System.IO.Path.GetTempFileName();
            fileNode.Save(localFilename);

            try
            {
                using (WebClient web = new WebClient())
                {
                    string url = string.Format(UploadURL, flagset.Code);
                    // Asks the storage service to store the PUT body as a block blob.
                    web.Headers.Add("x-ms-blob-type", "BlockBlob");
                    web.UploadFile(url, "PUT", localFilename);
                }
            }
            finally
            {
                System.IO.File.Delete(localFilename);
            }
        }

        public static void SaveFlagsToFile(Dictionary<string, string> settingsDic, string flagsetFilename)
        {
            // Writes a bare Flags root, which LoadFlagsFromFile accepts.
            PersistFlags(settingsDic).Save(flagsetFilename);
        }

        private static XElement PersistFlags(Dictionary<string, string> settingsDic)
        {
            XElement flagsNode = new XElement("Flags");
            foreach (var kvp in settingsDic)
            {
                XElement flag = new XElement("Flag");
                flag.Add(new XAttribute("Key", kvp.Key));
                flag.Add(new XAttribute("Value", kvp.Value));
                flagsNode.Add(flag);
            }
            return flagsNode;
        }
    }
}
