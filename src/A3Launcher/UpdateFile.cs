/*
 * Describes one update entry: a name, two checksums and a type that decides whether
 * GetFilenameWithPath puts the name under Data/.
 */
namespace A3Launcher
{
    public enum FileType
    {
        NORMALFILE,
        DATAFILE
    }
    public class UpdateFile
    {
        public string Filename { get; set; }
        public string Checksum { get; set; }
        public string DownloadChecksum { get; set; }
        public FileType FileType { get; set; }

        public UpdateFile(string _Filename, string _Checksum, string _DownloadChecksum, int _FileType)
        {
            Filename = _Filename;
            Checksum = _Checksum;
            DownloadChecksum = _DownloadChecksum;
            // 0 maps to NORMALFILE and 1 to DATAFILE; any other int stays as an unnamed value,
            // which is treated like NORMALFILE.
            FileType = (FileType)_FileType;
        }

        public string GetFilenameWithPath()
        {
            if (this.FileType == FileType.DATAFILE) return "Data/" + Filename;
            return Filename;
        }
    }
}
