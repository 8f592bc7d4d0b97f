//窗口 id：与 Create_Perfab 的窗口号相同（聊天页关闭后回到的窗口；排行 ACHIEVEMENT、灭火 LADDER5 为游戏容器的 WindId）；同一窗口的两个名字取同一个值
public enum WIN_ID
{
MAIN = 1, TONG_PAGE = 11, TONG_WAR_CAMP = 18, WarCamp = 18, WORLD_BOSS_PAGE = 33, CHAT_INPUT_PAGE = 46, CHARGE = 62, GangEscort = 62,
CHAT_MENU = 80, ACHIEVEMENT = 12, LADDER5 = 6, WIN_ID_MyServant_Explain = 83
}
