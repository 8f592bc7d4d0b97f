/*
 * On release, closes the win/fail window by posting "on_AniFight_WinFailWindows_close" with the
 * HxWinIds id that matches NowClickReturn. Only the three listed names post anything. Any other
 * string, including an empty one, does nothing.
 */
using UnityEngine;

[System.Serializable]
public class FightWinFailPannelShowTextContentClick : MonoBehaviour {
	
	public string NowClickReturn; 
	
	public virtual void on_release (){
		
			switch(NowClickReturn) 
			{
				case "WIN_GatherHero":
				
					NotificationCenter.DefaultCenter().PostNotification(this, "on_AniFight_WinFailWindows_close", HxWinIds.WIN_GatherHero );
					break;
				case "WIN_Strengthen":
					
					NotificationCenter.DefaultCenter().PostNotification(this, "on_AniFight_WinFailWindows_close", HxWinIds.WIN_Strengthen );
					break;
				case "WIN_Tattoo":
					
					NotificationCenter.DefaultCenter().PostNotification(this, "on_AniFight_WinFailWindows_close", HxWinIds.WIN_Tattoo );
					break;
			}
			
	}
	
}
