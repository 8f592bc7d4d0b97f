/*
 * Turns a release on an escort explain button into a TongEscortExplain notification whose
 * EventThingsName is this component's field. Tong_Escort_Car_Explain_Show_Hide rewrites that field
 * on its sure button, so one button can post ExplainShow, ExplainHide or JoinCar at different
 * times.
 */
using System;
using UnityEngine;

[Serializable]
public class Tong_Escort_Car_Explain_ClickEvent : MonoBehaviour
{
	public string EventThingsName;

	public bool IsExplain;

	public virtual void  Awake()
	{
	}

	public virtual void  on_release()
	{
		haxe.lang.DynamicObject data;
		data = new haxe.lang.DynamicObject();
		Reflect.setField(data, "EventType", "click");
		Reflect.setField(data, "EventNode", "TongPanel");
		Reflect.setField(data, "EventFrom", "UIGangEscort");
		Reflect.setField(data, "EventThingsName", EventThingsName);
		Reflect.setField(data, "EventParam", null);
		// Only ExplainShow carries content: a tagged rules text that Show_Hide's styleSet passes
		// to ColorTextMain.change_text.
		if ((EventThingsName == "ExplainShow"))
		{
			Reflect.setField(data, "EventParam", "<s:0.042><c:ffffff>海上运输活动规则：<n>1.每日13：00，海军货船将开始，运输时间固定为5个小时，每日只会押运一艘货船。<n>2.货船品质分为：小型、中型、大型、巨型、豪华五种。<n>3.新加入的帮众在24小时之后才能参与联盟海上运输活动。<n>4.每存活60秒即可获得“当前等级”数量的破坏或修理点数。<n>5.击杀低于自己不超过5级的敌人获得“当前等级”数量的点数，击杀低于自己等级5级以上的敌人，获得30点点数。<n>6.攻击敌对玩家的冷却时间为60秒。<n>7货船耐久降至0后，劫船点数最多的联盟自动成为护船方，并且货船耐久回复一半，劫船方将获得更多的破坏点数。<n>8.修理用于增加货船耐久，破坏用于减少镖车耐久。<n><n>备注说明：<n>1.存活时，若退出货船界面，每60秒还是可以自动获取修理或破坏点数。<n>2.在退出界面后被击杀，已有的修理或破坏点数保留。<n>3.每次进行修理/破坏操作，必须要拥有“自身等级*3”次破坏/修理点数。<n>4.玩家报名参与中型品质与大型品质可以立即获得300-600点声望的保底奖励。<n><n>奖励说明：<n>夺标排名奖：占领货船时间最长的3个联盟获得相应排名奖励。<n>破坏修理奖：破坏与修理货船点数越多，则获得奖励越多。<n>玩家参与奖：只要参与过该活动的玩家，也可获得一定的经验奖励。");
		}
		NotificationCenter.DefaultCenter().PostNotification(this, "TongEscortExplain", data);
	}

	public new virtual void Main()
	{
	}
}
