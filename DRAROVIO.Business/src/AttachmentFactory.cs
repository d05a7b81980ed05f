/*
 * Hands out a new SQL-backed IAttachmentStorage on every call.
 */
namespace DRAROVIO.Business
{
    using DRAROVIO.Interfaces;


    public class AttachmentFactory
    {
        public IAttachmentStorage CreateEmptyStorage()
        {
            return new AttachmentStorage_SQL();
        }
    }
}
