using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
namespace UserInfo
{
    public class UserDAL : IUser
    {
        /*
        * This function is use to read User.json from the program's folder
        */
        private static JObject ReadData()
        {
            // The file is read again on every call, so edits apply without a restart; a missing
            // file throws.
            return JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "User.json")));
        }

        /*
        * This function is use to find the login user's record
        */
        private static JToken FindLoginUser(JObject data)
        {
            // Matches the OS account name exactly and case-sensitively; First throws when nobody
            // matches and takes the earliest duplicate.
            return data["Users"].First(user => (string)user["UserName"] == Environment.UserName);
        }

        /*
        * This function is use to get the login user's info
        * return the login user's record of json string
        */
        public string GetLoginUserJson()
        {
            return FindLoginUser(ReadData()).ToString();
        }

        /*
        * This function is use to get the login user role's info
        * return the record of the login user's role of json string
        */
        public string GetRoleInfoJson()
        {
            // Parsed once so both lookups see the same contents.
            JObject data = ReadData();
            string role = (string)FindLoginUser(data)["Role"];
            // Throws when no role has the user's Role name.
            return data["Roles"].First(r => (string)r["RoleName"] == role).ToString();
        }
    }
}
