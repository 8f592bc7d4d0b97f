/*
 * Runs the player from its start through sign-in, server choice and role creation, each test in
 * its own Play.Run. The whole output is one string searched with Contains, so these checks find
 * lines anywhere and in any order. Cutting the output at its last "scene:" line limits a check to
 * the final screen. Two tests pass RunWith a temporary answers file so that the game server
 * refuses. AccountPageTests below covers the account page's password form.
 */
using Xunit;

public class StartTests
{
    [Fact]
    public void ReturningUserPicksServerAndEntersMainScene()
    {
        // The first screen, taken before a server is picked, shows the signed-in account and the
        // server list's names.
        string o = Play.Run(Play.ToServerList.Then("screen", "click Server_List_Page(Clone)/List/Server_0", "wait 4", "screen"));
        Assert.Contains("GUI/Now_Account: ID:player1", o);
        Assert.Contains("Server_List_Page(Clone)/List/Server_0: 一区 龙城", o);
        Assert.Contains("server: 1002", o);                                 // HxMain.Login_in against the server
        Assert.Contains("phone: PostRoleInfo 1001,赵云,1,500,12,false", o);  // the role filled from its answer
        Assert.Contains("scene: Main", o);
    }

    [Fact]
    public void NewUserCreatesRoleAfterAnEmptyNameIsRefused()
    {
        // The bare "type" leaves the name empty, so the first Enter is refused with its tip.
        // Random_Name_Btn then fills a name, which the \S+ match checks is not blank.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_1", "wait 1", "screen",
            "click Create_Role/Name_Input", "type", "click Create_Role/Enter_Game_Btn", "screen",
            "click Create_Role/Random_Name_Btn", "click Create_Role/Enter_Game_Btn", "wait 4", "screen"));
        Assert.Contains("scene: CreateRole", o);
        Assert.Matches(@"Create_Role/Name: \S+", o);
        Assert.Contains("MyMsgObj/Tip: 角色名字不能为空!", o);
        Assert.Contains("server: 1001", o);
        Assert.Contains("scene: Main", o);
    }

    [Fact]
    public void AccountLoginChecksPasswordThenSignsIn()
    {
        // The first sign press is made with both boxes empty and gives the tip checked below. The
        // second press, after both boxes are typed in, sends user/login.
        string o = Play.Run("wait 3", "click GUI/Now_Account", "click Login/sign/sign_btn", "screen",
            "click Login/sign/sign_in_box1", "type tester", "click Login/sign/sign_in_box2", "type secret", "click Login/sign/sign_btn", "screen");
        Assert.Contains("MyMsgObj/Tip: 密码不能为空", o);
        Assert.Contains("server: user/login", o);
        Assert.Contains("Server_List_Page(Clone)/List/Server_1: 二区 虎城", o);
    }

    [Fact]
    public void RefusedLoginShowsTheServersMessageAndStaysSignedOut()
    {
        // GetTempFileName creates an empty file, which WriteAllText then replaces with an answer
        // keyed by the request name "user/login".
        string answers = System.IO.Path.GetTempFileName();
        System.IO.File.WriteAllText(answers, "{\"user/login\": {\"code\": 3, \"content\": \"密码错误\"}}");
        string o = Play.RunWith(answers, "wait 3", "click GUI/Now_Account", "click Login/sign/sign_in_box1", "type tester",
            "click Login/sign/sign_in_box2", "type wrong", "click Login/sign/sign_btn", "screen");
        Assert.Contains("MyMsgObj/Tip: 密码错误", o);
        // Only the last screen is searched: the sign button is still shown there after the
        // refusal.
        Assert.Contains("Login/sign/sign_btn: 登录", o.Substring(o.LastIndexOf("scene:")));
        Assert.DoesNotContain("Server_List_Page", o);
    }

    [Fact]
    public void RefusedServerListShowsTheServersMessage()
    {
        string answers = System.IO.Path.GetTempFileName();
        // The answer for 1000 wraps its code and message in ServerData, like the answers of the
        // other game server requests.
        System.IO.File.WriteAllText(answers, "{\"1000\": {\"ServerData\": {\"code\": 5, \"content\": \"服务器维护中\"}}}");
        string o = Play.RunWith(answers, Play.ToServerList.Then("wait 1", "screen"));
        Assert.Contains("MyMsgObj/Tip: 服务器维护中", o);                      // the content is the message, not the list
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void WaitWithoutSecondsTellsItsUsageAndThePlayerGoesOn()
    {
        // The bare "wait" only prints its usage. The following wait and screen still run, which
        // the logo line proves.
        string o = Play.Run("wait", "wait 3", "screen");
        Assert.Contains("usage: wait <seconds>", o);
        Assert.Contains("Down_Joy_Logo: 当乐", o);
    }

    [Fact]
    public void ChangeAccountSignsOut()
    {
        // The server list is closed first. The last screen, taken after the account change, must
        // not show that list again.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/Close_Btn", "click GUI/Change_Account_Btn", "screen"));
        Assert.Contains("phone: LogOut", o);
        Assert.Contains("GUI/Now_Account: 点击登录", o);
        Assert.DoesNotContain("Server_List_Page(Clone)", o.Substring(o.LastIndexOf("scene:")));
    }
}

public class AccountPageTests
{
    /// <summary>
    /// P is the shared prefix of the password fields; the field's name is appended to it.
    /// </summary>
    const string P = "Account_Password/User_Account_Management_Page_ChangePassward_";

    [Fact]
    public void ManagementButtonOpensPasswordPageWhoseChecksShowTheirMessages()
    {
        // Sure is pressed three times: with every field empty, then with old123 and the too-short
        // new1, and then with new1234 in both new fields. old123 is not typed again, so the third
        // press relies on it staying in its field.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/Close_Btn", "click GUI/Account_Btn", "click Account/Password_Btn",
            "click Account_Password/Sure_Btn", "screen",
            "click " + P + "OlePassward_bg", "type old123", "click " + P + "NewPassward_bg", "type new1", "click Account_Password/Sure_Btn", "screen",
            "click " + P + "NewPassward_bg", "type new1234", "click " + P + "SurePassward_bg", "type new1234", "click Account_Password/Sure_Btn", "screen"));
        Assert.Contains("Account/User_Account_Management_Page_First_Text: 你好，【player1】", o);
        Assert.Contains("MyMsgObj/Tip: 旧密码不能为空！", o);
        Assert.Contains("MyMsgObj/Tip: 新密码位数不对", o);
        Assert.Contains("server: user/modify", o);
        Assert.Contains("MyMsgObj/Tip: 修改密码成功！", o);
        // After a successful change the last screen no longer has the password page.
        Assert.DoesNotContain("Account_Password/Sure_Btn", o.Substring(o.LastIndexOf("scene:")));
    }
}
