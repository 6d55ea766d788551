using Service.Logger;
using UserInfo;
namespace WcfServer
{
    internal class UserInfoServer : IUserInfoServer
    {
        /*
        * This function is use to get the login user's info
        * return UserInfo of json string
        */
        public string GetUserInfo()
        {
            // Each call resolves IUser again and passes its JSON string back without change.
            return (UserUnitySingleton.GetInstanceDAL<IUser>()).GetLoginUserJson();
        }

        /*
       * This function is use to get the login user role's info
       * return login user role's info of json string
       */
        public string GetRoleInfo()
        {
            return (UserUnitySingleton.GetInstanceDAL<IUser>()).GetRoleInfoJson();
        }

    }
}
