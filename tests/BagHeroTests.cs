using Xunit;

// The bag's hero side (HxBagControl, Game_People_Common + Game_people_center): the lineup's heads beside the bag, the
// chosen hero's six equips and attributes in the centre (赵云: the sword +3 in slot 1; 关羽: the leather armour +5 in slot 3).
public class BagHeroTests
{
    const string Center = "Game_people_center(Clone)/";

    [Fact]
    public void AHeadChoosesTheHeroWhoseEquipsShowAnEquipShowsItsDescriptionClosingRemovesTheCentre()
    {
        string o = Play.Run(Play.ToServerList.Then("click Server_List_Page(Clone)/List/Server_0", "wait 4",
            "click Game/Menu_V/Game_menu_v_Bag", "wait 1", "screen",
            "click Bag(Clone)/Game_People_Common(Clone)/People_Property_Head_1", "screen",
            "click " + Center + "Equip_3", "screen",
            "click UIPropDescripbe/Des_Instruct/Des_instruct_box/Des_instruct_close", "drag " + Center + "Equip_3 7", "wait 1", "screen",
            "click Bag(Clone)/Close_Btn", "wait 1", "screen"));
        string[] s = o.Split("scene: Main");
        Assert.Contains(Center + "People_Property_Center_name: 赵云", s[1]);
        Assert.Contains(Center + "Equip_1/Level_Text: +3", s[1]);
        // The bag's berries show beside the hero side.
        Assert.Contains("Bag(Clone)/Bag_frame_value_txt_2: 贝里：500", s[1]);
        Assert.Contains(Center + "People_Property_Center_name: 关羽", s[2]);
        Assert.Contains(Center + "Equip_3/Level_Text: +5", s[2]);
        // The centre is rebuilt for each hero: 关羽 has nothing in slot 1, so 赵云's +3 sword must not
        // remain.
        Assert.DoesNotContain(Center + "Equip_1/Level_Text", s[2]);
        Assert.Contains("Des_instruct_equip_drug_tips: 皮甲", s[3]);
        Assert.Contains("Bag_frame_Prop27/Bag_frame_right_frame_button/Level_Text: +5", s[4]);   // dragged to the bag (4205)
        // Closing the bag removes both the centre and the lineup heads.
        Assert.DoesNotContain("Game_people_center(Clone)", s[5]);
        Assert.DoesNotContain("Game_People_Common(Clone)", s[5]);
        Assert.DoesNotContain("Exception", o);
    }
}
