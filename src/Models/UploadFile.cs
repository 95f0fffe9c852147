/*
 * Describes one uploaded file; the controller sets only FileId and FileName, numbering FileId from
 * 1 within each session list.
 */
namespace FileUploadProofofConcept.Models
{
    public class UploadFile
    {
        public int FileId { get; set; }
        public string FileType { get; set; }
        public bool IsFirstRowHeader { get; set; }
        public string FilePassword { get; set; }
        public string OriginalMediaType { get; set; }
        public string FileName { get; set; }
    }
}
