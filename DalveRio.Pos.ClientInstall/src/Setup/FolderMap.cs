/*
 * XML-serializable install tree: each Folder element carries source and destination path
 * attributes plus child File and nested Folder elements, and each File names a source, an optional
 * target name and a register flag.
 */
namespace DalveRio.Pos.ClientInstall.Setup
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [XmlRoot("File")]
    [XmlType("File")]
    public class InstallFile
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string TargetName { get; set; }
        [XmlAttribute]
        public bool Register { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    [XmlRoot("Folder")]
    [XmlType("Folder")]
    public class FolderMap
    {
        /// <summary>
        /// Both lists start empty, so a folder with no children can be walked without null checks.
        /// </summary>
        public FolderMap()
        {
            this.Files = new List<InstallFile>();
            this.Folders = new List<FolderMap>();
        }

        [XmlAttribute]
        public string SourcePath { get; set; }

        [XmlAttribute]
        public string DestinationPath { get; set; }

        public List<InstallFile> Files { get; set; }

        public List<FolderMap> Folders { get; set; }
    }
}
