using Xunit;

// The chat (HxChat, window 46, Chat_* scripts): the main scene's chat bar opens it with the world list (4601), whose
// system message also flies as the notice (its link opens the page it names); a name's link opens its menu, whose
// private talk turns to that player's channel; typing on the keyboard and sending (4602) adds the message; a channel
// tab and chat-only change the list; closing.
public class ChatTests
{
    static readonly string[] Open = Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4", "click Chat_Bar", "wait 1");
    const string C = "ChatPage(Clone)/";

    [Fact]
    public void OpenLinkNameMenuPrivateTalkSendChannelChatOnlyAndClose()
    {
        // Screens: s[1] opened, s[2] after the private talk and the send, s[3] after World and
        // chat-only, s[4] after Close.
        string o = Play.Run(Open.Then("screen",
            "click " + C + "Chat_List/link#2", "click Chat_Click_Menu/Private_Talk_Btn", "wait 0.5",
            "click " + C + "Chat_Input", "type 三弟", "click " + C + "Send_Btn", "screen",
            "click " + C + "Chat_Btn_World", "click " + C + "OnlyChat_Btn", "screen", "click " + C + "Close_Btn", "wait 1", "screen",
            "click System_Notice/Text1/Text/link"));                                  // on the bare main scene's layer
        string[] s = o.Split("scene: Main");
        Assert.Contains(C + "Chat_List/link: [关羽]", s[1]);
        Assert.Contains(C + "Chat_List/null: 新版本已上线，", s[1]);
        Assert.Contains("System_Notice/Text1/Text/link: 点此查看", s[1]);
        Assert.Contains("phone: OpenURL http://www.shhd.com/news", o);
        Assert.Contains(C + "Chat_List/link: [貂蝉]", s[2]);                            // the private channel
        Assert.Contains(C + "Chat_List/null: →[张飞]", s[2]);
        // The sent message also shows on the main scene's chat bar.
        Assert.Contains("Chat_Bar/Chat_Text/null: ：三弟", s[2]);
        Assert.Contains(C + "OnlyChat_Btn/Tick: √", s[3]);
        Assert.Contains(C + "Chat_List/link: [张飞]", s[3]);
        // Chat-only hides the system message.
        Assert.DoesNotContain(C + "Chat_List/null: 新版本已上线，", s[3]);
        Assert.DoesNotContain("window: ChatPage(Clone)", s[4]);
        Assert.DoesNotContain("Exception", o);
    }

    [Fact]
    public void AnEmptyMessageSendsNothing()
    {
        // "type" with no text leaves the input empty.
        string o = Play.Run(Open.Then("click " + C + "Chat_Input", "type", "click " + C + "Send_Btn", "screen"));
        Assert.Contains("MyMsgObj/Tip: 您不能发送空消息", o);
        Assert.DoesNotContain("server: 4602", o);
    }
}
