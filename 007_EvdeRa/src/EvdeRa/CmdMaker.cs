/*
 * Maps numeric command ids to names and to fresh outgoing or incoming message objects. The int
 * constants are the same values each message class assigns to CMDID in its constructor, so
 * getUpCmd(id) and getDownCmd(id) return the pair that writes and parses one exchange. Both
 * factories are static and switch on the same 35 ids, returning null for any other. CmdName is
 * indexed by id for display, and getInstance lazily creates a single CmdMaker that holds no state
 * of its own.
 */
using System;
namespace EvdeRa
{
    /// <summary>
    /// The factories, the constants and CmdName are all static, so callers use them without going
    /// through getInstance.
    /// </summary>
    public class CmdMaker
    {
        /// <summary>
        /// Ids 1 through 34 run without gaps; each must stay equal to the CMDID of its Up and Down
        /// classes and to its position in CmdName, or the object returned for an id would carry a
        /// different CMDID and CmdName would print the wrong name.
        /// </summary>
        public const Int32 CMD_Chat_SendMsg = 1;
        public const Int32 CMD_Chat_RecevMsg = 2;
        public const Int32 CMD_Diamond_GetDiamond = 3;
        public const Int32 CMD_Diamond_UseDiamond = 4;
        /// <summary>
        /// Id 5 is built by the CMD_Diamond_CheckResult classes in both factories, so its class
        /// names differ from the constant name.
        /// </summary>
        public const Int32 CMD_Diamond_UseDiamondResult = 5;
        public const Int32 CMD_Diamond_AddMapDiamond = 6;
        public const Int32 CMD_Instance_GetTime = 7;
        public const Int32 CMD_Instance_EntryInstance = 8;
        public const Int32 CMD_Instance_HeartBeat = 9;
        public const Int32 CMD_Instance_ExitInstance = 10;
        public const Int32 CMD_Instance_BuyInstance = 11;
        public const Int32 CMD_Diamond_FirstSyncDiamond = 12;
        public const Int32 CMD_HeartBeat = 13;
        public const Int32 CMD_Server_GetNews = 14;
        public const Int32 CMD_Diamond_GetDiamondWithPurchaseFlag = 15;
        public const Int32 CMD_User_GetLastAccount = 16;
        public const Int32 CMD_HeartBeat_Ping = 17;
        public const Int32 CMD_S2S_Connect = 18;
        public const Int32 CMD_S2S_UserLogin = 19;
        public const Int32 CMD_S2S_UserLogout = 20;
        public const Int32 CMD_S2S_HeartBeat = 21;
        public const Int32 CMD_Login_Login = 22;
        public const Int32 CMD_Login_Logout = 23;
        public const Int32 CMD_Diamond_BuyProduct = 24;
        public const Int32 CMD_Diamond_BuyProductResult = 25;
        public const Int32 CMD_Diamond_GetUnfinishedOrders = 26;
        public const Int32 CMD_S2S_CompleteTrade = 27;
        public const Int32 CMD_Trade_CompleteTrade = 28;
        public const Int32 CMD_Mail_GetMailList = 29;
        public const Int32 CMD_Mail_GetMailDetail = 30;
        public const Int32 CMD_Mail_GetMailAward = 31;
        public const Int32 CMD_BlockCoin_GetAmount = 32;
        public const Int32 CMD_Shop_RequestConfig = 33;
        public const Int32 CMD_Shop_BuyProduct = 34;
        /// <summary>
        /// Id 60 jumps past 35 to 59; the factories have no case for those ids, so they return null
        /// there, though CmdName holds names for some of them.
        /// </summary>
        public const Int32 CMD_User_LockForAlter = 60;
        /// <summary>
        /// Equals the length of CmdName, 61, so ids 0 to 60 index the table; it is one more than
        /// the highest id, not a count of commands.
        /// </summary>
        public const Int32 CONST_CMD_MAX = 61;
        /// <summary>
        /// Holds the object handed out by getInstance; it stays null until the first call.
        /// </summary>
        private static CmdMaker instance;
        /// <summary>
        /// Index 0 is NONE so that each name lines up with its id, for ids 0 through 60. Past index
        /// 34 the table holds placeholder NONE entries and names with no constant in this class.
        /// </summary>
        public static String[] CmdName = new String[] {
	          "NONE", 
	          "CMD_Chat_SendMsg", 
	          "CMD_Chat_RecevMsg", 
	          "CMD_Diamond_GetDiamond", 
	          "CMD_Diamond_UseDiamond", 
	          "CMD_Diamond_UseDiamondResult", 
	          "CMD_Diamond_AddMapDiamond", 
	          "CMD_Instance_GetTime", 
	          "CMD_Instance_EntryInstance", 
	          "CMD_Instance_HeartBeat", 
	          "CMD_Instance_ExitInstance", 
	          "CMD_Instance_BuyInstance", 
	          "CMD_Diamond_FirstSyncDiamond", 
	          "CMD_HeartBeat", 
	          "CMD_Server_GetNews", 
	          "CMD_Diamond_GetDiamondWithPurchaseFlag", 
	          "CMD_User_GetLastAccount", 
	          "CMD_HeartBeat_Ping", 
	          "CMD_S2S_Connect", 
	          "CMD_S2S_UserLogin", 
	          "CMD_S2S_UserLogout", 
	          "CMD_S2S_HeartBeat", 
	          "CMD_Login_Login", 
	          "CMD_Login_Logout", 
	          "CMD_Diamond_BuyProduct", 
	          "CMD_Diamond_BuyProductResult", 
              "CMD_Diamond_GetUnfinishedOrders",
              "CMD_S2S_CompleteTrade",
              "CMD_Trade_CompleteTrade",
              "CMD_Mail_GetMailList",
              "CMD_Mail_GetMailDetail",
              "CMD_Mail_GetMailAward",
              "CMD_BlockCoin_GetAmount",
              "CMD_Shop_RequestConfig",
              "CMD_Shop_BuyProduct",
	          "NONE",
	          "NONE", 
	          "NONE", 
	          "CMD_Avatar_GetAvatarinfo", 
	          "CMD_Room_GetRoomList",
              "CMD_Room_LookupRoom", 
	          "CMD_User_GetFriendList", 
	          "CMD_User_AddFriend", 
	          "CMD_User_AskFriend", 
	          "CMD_User_DeleFriend", 
	          "CMD_User_PrivateChat", 
	          "CMD_User_Invite", 
	          "CMD_User_FriendRoom", 
	          "CMD_Room_GetCollectRoom", 
	          "CMD_Room_EnterCollRoom", 
	          "CMD_Room_OperateCollectRoom", 
	          "CMD_User_Search", 
	          "CMD_User_CreateAvatar", 
	          "CMD_User_DeleAvatar", 
	          "CMD_Avatar_Getachievelist", 
            "CMD_Avatar_GetAchieveReward",
              "CMD_Diamond_ModifyName",
	          "NONE",
	          "NONE",
	          "NONE",
              "CMD_User_LockForAlter"
        };
        /// <summary>
        /// Public, so other code can still create instances beside the one getInstance returns; the
        /// class has no instance fields, so such copies behave the same.
        /// </summary>
        public CmdMaker()
        {
        }
        /// <summary>
        /// Creates the shared object on first use through init and returns the same reference on
        /// every later call.
        /// </summary>
        public static CmdMaker getInstance()
        {
            if (instance == null)
            {
                init();
            }
            // Returns the static field, so every caller shares one object.
            return instance;
        }
        /// <summary>
        /// Repeats the null check, so calling it when the object already exists leaves the existing
        /// reference in place.
        /// </summary>
        static private void init()
        {
            if (instance == null)
            {
                // The constructor does no work, so creation has no step that can leave the field
                // half set.
                instance = new CmdMaker();
            }
        }
        /// <summary>
        /// Returns a new outgoing message for cmdid; each call makes a new object, so fields the
        /// caller sets before RebuildCMD land on that request only.
        /// </summary>
        public static BaseUpCMD getUpCmd(Int32 cmdid)
        {
            // The case labels are the const ids above, so a class is chosen by value: getUpCmd(22)
            // returns a CMD_Login_LoginUp, whose constructor sets CMDID to 22.
            switch (cmdid)
            {
                case CMD_Chat_SendMsg:
                    return new CMD_Chat_SendMsgUp();
                case CMD_Chat_RecevMsg:
                    return new CMD_Chat_RecevMsgUp();
                case CMD_Diamond_GetDiamond:
                    return new CMD_Diamond_GetDiamondUp();
                case CMD_Diamond_UseDiamond:
                    return new CMD_Diamond_UseDiamondUp();
                case CMD_Diamond_UseDiamondResult:
                    return new CMD_Diamond_CheckResultUp();
                case CMD_Diamond_AddMapDiamond:
                    return new CMD_Diamond_AddMapDiamondUp();
                case CMD_Instance_GetTime:
                    return new CMD_Instance_GetTimeUp();
                case CMD_Instance_EntryInstance:
                    return new CMD_Instance_EntryInstanceUp();
                case CMD_Instance_HeartBeat:
                    return new CMD_Instance_HeartBeatUp();
                case CMD_Instance_ExitInstance:
                    return new CMD_Instance_ExitInstanceUp();
                case CMD_Instance_BuyInstance:
                    return new CMD_Instance_BuyInstanceUp();
                case CMD_Diamond_FirstSyncDiamond:
                    return new CMD_Diamond_FirstSyncDiamondUp();
                case CMD_HeartBeat:
                    return new CMD_HeartBeatUp();
                case CMD_Server_GetNews:
                    return new CMD_Server_GetNewsUp();
                case CMD_Diamond_GetDiamondWithPurchaseFlag:
                    return new CMD_Diamond_GetDiamondWithPurchaseFlagUp();
                case CMD_User_GetLastAccount:
                    return new CMD_User_GetLastAccountUp();
                case CMD_HeartBeat_Ping:
                    return new CMD_HeartBeat_PingUp();
                case CMD_S2S_Connect:
                    return new CMD_S2S_ConnectUp();
                case CMD_S2S_UserLogin:
                    return new CMD_S2S_UserLoginUp();
                case CMD_S2S_UserLogout:
                    return new CMD_S2S_UserLogoutUp();
                case CMD_S2S_HeartBeat:
                    return new CMD_S2S_HeartBeatUp();
                case CMD_Login_Login:
                    return new CMD_Login_LoginUp();
                case CMD_Login_Logout:
                    return new CMD_Login_LogoutUp();
                case CMD_Diamond_BuyProduct:
                    return new CMD_Diamond_BuyProductUp();
                case CMD_Diamond_BuyProductResult:
                    return new CMD_Diamond_BuyProductResultUp();
                case CMD_Diamond_GetUnfinishedOrders:
                    return new CMD_Diamond_GetUnfinishedOrdersUp();
                case CMD_S2S_CompleteTrade:
                    return new CMD_S2S_CompleteTradeUp();
                case CMD_Trade_CompleteTrade:
                    return new CMD_Trade_CompleteTradeUp();
                case CMD_Mail_GetMailList:
                    return new CMD_Mail_GetMailListUp();
                case CMD_Mail_GetMailDetail:
                    return new CMD_Mail_GetMailDetailUp();
                case CMD_Mail_GetMailAward:
                    return new CMD_Mail_GetMailAwardUp();
                case CMD_BlockCoin_GetAmount:
                    return new CMD_BlockCoin_GetAmountUp();
                case CMD_Shop_RequestConfig:
                    return new CMD_Shop_RequestConfigUp();
                case CMD_Shop_BuyProduct:
                    return new CMD_Shop_BuyProductUp();
                // Id 60 is the only case above 34.
                case CMD_User_LockForAlter:
                    return new CMD_User_LockForAlterUp();
            }
            // Ids with no case, such as 0, 35 or any negative value, fall through to null, so
            // callers must check the result before use.
            return null;
        }
        /// <summary>
        /// Returns a new incoming message for cmdid, to be filled by its AnalyzeCMD. A new object
        /// per call matters because list-bearing replies such as CMD_Mail_GetMailListDown add
        /// records to their lists, which start empty only on a fresh instance.
        /// </summary>
        public static BaseDownCMD getDownCmd(Int32 cmdid)
        {
            // Same case set and order as getUpCmd, so an id that yields an outgoing message also
            // yields its matching reply type: getDownCmd(34) returns CMD_Shop_BuyProductDown,
            // whose AnalyzeCMD reads the reply to CMD_Shop_BuyProductUp.
            switch (cmdid)
            {
                case CMD_Chat_SendMsg:
                    return new CMD_Chat_SendMsgDown();
                case CMD_Chat_RecevMsg:
                    return new CMD_Chat_RecevMsgDown();
                case CMD_Diamond_GetDiamond:
                    return new CMD_Diamond_GetDiamondDown();
                case CMD_Diamond_UseDiamond:
                    return new CMD_Diamond_UseDiamondDown();
                // Id 5 again maps to the CheckResult class, keeping the pair consistent with
                // getUpCmd.
                case CMD_Diamond_UseDiamondResult:
                    return new CMD_Diamond_CheckResultDown();
                case CMD_Diamond_AddMapDiamond:
                    return new CMD_Diamond_AddMapDiamondDown();
                case CMD_Instance_GetTime:
                    return new CMD_Instance_GetTimeDown();
                case CMD_Instance_EntryInstance:
                    return new CMD_Instance_EntryInstanceDown();
                case CMD_Instance_HeartBeat:
                    return new CMD_Instance_HeartBeatDown();
                case CMD_Instance_ExitInstance:
                    return new CMD_Instance_ExitInstanceDown();
                case CMD_Instance_BuyInstance:
                    return new CMD_Instance_BuyInstanceDown();
                case CMD_Diamond_FirstSyncDiamond:
                    return new CMD_Diamond_FirstSyncDiamondDown();
                case CMD_HeartBeat:
                    return new CMD_HeartBeatDown();
                case CMD_Server_GetNews:
                    return new CMD_Server_GetNewsDown();
                case CMD_Diamond_GetDiamondWithPurchaseFlag:
                    return new CMD_Diamond_GetDiamondWithPurchaseFlagDown();
                case CMD_User_GetLastAccount:
                    return new CMD_User_GetLastAccountDown();
                case CMD_HeartBeat_Ping:
                    return new CMD_HeartBeat_PingDown();
                case CMD_S2S_Connect:
                    return new CMD_S2S_ConnectDown();
                case CMD_S2S_UserLogin:
                    return new CMD_S2S_UserLoginDown();
                case CMD_S2S_UserLogout:
                    return new CMD_S2S_UserLogoutDown();
                case CMD_S2S_HeartBeat:
                    return new CMD_S2S_HeartBeatDown();
                case CMD_Login_Login:
                    return new CMD_Login_LoginDown();
                case CMD_Login_Logout:
                    return new CMD_Login_LogoutDown();
                case CMD_Diamond_BuyProduct:
                    return new CMD_Diamond_BuyProductDown();
                case CMD_Diamond_BuyProductResult:
                    return new CMD_Diamond_BuyProductResultDown();
                case CMD_Diamond_GetUnfinishedOrders:
                    return new CMD_Diamond_GetUnfinishedOrdersDown();
                case CMD_S2S_CompleteTrade:
                    return new CMD_S2S_CompleteTradeDown();
                case CMD_Trade_CompleteTrade:
                    return new CMD_Trade_CompleteTradeDown();
                case CMD_Mail_GetMailList:
                    return new CMD_Mail_GetMailListDown();
                case CMD_Mail_GetMailDetail:
                    return new CMD_Mail_GetMailDetailDown();
                case CMD_Mail_GetMailAward:
                    return new CMD_Mail_GetMailAwardDown();
                case CMD_BlockCoin_GetAmount:
                    return new CMD_BlockCoin_GetAmountDown();
                case CMD_Shop_RequestConfig:
                    return new CMD_Shop_RequestConfigDown();
                case CMD_Shop_BuyProduct:
                    return new CMD_Shop_BuyProductDown();
                case CMD_User_LockForAlter:
                    // Returns CMD_User_LockForAlterDown, the only reply shown that reads isOk as a
                    // byte.
                    return new CMD_User_LockForAlterDown();
            }
            // Unknown ids again give null; an id outside 0 to 60 also has no CmdName entry, so
            // indexing the table with it throws an index error.
            return null;
        }
    }
}
