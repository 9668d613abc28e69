/*
 * Finds named folders in a tree of IgFolder and IgFile objects that is mapped to XML through
 * attributes, and builds CDN download URLs for files in it. The helper only wraps a root folder.
 * GetPelreToPayFolder first finds POS_LOAD among the root's direct children and then searches only
 * that folder's direct children, so pelreToPay is found only when it is nested under POS_LOAD.
 * IgFile describes one file and keeps its hash in lower case, so a disk file can be checked
 * against it.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DalveRio.Pos.Utilities.Security;
namespace DalveRio.Pos.Utilities
{
    public class AppStaticFileManifestHelper
    {
        public const string ManifestFileName = "AppStaticFilesManifest.xml";
        public const string PosLoadRelativePath = "DalveRio\\POS_LOAD";
        public const string PelreToPayRelativePath = "DalveRio\\POS_LOAD\\pelreToPay";
        private readonly IgFolder _rootFolder;

        public AppStaticFileManifestHelper(IgFolder rootFolder)
        {
            this._rootFolder = rootFolder;
        }

        public static string CreateDownloadUrl(string baseCdnUrl, IgFolder folder, string fileName)
        {
            return string.Format("{0}/{1}/{2}", baseCdnUrl, folder.WebPath, fileName);
        }

        public IgFolder RootFolder
        {
            get
            {
                return this._rootFolder;
            }
        }

        public IgFolder GetPelreToPayFolder()
        {
            IgFolder folder = this.GetPosLoadFolder();
            if (folder == null)
                return (IgFolder)null;
            // The literal matches PelreToPayRelativePath. Paths compare without regard to case.
            return folder.Folders.FirstOrDefault<IgFolder>(f2 => string.Compare(f2.Path, "DalveRio\\POS_LOAD\\pelreToPay", StringComparison.OrdinalIgnoreCase) == 0);
        }

        public IgFolder GetPosLoadFolder()
        {
            // Looks only at the root's direct children, not deeper, and returns null when none
            // matches.
            return this._rootFolder.Folders.FirstOrDefault<IgFolder>(f1 => string.Compare(f1.Path, "DalveRio\\POS_LOAD", StringComparison.OrdinalIgnoreCase) == 0);
        }
    }


    [XmlType("File")]
    [XmlRoot("File")]
    public class IgFile
    {
        private string _hash;

        [XmlAttribute]
        public string FileName { get; set; }

        [XmlAttribute]
        public string TargetFileName { get; set; }

        [XmlAttribute]
        public ActionType Action { get; set; }

        [XmlAttribute]
        public bool IsDynamic { get; set; }

        [XmlAttribute]
        public string SourceFolder { get; set; }

        [XmlAttribute]
        public string Hash
        {
            get
            {
                return this._hash.ToLower();
            }
            set
            {
                // The value is lower-cased on the way in, so values read from XML and values
                // assigned in code compare alike.
                this._hash = value.ToLower();
            }
        }

        [XmlAttribute]
        public string Version { get; set; }

        public override string ToString()
        {
            return this.FileName;
        }

        /// <summary>
        /// False when the file is missing. Otherwise compares the file's MD5 with Hash,
        /// ignoring case.
        /// </summary>
        public bool DoesTargetPathHashMatch(string targetFilePath)
        {
            return File.Exists(targetFilePath) && string.Compare(this.Hash, HashingUtility.GetHash(HashType.MD5, targetFilePath), StringComparison.OrdinalIgnoreCase) == 0;
        }
    }
}
