/*
 * Turns a peer-to-peer message into a length-prefixed byte frame and back. ToByte writes a 4-byte
 * total length, a 4-byte text length, eight UTF-8 text fields each followed by the "</>"
 * separator, and then the raw Data bytes. FromBts and prase(byte[]) read that same layout.
 * MsgTransferEnd uses the first header to tell a receiver whether its buffer already holds the
 * whole frame. The remaining helpers put a password, login info or a user-lost notice into Data or
 * Message and read them back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace P2P
{
    [Serializable]
    public class P2PMsg
    {


        /// <summary>
        /// 消息类型
        /// </summary>
        public p2pAction Action { get; set; }
        /// <summary>
        /// 消息来源用户id,可用于回应
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// 消息来源用户终结点
        /// </summary>
        public string UserEndpoint { get; set; }
        /// <summary>
        /// 目标对象
        /// </summary>
        public string TargetID { get; set; }

        /// <summary>
        /// 消息唯一id
        /// </summary>
        public long Guid { get; set; }
        /// <summary>
        /// 消息排序
        /// </summary>
        public int OrderNum { get; set; }
        /// <summary>
        /// 消息
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// Backing field for Data. The setter stores the given array itself rather than a copy, so
        /// later changes to the caller's array show up in the message.
        /// </summary>
        private byte[] _data;
        /// <summary>
        /// 附加数据
        /// </summary>
        public byte[] Data
        {
            get {
                return _data;
            }
            set
            {            

                _data = value;
            }

        }

        /// <summary>
        /// 缓冲区最大限制
        /// </summary>
        public int MaxBuffer = 1024 * 1024 * 1024;
        /// <summary>
        /// 是否是结束包
        /// </summary>
        public bool IsEnd { get; set; }
        /// <summary>
        /// UserId, UserEndpoint, TargetID and Data stay null here. ToByte writes the three strings
        /// as empty text through getStr, so after a round trip through FromBts they come back as ""
        /// rather than null.
        /// </summary>
        public P2PMsg()
        {

            Action = p2pAction.NormalMsg;
            Guid = DateTime.Now.Ticks;
            OrderNum = 0;
            Message = "";
            IsEnd = true;
        }
        /// <summary>
        /// 构造1
        /// </summary>
        /// <param name="ms">消息内容</param>
        public P2PMsg(string ms)
        {

            OrderNum = 0;
            Message = ms;
            Action = p2pAction.NormalMsg;
            Guid = DateTime.Now.Ticks;
            IsEnd = true;
        }
        /// <summary>
        /// 判断该字节内容是否传送完成
        /// </summary>
        /// <param name="_msgBts"></param>
        /// <returns></returns>
        public static bool MsgTransferEnd(byte[] _msgBts)
        {
            // The first four bytes hold the total frame length written by ToByte, in the machine's
            // byte order, and the buffer needs at least eight bytes or BitConverter throws.
            // Example: a header of 53 with 40 bytes received gives false, and with 53 or more
            // bytes it gives true.
            int ticks = System.BitConverter.ToInt32(_msgBts, 0);
            bool IsEnd;
            int size = System.BitConverter.ToInt32(_msgBts, 4);

            if (ticks > _msgBts.Length)

            {
                IsEnd = false;

            }
            else
            {
                IsEnd = true;

            }

            return IsEnd;
        }
        /// <summary>
        /// byte转换为实例
        /// </summary>
        /// <param name="_msgBts"></param>
        /// <returns></returns>
        public bool FromBts(byte[] _msgBts)
        {


            if (_msgBts == null || _msgBts.Length < 1){
                return false;
            }
            try
            {
                // The header holds the total frame length and then the byte length of the text
                // part, which starts at offset 8.
                int BytesLen = System.BitConverter.ToInt32(_msgBts, 0);
                int BytesPostion = System.BitConverter.ToInt32(_msgBts, 4);


                // Only BytesPostion bytes are decoded, so the Data bytes that follow never mix
                // into the text fields.
                string MsgContent = System.Text.Encoding.UTF8.GetString(_msgBts, 8, BytesPostion);


                // Fields are cut out in the fixed order ToByte writes them. A field whose text
                // contains "</>" shifts every later field. A missing separator makes IndexOf
                // return -1, so Substring throws and the catch returns false.
                int iPoint = 0;
                int iFindPoint = 0;
                string[] MsgParam = new string[8];
                iFindPoint = MsgContent.IndexOf("</>", iPoint);
                MsgParam[0] = (string)MsgContent.Substring(iPoint, iFindPoint - iPoint);

                // "</>" is three characters long, so each next field starts at iPoint + 1.
                iPoint = iFindPoint + 2;
                iFindPoint = MsgContent.IndexOf("</>", iPoint + 1);
                MsgParam[1] = (string)MsgContent.Substring(iPoint + 1, iFindPoint - iPoint - 1);

                iPoint = iFindPoint + 2;
                iFindPoint = MsgContent.IndexOf("</>", iPoint + 1);
                MsgParam[2] = (string)MsgContent.Substring(iPoint + 1, iFindPoint - iPoint - 1);


                iPoint = iFindPoint + 2;
                iFindPoint = MsgContent.IndexOf("</>", iPoint + 1);
                MsgParam[3] = (string)MsgContent.Substring(iPoint + 1, iFindPoint - iPoint - 1);

                iPoint = iFindPoint + 2;
                iFindPoint = MsgContent.IndexOf("</>", iPoint + 1);
                MsgParam[4] = (string)MsgContent.Substring(iPoint + 1, iFindPoint - iPoint - 1);
                iPoint = iFindPoint + 2;
                iFindPoint = MsgContent.IndexOf("</>", iPoint + 1);
                MsgParam[5] = (string)MsgContent.Substring(iPoint + 1, iFindPoint - iPoint - 1);
                iPoint = iFindPoint + 2;
                iFindPoint = MsgContent.IndexOf("</>", iPoint + 1);
                MsgParam[6] = MsgContent.Substring(iPoint + 1, iFindPoint - iPoint - 1);
                iPoint = iFindPoint + 2;
                iFindPoint = MsgContent.IndexOf("</>", iPoint + 1);
                MsgParam[7] = (string)MsgContent.Substring(iPoint + 1, iFindPoint - iPoint - 1);



                if (MsgParam.Length > 0)
                {
                    // Enum.Parse throws on a name that is not a p2pAction member, which also ends
                    // in false.
                    this.Action = (p2pAction)Enum.Parse(typeof(p2pAction), MsgParam[0]);
                }
                if (MsgParam.Length > 1)
                {
                    this.UserId = MsgParam[1];
                }
                if (MsgParam.Length > 2)
                {
                    this.UserEndpoint = MsgParam[2];
                }
                if (MsgParam.Length > 3)
                {
                    this.TargetID = MsgParam[3];
                }


                if (MsgParam.Length > 4)
                {
                    // toLng and toInt return 0 for text that does not parse.
                    this.Guid = toLng(MsgParam[4]);
                }
                if (MsgParam.Length > 5)
                {
                    this.OrderNum = toInt(MsgParam[5]);
                }


                if (MsgParam.Length > 6)
                {
                    this.Message = MsgParam[6];
                }


                if (MsgParam.Length > 7)
                {
                    // Only the exact text "true" sets IsEnd; anything else gives false.
                    this.IsEnd = MsgParam[7] == "true";

                }


                // Example: BytesLen 53 and a 40-byte text part give DataLen 5, copied from offset
                // 48. When DataLen is 0 or less, Data keeps whatever value it had before.
                int DataLen = BytesLen - BytesPostion - 8;
                if (DataLen > 0)
                {
                    // Rejects a frame whose header promises more data than the buffer holds. The
                    // text fields set above stay assigned on this instance.
                    if (DataLen > _msgBts.Length - BytesPostion - 8)
                    {
                        return false;
                    }
                    this.Data = new byte[DataLen];
                    Array.Copy(_msgBts, BytesPostion + 8, Data, 0, DataLen);

                }



                return true;
            }
            catch (Exception ex)
            {

                return false;

            }



        }

        /// <summary>
        /// TryParse leaves Val at 0 on failure, so bad or empty text reads as 0.
        /// </summary>
        long toLng(string d)
        {

            long Val = 0;

            long.TryParse(d, out Val);
            return Val;
        }
        int toInt(string d)
        {

            int Val = 0;

            int.TryParse(d, out Val);
            return Val;
        }
        /// <summary>
        /// Turns null members into empty text and numbers into their ToString form, for use by
        /// ToByte.
        /// </summary>
        string getStr(object d)
        {

            if (d == null){
                return "";
            }
            else
            {
                return d.ToString();
            }
        }
        /// <summary>
        /// 复制消息实例
        /// </summary>
        /// <returns></returns>
        public P2PMsg Clone()
        {
            // Data is copied into a new array so the clone and the original can change their bytes
            // independently. The other members are strings, numbers and an enum, and are assigned
            // directly.
            P2PMsg msg = new P2PMsg();
            msg.Action = this.Action;
            msg.Guid = this.Guid;
            if (this.Data != null)
            {
                var data = new byte[Data.Length];
                Data.CopyTo(data, 0);
                msg.Data = data;
            }
            msg.UserId = this.UserId;
            msg.UserEndpoint = this.UserEndpoint;
            msg.TargetID = this.TargetID;
            msg.OrderNum = this.OrderNum;
            msg.Message = this.Message;
            msg.IsEnd = this.IsEnd;
            return msg;
        }
        /// <summary>
        /// 列实例转换为byte
        /// </summary>
        /// <returns></returns>
        public byte[] ToByte()
        {
            string MsgContent = "";
            p2pAction at = this.Action;
            MsgContent = at.ToString() + "</>";
            MsgContent += getStr(this.UserId) + "</>";
            MsgContent += getStr(this.UserEndpoint) + "</>";
            MsgContent += getStr(this.TargetID) + "</>";
            MsgContent += getStr(this.Guid) + "</>";
            MsgContent += getStr(this.OrderNum) + "</>";
            MsgContent += getStr(this.Message) + "</>";
            MsgContent += (this.IsEnd ? "true" : "false") + "</>";

            byte[] BytesContent = System.Text.Encoding.UTF8.GetBytes(MsgContent);

            // The total length counts the 8 header bytes too, so MsgTransferEnd can compare it
            // directly with the received buffer length. Example: 40 text bytes and 5 Data bytes
            // give 53.
            int BytesLen = BytesContent.Length + 8;
            if (Data != null)
            {
                BytesLen += Data.Length;
            }
            // BitConverter uses the machine's byte order, so both ends must share it for FromBts
            // to read the same numbers.
            byte[] BytesLenBts = System.BitConverter.GetBytes(BytesLen);

            byte[] BytesContentLenBts = System.BitConverter.GetBytes(BytesContent.Length);
            System.IO.MemoryStream ns = new System.IO.MemoryStream();




            ns.Write(BytesLenBts, 0, BytesLenBts.Length);
            ns.Write(BytesContentLenBts, 0, BytesContentLenBts.Length);
            ns.Write(BytesContent, 0, BytesContent.Length);
            if (Data != null)
            {

                ns.Write(Data, 0, Data.Length);


            }

            return ns.ToArray();
        }

        /// <summary>
        /// 设置消息附加数据，用于向服务器发送密码
        /// </summary>
        /// <param name="pwd"></param>
        public void SetPwd(string pwd)
        {
            // Stores the password as UTF-8 in Data, replacing any other attachment; GetPwd reads
            // it back.
            Data = Encoding.UTF8.GetBytes(pwd);
        }

        /// <summary>
        /// 获取Data代表的字符串
        /// </summary>
        /// <returns></returns>
        public string GetPwd()
        {
            string d = GetDataString();

            return d;
        }

        /// <summary>
        /// Returns "" when there is no Data; otherwise it decodes the whole array as UTF-8.
        /// </summary>
        public string GetDataString()
        {
            string d;
            if (Data == null)
            {
                return "";
            }
            else
            {
                d = Encoding.UTF8.GetString(Data);
            }

            return d;
        }

        /// <summary>
        /// 获取登录信息
        /// </summary>
        /// <returns></returns>
        public P2PUser GetUser()
        {
            P2PUser u;
            // With no attachment the result is null; otherwise the bytes are handed to
            // P2PUser.FromByte and the result is cast to P2PUser.
            if (Data == null){

                u = null;

            }else{
                u = (P2PUser)P2PUser.FromByte(Data);
            }

            return u;
        }
 
        /// <summary>
        /// 讲消息解析为普通消息
        /// </summary>
        /// <param name="_msg"></param>
        /// <returns></returns>
        public static P2PMsg prase(string _msg)
        {

            // Starts from the default constructor, so Guid is set from the current time and IsEnd
            // is true; only Message is taken from the argument.
            P2PMsg d = new P2PMsg();
            P2PMsg result = d ;
            d.Action = p2pAction.NormalMsg;
            d.Message = _msg;
            return result;


        }

        /// <summary>
        /// 讲字节转换为消息
        /// </summary>
        /// <param name="_msgBts"></param>
        /// <returns>字节不完整或无法解析时为 null</returns>
        public static P2PMsg prase(byte[] _msgBts)
        {
            P2PMsg d = new P2PMsg();

            // A failed parse discards the partly filled instance and returns null instead.
            if (!d.FromBts(_msgBts))
            {
                d = null;
            }

            return d;




        }
        /// <summary>
        /// 用户下线消息
        /// </summary>
        /// <param name="Id"></param>
        public void SetOutLine(string Id)
        {
            // Only an empty string falls back to this message's own UserId. Example: Id "" with
            // UserId "42" gives "USER_LOST:42 QUIT.".
            if (Id == "")
            {

                Id = this.UserId;

            }

            Message = "USER_LOST:" + Id + " QUIT.";


        }

        /// <summary>
        /// 判断是不是下线消息
        /// </summary>
        /// <returns></returns>
        public bool IsOutLine()
        {

            bool IsLost;
            // Recognizes the prefix written by SetOutLine.
            if (Message.StartsWith("USER_LOST:"))
            {
                IsLost = true;
            }
            else
            {
                IsLost = false;
            }

            return IsLost;
        }





    }
}
