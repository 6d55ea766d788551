using System;
namespace WcfServer
{
    class Program
    {
        /*
        * This function is use to start the UserInfoServer and close it when a line is read
        */
        static void Main(string[] args)
        {
            UserInfoConfig config = UserInfoConfig.getInstance();
            config.CreatServer();
            config.OpenServer();
            // Blocks until a line is entered or input ends; the server stays open meanwhile.
            Console.ReadLine();
            config.CloseServer();
        }
    }
}
