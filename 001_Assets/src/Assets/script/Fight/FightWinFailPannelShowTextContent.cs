/*
 * Fills the win/fail panel texts from a dynamic result object. Each entry of its "Items" array
 * goes into the ColorTextMain of the TextOwn slot at the same index. Currency entries 0, 1 and 3
 * then go into the TextExp, TextMoney and TextBlood text meshes, and entry 2 is not shown.
 */
using UnityEngine;
using System;

[System.Serializable]
public class FightWinFailPannelShowTextContent : MonoBehaviour {
	
	public string PanelType;
	public Transform[] TextOwn; 
	public Transform TextExp; 
	public Transform TextMoney; 
	public Transform TextBlood; 
	
	public virtual void set_win_text_at_FightWinFailPannelShowTextContent ( haxe.lang.DynamicObject V  ){
		   	

			object items = Reflect.field(V, "Items");
			object currency = Reflect.field(V, "Currency");

			object Status = Reflect.field(V, "Status");
			
			
			int count = HxArray.getLength((Array)Status);
			int countO = HxArray.getLength((Array)items);
			int countC = HxArray.getLength((Array)currency);

			Transform taOwn;
			HxArray oO = new HxArray(items);
			object hO;
			HxArray oC;
			object hC;

			ColorTextMain Scripts;
			
			// TextOwn needs at least as many slots as Items has entries; for example, three items
			// fill TextOwn[0], [1] and [2].
			for (int i = 0; i < countO ; i++ ) {
					
					taOwn = TextOwn[i];
					
					hO = oO.Child(i);
					Scripts = taOwn.GetComponent(typeof(ColorTextMain)) as ColorTextMain;
					Scripts.Text = Convert.ToString( hO );
					Scripts.change_text( Convert.ToString( hO ) );
			}
			
			
			// Currency must hold at least four entries, because index 3 is read for TextBlood.
			oC = new HxArray(currency);
			Transform it;
			it = TextExp;
			hC = oC.Child(0);
			(it.GetComponent(typeof(TextMesh)) as TextMesh).text = Convert.ToString(hC);
			
			it = TextMoney;	
			hC = oC.Child(1);
			(it.GetComponent(typeof(TextMesh)) as TextMesh).text = Convert.ToString(hC);
			
			it = TextBlood;		
			hC = oC.Child(3);
			(it.GetComponent(typeof(TextMesh)) as TextMesh).text = Convert.ToString(hC);

	}
}
