/*
 * Checks the server lifecycle through its console log, and both service calls against the login
 * user's record in User.json.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using WcfServer;
using Xunit;

public class UserInfoServerTests
{
    /// <summary>
    /// Single fails if User.json lists the login user zero or several times.
    /// </summary>
    private static JToken ShippedLoginUser()
    {
        return JObject.Parse(File.ReadAllText("User.json"))["Users"].Single(u => (string)u["UserName"] == Environment.UserName);
    }

    [Fact]
    public void ServerCreatesOpensRefusesSecondOpenAndCloses()
    {
        StringWriter log = new StringWriter();
        // Captures the console lines so their order can be checked below.
        Console.SetOut(log);
        UserInfoConfig config = UserInfoConfig.getInstance();
        config.CreatServer();
        config.OpenServer();
        // The repeated open should log the no-ready message.
        config.OpenServer();
        config.CloseServer();
        string text = log.ToString();
        int success = text.IndexOf("Creating UserInfoServer is success .");
        int ready = text.IndexOf("The UserInfoServer is ready.");
        int noReady = text.IndexOf("The UserInfoServer is no ready.");
        int closed = text.IndexOf("The UserInfoServer is closed.");
        // Each message must appear in this order; a missing one gives -1, and the log is shown on
        // failure.
        Assert.True(success >= 0 && success < ready && ready < noReady && noReady < closed, text);
    }

    [Fact]
    public void GetUserInfoReturnsLoginUserRecord()
    {
        Assert.True(JToken.DeepEquals(ShippedLoginUser(), JObject.Parse(new UserInfoServer().GetUserInfo())));
    }

    [Fact]
    public void GetRoleInfoReturnsLoginUserRole()
    {
        JObject role = JObject.Parse(new UserInfoServer().GetRoleInfo());
        Assert.Equal((string)ShippedLoginUser()["Role"], (string)role["RoleName"]);
    }
}
