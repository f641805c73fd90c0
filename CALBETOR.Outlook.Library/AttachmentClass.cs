/*
 * Carries one email attachment's details: captions, file name, extension, sizes, checksums, file
 * and thumbnail data as strings, raw bytes and target save paths. The constructor is the one
 * Json.NET uses. It sets most string fields to empty strings and creates an empty path list.
 * fsFileName, fsFileLength, the byte arrays and imgFile keep their default values.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace CALBETOR.Outlook.Library {
    public class AttachmentClass {
        public bool imgFile;

        public string caption_subjectLine;
        public string caption_attDisplayName;
        public string filename;
        public string sizeFile;
        public string sizeThumb;
        public string dataFile;
        public string dataThumb;
        public string fileChecksum;
        public string thumbChecksum;
        public string ext;
        public string save_attachment_path;
        public string fsFileName;
        public long fsFileLength;
        public byte[] fileBytes;
        public byte[] thumbBytes;
        public List<string> save_attachment_paths;

        /// <summary>
        /// The Image and FileStream are left out of JSON, so a deserialized object has both set to
        /// null.
        /// </summary>
        [JsonIgnore]
        public Image img;
        [JsonIgnore]
        public FileStream imageFs;

        [JsonConstructor]
        public AttachmentClass() {
            caption_subjectLine = "";
            caption_attDisplayName = "";
            filename = "";
            sizeFile = "";
            sizeThumb = "";
            dataFile = "";
            dataThumb = "";
            fileChecksum = "";
            thumbChecksum = "";
            ext = "";
            save_attachment_path = "";
            save_attachment_paths = new List<string>();
        }
    }
}
