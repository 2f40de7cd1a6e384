/*
 * Receives image uploads for the sub-class admin screen and stages them on disk in a Temp folder
 * under wwwroot. Uploader checks the write right, cuts any directory part from each client file
 * name, gets a stored name from HelperController.UniqueImageName and copies the stream to disk.
 * GetPathAndFilename also records that name in the session under SubClassImageUrl, which Create
 * and Edit read later. ConvertImageToByteArray reads a staged file back into memory so those
 * actions can keep the bytes on the entity.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate.Linq;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public partial class SubClassController
    {
        #region For Image Uploader
        [HttpPost]
        public async Task<IActionResult> Uploader(IList<IFormFile> files)
        {
            try
            {
                // The session login must carry the page-write right; otherwise the request ends
                // with 401 before any file is written.
                if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                {
                    return Unauthorized();
                }
                foreach (IFormFile source in files)
                {
                    string filename = System.Net.Http.Headers.ContentDispositionHeaderValue.Parse(source.ContentDisposition).FileName.ToString().Trim('"');

                    filename = EnsureCorrectFilename(filename);

                    filename = HelperController.UniqueImageName(filename);
                    // A null name from UniqueImageName marks a rejected file, which the model
                    // error calls a non-image; that file is skipped and the remaining files are
                    // still processed.
                    if (filename == null)
                    {
                        ModelState.AddModelError(string.Empty, "Only image files can be uploaded.");
                        continue;
                    }

                    // GetPathAndFilename overwrites the session key on each call, so after several
                    // files only the last saved name is left for Create or Edit to pick up.
                    string path = GetPathAndFilename(filename);
                    using (FileStream output = System.IO.File.Create(path))
                    {
                        await source.CopyToAsync(output);
                    }
                }
            }
            catch (Exception)
            {
                // An exception ends the loop at that file; files already written stay in Temp, and
                // the same view is returned either way.
                ModelState.AddModelError(string.Empty, "The file could not be uploaded.");
            }
            return View("CreateSubClass");
        }

        /// <summary>
        /// Keeps only the text after the last backslash and then after the last slash, so
        /// C:\img\a.png becomes a.png and x/y.png becomes y.png.
        /// </summary>
        private string EnsureCorrectFilename(string filename)
        {
            if (filename.Contains("\\"))
            {
                filename = filename.Substring(filename.LastIndexOf("\\") + 1);
            }
            if (filename.Contains("/"))
            {
                filename = filename.Substring(filename.LastIndexOf("/") + 1);
            }
            return filename;
        }

        private string GetPathAndFilename(string filename)
        {
            // The folder is built from the process working directory; Create and Edit read staged
            // files from the same literal path.
            string path = Environment.CurrentDirectory + "/wwwroot/Temp/";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            string path_file_name = path + filename;
            HttpContext.Session.SetString("SubClassImageUrl", filename);
            return path_file_name;
        }

        public static byte[] ConvertImageToByteArray(string imagePath)
        {
            byte[] imageBytes = null;

            // The array is sized from the stream length and filled one byte at a time; disposing
            // the reader also closes the underlying file stream.
            FileStream fileStream = new FileStream(imagePath, FileMode.Open, FileAccess.Read);
            using (BinaryReader reader = new BinaryReader(fileStream))
            {
                imageBytes = new byte[reader.BaseStream.Length];

                for (int i = 0; i < reader.BaseStream.Length; i++)
                {
                    imageBytes[i] = reader.ReadByte();
                }
            }
            return imageBytes;
        }
        #endregion
    }
}
