/*
 * One node of the manifest tree. Its files and subfolders are stored as child elements, and its
 * other properties as XML attributes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DalveRio.Pos.Utilities
{
    [XmlType("Folder")]
    [XmlRoot("Folder")]
    public class IgFolder
    {
        public IgFolder()
        {
            // A new folder starts with empty lists rather than null, which the helper's Folders
            // lookups depend on.
            this.Files = new List<IgFile>();
            this.Folders = new List<IgFolder>();
        }

        /// <summary>
        /// A relative path such as "DalveRio\POS_LOAD". AppStaticFileManifestHelper matches it
        /// without regard to case.
        /// </summary>
        [XmlAttribute]
        public string Path { get; set; }

        /// <summary>
        /// Used by CreateDownloadUrl as the middle part of the URL.
        /// </summary>
        [XmlAttribute]
        public string WebPath { get; set; }

        [XmlAttribute]
        public ActionType Action { get; set; }

        [XmlAttribute]
        public string SourceFolder { get; set; }

        public List<IgFile> Files { get; set; }

        public List<IgFolder> Folders { get; set; }

        public override string ToString()
        {
            return this.Path;
        }
    }
}
