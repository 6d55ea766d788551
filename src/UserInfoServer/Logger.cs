using System;
namespace Service.Logger
{
    public class Logger
    {
        /*
        * This function is use to write one log line to the console
        */
        public static void SendLogMsg(string level, string module, string msg)
        {
            // Writes to Console.Out, so Console.SetOut redirects these lines too.
            Console.WriteLine("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}: {3}", DateTime.Now, level, module, msg);
        }
    }
}
