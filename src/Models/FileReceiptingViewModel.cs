/*
 * Holds the upload page state: contact details, the posted files kept across requests, and the
 * file-type and original-media dropdown choices built by the controller's Index.
 */
using System.Collections.Generic;
using System.Web.Mvc;

namespace FileUploadProofofConcept.Models
{
    public class FileReceiptingViewModel
    {
        public UploadFile NewFile { get; set; }
        public IList<UploadFile> Files { get; set; }
        public string Company { get; set; }
        public string Name { get; set; }
        public string EmailAddress { get; set; }
        public string PhoneNumber { get; set; }
        public List<SelectListItem> FileTypeList { get; set; }
        public List<SelectListItem> OriginalMediaTypeList { get; set; }
    }
}
