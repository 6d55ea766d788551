using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using Service.Logger;
namespace WcfServer
{
    public class UserInfoConfig
    {
        private static Uri baseAddress; 
        private static String address;
        private static ServiceHost serviceHost;
        private static UserInfoConfig instance;
        public static UserInfoConfig getInstance()
        {
            if (instance == null)
            {
                address = "net.pipe://localhost/console/UserInfoServer/";
                // Create a ServiceHost for the UserInfoServer type and provide the base address.
                baseAddress = new Uri(address);
                // The host is built only on the first call; later calls reuse it, so every method
                // acts on one ServiceHost.
                serviceHost = new ServiceHost(typeof(UserInfoServer), baseAddress);
                instance = new UserInfoConfig();
            }
            return instance;
        }
        /*
        * This function is use to config the WcfServer
        */
        public void CreatServer()
        {
            try
            {
                // Bind
                NetNamedPipeBinding bind = new NetNamedPipeBinding(NetNamedPipeSecurityMode.Transport);
                bind.CloseTimeout = new TimeSpan(0, 1, 0);
                bind.OpenTimeout = new TimeSpan(0, 1, 0);
                bind.ReceiveTimeout = new TimeSpan(0, 10, 0);
                bind.SendTimeout = new TimeSpan(0, 1, 0);
                bind.TransactionFlow = false;
                bind.TransferMode = TransferMode.Buffered;
                bind.TransactionProtocol = TransactionProtocol.OleTransactions;
                bind.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
                bind.MaxBufferPoolSize = 424288;
                // Buffered mode requires MaxBufferSize to equal MaxReceivedMessageSize, so change
                // both together.
                bind.MaxBufferSize = 65536;
                bind.MaxConnections = 10;
                bind.MaxReceivedMessageSize = 65536;

                // Enable metadata publishing.
                ServiceMetadataBehavior smb = new ServiceMetadataBehavior();
                smb.HttpGetEnabled = false;
                smb.HttpsGetEnabled = false;
                // A second CreatServer call adds a duplicate behavior type, which throws and is
                // only logged.
                serviceHost.Description.Behaviors.Add(smb);

                // Must run before OpenServer, because endpoints cannot be added to an opened host.
                // The endpoint reuses the base address.
                serviceHost.AddServiceEndpoint(typeof(IUserInfoServer), bind, address);
                Logger.SendLogMsg("Debug", "UserInfoServer", "Creating UserInfoServer is success .");
            }
            catch (Exception msg)
            {
                // Errors are logged, not rethrown, so callers cannot tell whether setup succeeded.
                Logger.SendLogMsg("Debug", "UserInfoServer", "Creating UserInfoServer is fail ." + msg.Message);
            }
        }

        /*
        * This function is use to open the WcfServer
        *@return nothing just void
        * log error when open the Wcf server fail
        */
        public void OpenServer()
        {
            try
            {
                // Open the ServiceHost to start listening for messages.
                serviceHost.Open();
                Logger.SendLogMsg("Debug", "UserInfoServer", "The UserInfoServer is ready.");
            }
            catch (Exception msg)
            {
                Logger.SendLogMsg("error", "UserInfoServer", "The UserInfoServer is no ready." + msg.Message);
            }
        }
        /*
        * This function is use to close the WcfServer
        *@return nothing just void
        * log error when close the Wcf server fail
        */
        public void CloseServer()
        {
            try
            {
                // A closed ServiceHost cannot be reopened, and getInstance never rebuilds it, so a
                // later OpenServer fails.
                serviceHost.Close();
                Logger.SendLogMsg("Debug", "UserInfoServer", "The UserInfoServer is closed.");
            }
            catch (Exception msg)
            {
                Logger.SendLogMsg("error", "UserInfoServer", "The UserInfoServer is fail to close." + msg.Message);
            }
        }
    }

}
