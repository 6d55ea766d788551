/*
 * Contract for reading the login user's record and its role record as JSON text.
 */
namespace UserInfo
{
    public interface IUser
    {
        string GetLoginUserJson();

        string GetRoleInfoJson();
    }
}
