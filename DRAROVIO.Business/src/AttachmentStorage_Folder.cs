/*
 * Folder-named IAttachmentStorage whose members take no action: adding, deleting, opening, saving
 * and updating do nothing, Exists always reports false and GetFile returns null.
 */
namespace DRAROVIO.Business
{
    using DRAROVIO.Core;
    using DRAROVIO.DataAccess;
    using DRAROVIO.Interfaces;
    using DRAROVIO.Models;
    using System.Data;

    public class AttachmentStorage_Folder : IAttachmentStorage
    {
        /// <summary>
        /// Settable table exposed for the interface; no member here reads or writes it.
        /// </summary>
        public DataTable AttachmentStorage { get; set; }
        public void AddFile(object file)
        {
        }

        public void AddFile(string fileFullName)
        {
        }

        public void DeleteAll()
        {
        }

        public void DeleteFile(string fileName)
        {
        }

        public bool Exists(string fileName)
        {
            return false;
        }

        public byte[] GetFile(string fileName)
        {
            return null;
        }

        public void OpenFile(string fileName)
        {
        }

        public void Save()
        {
        }

        public void SaveAs(string fileName)
        {
        }

        public void UpdateFile(object file)
        {
        }
    }
}
