/*
 * Turns a CoreUserInfo's order and group codes into Chinese display labels, one static method per
 * code. Each method reads one code string from the user info and maps it through a switch. A null
 * user or an unrecognised code yields an empty string, so callers get a string back even when no
 * label applies.
 */
using System;
using CoreFS.SA06;

namespace Core.RallaNex.Client.UIM.tools
{
    class UserInfoExt
    {
        /// <summary>
        /// Maps order codes "0" through "3" to labels; for example, code "2" returns "中".
        /// </summary>
        public static string Get_UserOrder(CoreUserInfo userInfo)
        {
            string userOrder = String.Empty;

            // A null user skips the lookup and returns the empty default.
            if (null != userInfo)
            {
                switch (userInfo.GetUserOrder())
                {
                    case "0":
                        userOrder = "常白";
                        break;
                    case "1":
                        userOrder = "早";
                        break;
                    case "2":
                        userOrder = "中";
                        break;
                    case "3":
                        userOrder = "晚";
                        break;
                    // Any other code, including a null one, leaves the result as the empty string.
                    default:
                        break;
                }
            }

            return userOrder;
        }

        /// <summary>
        /// Maps group codes "0" through "4"; code "0" gives the same label "常白" as order code "0".
        /// </summary>
        public static string Get_UserGroup(CoreUserInfo userInfo)
        {
            string userGroup = String.Empty;

            if (null != userInfo)
            {
                switch (userInfo.GetUserGroup())
                {
                    case "0":
                        userGroup = "常白";
                        break;
                    case "1":
                        userGroup = "甲";
                        break;
                    case "2":
                        userGroup = "乙";
                        break;
                    case "3":
                        userGroup = "丙";
                        break;
                    case "4":
                        userGroup = "丁";
                        break;
                    // As with orders, an unmatched group code returns the empty string.
                    default:
                        break;
                }
            }

            return userGroup;
        }
    }
}
