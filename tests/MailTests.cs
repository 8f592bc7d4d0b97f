using System.Text.RegularExpressions;
using Xunit;

// The mail (HxMailPanel): the main scene's mail button (Game/Game_menu_Btn_Mail, UIMenuMail) opens window 25
// (Mail(Clone), Mail_Accept / Mail_cut_set), listed from the game server (2501); reading an unread mail asks 2502.
public class MailTests
{
    /// <summary>
    /// R plus an index names a row of the mail list, 0 being the first.
    /// </summary>
    const string W = "Mail(Clone)", R = W + "/Mail_cut_bg/Mail_cut_set/Mail_message";

    [Fact]
    public void UnreadMailsGainTheirAttachmentOnceTheTabsFilterAndTheWindowCloses()
    {
        // The bag is opened after the window closes, so the attachment taken from mail 0 shows in
        // its count.
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
            "click Game/Game_menu_Btn_Mail", "wait 1", "screen", "click " + R + "0/Mail_message_button/Button", "screen",
            "click " + R + "1/Mail_button_frame", "click " + R + "0/Mail_message_button/Button", "screen",
            "click " + W + "/Mail_head_Private/Button", "screen", "click " + W + "/Close_Btn", "wait 1",
            "click Game/Menu_V/Game_menu_v_Bag", "wait 1", "screen"));
        // s[1] is the list as opened, s[2] after reading mail 0, s[3] after choosing mail 1 and
        // reading mail 0 again, s[4] the private tab, s[5] the bag.
        string[] s = o.Split("scene: Main");
        Assert.Contains(R + "0/Mail_message_txt_2: 恭喜你通过了第一章的", s[1]);   // the theme's first ten characters
        Assert.Contains(R + "1/Mail_message_txt_4: 2014-05-30", s[1]);             // 1401379200 in UTC+8
        Assert.Contains(R + "0/Mail_button_Mail: 未读", s[1]);
        Assert.DoesNotContain(R + "2/Mail_button_Mail", s[1]);                      // read already
        Assert.Contains("MyMsgObj/Tip: 恭喜你通过了第一章，送上奖励，获得星石x2，初级传承卷轴x1", s[2]);
        Assert.DoesNotContain(R + "0/Mail_button_Mail", s[2]);
        Assert.Equal(2, Regex.Matches(o, "server: 2502").Count);                   // a mail read again asks nothing
        Assert.Contains("MyMsgObj/Tip: 恭喜你通过了第一章，送上奖励", s[3]);
        Assert.DoesNotContain("获得星石", s[3]);
        Assert.Contains(R + "0/Mail_message_txt_3: 赵云", s[4]);                    // the private tab: one mail
        Assert.DoesNotContain(R + "1/Mail_message_txt_3", s[4]);
        Assert.DoesNotContain(W, s[5]);
        Assert.Contains("Bag_frame_Prop23/Bag_frame_right_frame_button: 7", s[5]); // 星石 5 + 2
        Assert.DoesNotContain("Exception", o);
    }
}
