/*
 * Accepts file uploads, saves each file under a configured folder, and keeps a running list of
 * them in session state for later display. Index builds a new model with dropdown choices. Save
 * appends one entry per posted file to the session model, or to a fresh list, and stores it back.
 * AddToGrid renders the "FileGrid" view from the session model, which is null until Save has run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using FileUploadProofofConcept.Models;

namespace FileUploadProofofConcept.Controllers
{
    public class FileUploadController : Controller
    {
        private FileReceiptingViewModel _FileReceiptingVMSession = new FileReceiptingViewModel();
        /// <summary>
        /// Each get rereads the session entry, so it returns what Save last stored, or null if
        /// nothing was stored.
        /// </summary>
        public FileReceiptingViewModel FileReceiptingVMSession
        {
            get
            {
                _FileReceiptingVMSession = Session["FileReceiptingVMSession"] as FileReceiptingViewModel;
                return _FileReceiptingVMSession;
            }
            set { Session["FileReceiptingVMSession"] = value; }
        }

        //
        // GET: /FileUpload/

        public ActionResult Index()
        {
            FileReceiptingViewModel fileReceiptingVM = new FileReceiptingViewModel { Files = new List<UploadFile>(), FileTypeList = new List<SelectListItem> { 
                new SelectListItem { Selected = true, Text = "Name and Address File", Value = "Name and Address File"},
                new SelectListItem { Selected = false, Text = "Electronic Claim Form", Value = "Electronic Claim Form"},
                new SelectListItem { Selected = false, Text = "Electronic Claim Data", Value = "Electronic Claim Data"}
            },
                OriginalMediaTypeList = new List<SelectListItem> { 
                new SelectListItem { Selected = true, Text = "CD (Compact Disk)", Value = "CD (Compact Disk)"}
            }
            };
            return View(fileReceiptingVM);
        }

        public ActionResult Save(IEnumerable<HttpPostedFileBase> attachments)
        {
            FileReceiptingViewModel fileReceiptingViewModel = new FileReceiptingViewModel();

            if (FileReceiptingVMSession != null)
            {
                fileReceiptingViewModel = FileReceiptingVMSession;
            }
            else
            {
                fileReceiptingViewModel.Files = new List<UploadFile>();
            }

            // A null attachments collection counts as empty, so the model is still stored.
            foreach (var file in attachments ?? Enumerable.Empty<HttpPostedFileBase>())
            {
                var fileName = Path.GetFileName(file.FileName);
                var uploadLocation = System.Configuration.ConfigurationManager.AppSettings["UploadLocation"];
                // The GUID prefix keeps uploads with the same name from overwriting each other on
                // disk.
                var path = Path.Combine(uploadLocation, Guid.NewGuid() + "_" + fileName);
                file.SaveAs(path);
                UploadFile uploadFile = new UploadFile { FileName = fileName };

                if (fileReceiptingViewModel.Files.Count == 0)
                {
                    uploadFile.FileId = 1;
                }
                else
                {
                    // Ids continue from the last entry: with ids 1 and 2 listed, two files posted
                    // together get 3 and 4.
                    uploadFile.FileId = 1 + fileReceiptingViewModel.Files.Last().FileId;
                }

                fileReceiptingViewModel.Files.Add(uploadFile);
            }

            FileReceiptingVMSession = fileReceiptingViewModel;

            // The body is empty; the list is fetched later through AddToGrid.
            return Content("");

        }

        [HttpPost]
        public ActionResult AddToGrid()
        {
            return View("FileGrid", FileReceiptingVMSession);
        }
    }
}
