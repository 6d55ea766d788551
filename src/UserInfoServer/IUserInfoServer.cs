/*
 * WCF service contract whose two operations return user and role info as strings.
 */
using System.ServiceModel;
namespace WcfServer
{
    [ServiceContract]
    public interface IUserInfoServer
    {
        [OperationContract]
        string GetUserInfo();

        [OperationContract]
        string GetRoleInfo();
    }
}
