/*
 * Keeps one document's attachments in an in-memory DataTable shaped like tb_AttachFile, and sends
 * its pending changes to the database only when Save is called. AddFile, DeleteFile and DeleteAll
 * change only rows and row states. Find skips rows marked Deleted, so a removed file is no longer
 * seen by Exists, GetFile or SaveAs. Save hands a copy to the data layer and then accepts the
 * changes locally, so the same edits are not sent twice.
 */
namespace DRAROVIO.Business
{
    using System.Data;
    using System.IO;
    using DRAROVIO.Common;
    using DRAROVIO.Core;
    using DRAROVIO.DataAccess;
    using DRAROVIO.Interfaces;
    using DRAROVIO.Models;

    /// <summary>
    /// 存放在数据库（tb_AttachFile）中的单据附件。AttachmentStorage是附件表（DocID、FileName、FileBody），
    /// 增删改在表中进行，Save时保存到数据库。
    /// </summary>
    public class AttachmentStorage_SQL : IAttachmentStorage
    {
        private readonly dalAttachFile _DAL = new dalAttachFile(Loginer.CurrentUser);

        public AttachmentStorage_SQL()
        {
            // The columns are built here so the table works before anything is read; AddFile never
            // fills isid or DocID.
            DataTable table = new DataTable(tb_AttachFile.__TableName);
            table.Columns.Add(tb_AttachFile.isid, typeof(int));
            table.Columns.Add(tb_AttachFile.DocID, typeof(string));
            table.Columns.Add(tb_AttachFile.FileName, typeof(string));
            table.Columns.Add(tb_AttachFile.FileBody, typeof(byte[]));
            table.Columns.Add(tb_AttachFile.CreatedBy, typeof(string));
            table.Columns.Add(tb_AttachFile.CreationDate, typeof(System.DateTime));
            AttachmentStorage = table;
        }

        public DataTable AttachmentStorage { get; set; }

        private DataRow Find(string fileName)
        {
            foreach (DataRow row in AttachmentStorage.Rows)
                if (row.RowState != DataRowState.Deleted && ConvertEx.ToString(row[tb_AttachFile.FileName]) == fileName) return row;
            return null;
        }

        public void AddFile(string fileFullName)
        {
            DataRow row = AttachmentStorage.NewRow();
            // Only the bare name is stored, so "dir\b.txt" becomes "b.txt", and every later lookup
            // uses that name.
            row[tb_AttachFile.FileName] = Path.GetFileName(fileFullName);
            row[tb_AttachFile.FileBody] = File.ReadAllBytes(fileFullName);
            row[tb_AttachFile.CreatedBy] = Loginer.CurrentUser.Account;
            row[tb_AttachFile.CreationDate] = System.DateTime.Now;
            AttachmentStorage.Rows.Add(row);
        }

        public void DeleteAll()
        {
            // Select() returns a separate array, so rows can be deleted while looping; Added rows
            // leave the table at once, the others stay as Deleted until Save.
            foreach (DataRow row in AttachmentStorage.Select())
                row.Delete();
        }

        public void DeleteFile(string fileName)
        {
            DataRow row = Find(fileName);
            if (row != null) row.Delete();
        }

        public bool Exists(string fileName)
        {
            return Find(fileName) != null;
        }

        public byte[] GetFile(string fileName)
        {
            DataRow row = Find(fileName);
            return row == null ? null : row[tb_AttachFile.FileBody] as byte[];
        }

        public void Save()
        {
            DataSet ds = new DataSet();
            // Copy keeps row states, so the pending inserts and deletes reach the data layer,
            // while AttachmentStorage itself stays out of the new DataSet.
            ds.Tables.Add(AttachmentStorage.Copy());
            _DAL.Update(ds);
            // If Update throws, this is not reached and the pending changes remain in the table.
            AttachmentStorage.AcceptChanges();
        }

        /// <summary>
        /// 把与fileName同名的附件保存为文件fileName
        /// </summary>
        public void SaveAs(string fileName)
        {
            // The attachment is found by the bare name of the target path, so the folder only
            // decides where the bytes go; nothing is written when no live attachment has that
            // name.
            byte[] body = GetFile(Path.GetFileName(fileName));
            if (body != null) File.WriteAllBytes(fileName, body);
        }
    }
}
