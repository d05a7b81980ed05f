/*
 * Front for broadcasts and per-account messages: sending, reading, listing and deleting all
 * delegate to a message-center bridge created in the constructor, which only ADO-direct mode
 * supplies. Most calls let bridge exceptions reach the caller; MakeRead and SendMessage handle
 * them here.
 */
namespace DRAROVIO.Business
{
    using DRAROVIO.Common;
    using DRAROVIO.Core;
    using DRAROVIO.DataAccess;
    using DRAROVIO.Interfaces;
    using DRAROVIO.Models;
    using System;
    using System.Data;

    public class bllMessageCenter
    {
        private IBridge_MessageCenter _MyBridge;

        public bllMessageCenter()
        {
            this._MyBridge = this.CreateBridge();
        }

        private IBridge_MessageCenter CreateBridge()
        {
            if (BridgeFactory.IsADODirect)
            {
                return new dalMessageCenter(Loginer.CurrentUser);
            }
            throw new CustomException("没有指定桥接类型(Bridge Type)，创建数据层桥接实例失败！");
        }

        public void Broadcast(string message, string messageType)
        {
            this._MyBridge.Broadcast(message, messageType);
        }

        public bool DeleteBroadcast(int isid)
        {
            return this._MyBridge.DeleteBroadcast(isid);
        }

        public bool DeleteMessage(string messageId)
        {
            return this._MyBridge.DeleteMessage(messageId);
        }

        /// <summary>
        /// Returns broadcast text as a string, unlike GetBroadcast, which returns a table.
        /// </summary>
        public string GetBroadcastMessage()
        {
            return this._MyBridge.GetBroadcastMessage();
        }

        public DataTable GetBroadcast()
        {
            return this._MyBridge.GetBroadcast();
        }

        public DataTable GetMessage(string account)
        {
            return this._MyBridge.GetMessage(account);
        }

        public DataTable GetMessageTopDays(int days)
        {
            return this._MyBridge.GetMessageTopDays(days);
        }

        public void MakeRead(string messageID, string account)
        {
            // Any exception from marking a message read is caught and discarded, so the caller
            // receives no indication of failure.
            try
            {
                this._MyBridge.MakeRead(messageID, account);
            }
            catch
            {
            }
        }

        /// <summary>
        /// accountGroupType and accountOrGroup are passed through as given; true only means the
        /// bridge call returned without throwing.
        /// </summary>
        public bool SendMessage(string message, int accountGroupType, string accountOrGroup)
        {
            try
            {
                this._MyBridge.SendMessage(message, accountGroupType, accountOrGroup);
                return true;
            }
            catch (Exception exception)
            {
                // The exception is shown to the user through Msg and turned into a false result
                // instead of propagating.
                Msg.ShowException(exception);
                return false;
            }
        }
    }
}
