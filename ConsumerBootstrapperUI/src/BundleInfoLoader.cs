/*
 * Reads BootstrapperApplicationData.xml from the folder of the executing assembly and deserializes
 * it with XmlSerializer into a BundleInfo holding one PackageInfo per WixPackageProperties
 * element. CheckDiskSpace sums the packages' InstalledSize values and takes ProductName from their
 * DisplayName.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace ConsumerBootstrapperUI
{
    public class PackageInfo
    {
        /// <summary>
        /// The XML attribute is named Package but is exposed as Id.
        /// </summary>
        [XmlAttribute(AttributeName = "Package")]
        public string Id { get; set; }

        [XmlAttribute(AttributeName = "DisplayName")]
        public string DisplayName { get; set; }

        [XmlAttribute(AttributeName = "Description")]
        public string Description { get; set; }

        /// <summary>
        /// Parsed as long, so packages over 2 GB load; a non-numeric value makes Deserialize throw.
        /// </summary>
        [XmlAttribute(AttributeName = "InstalledSize")]
        public long InstalledSize { get; set; }
    }

    /// <summary>
    /// The root element must be BootstrapperApplicationData in this namespace, or Deserialize
    /// throws.
    /// </summary>
    [XmlRoot(Namespace = "http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData", IsNullable = false, ElementName = "BootstrapperApplicationData")]
    public class BundleInfo
    {
        /// <summary>
        /// Each WixPackageProperties child of the root becomes one entry with no wrapper element;
        /// the initializer keeps the collection non-null when there are none.
        /// </summary>
        [XmlElement("WixPackageProperties")]
        public Collection<PackageInfo> Packages { get; set; } = new Collection<PackageInfo>();
    }

    public static class BundleInfoLoader
    {
        private static readonly string bootstrapperApplicationData = @"BootstrapperApplicationData.xml";
        public static BundleInfo Load()
        {
            // Resolves the file next to this assembly, not in the current directory.
            string assemblyFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string bootstrapperAppDataPath = Path.Combine(assemblyFolder, bootstrapperApplicationData);

            var serializer = new XmlSerializer(typeof(BundleInfo));

            BundleInfo info;
            // FileMode.Open throws when the file is missing; nothing here catches it, so the
            // caller must handle it.
            using (var fileStream = new FileStream(bootstrapperAppDataPath, FileMode.Open))
            {
                var reader = XmlReader.Create(fileStream);
                info = (BundleInfo)serializer.Deserialize(reader);
            }

            return info;
        }
    }
}
