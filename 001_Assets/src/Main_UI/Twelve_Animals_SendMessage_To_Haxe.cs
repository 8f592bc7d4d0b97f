/*
 * Each method wraps one name and param in a Zodia click event from UITwelveAnimals and posts it as
 * main_on_event. The three prompts pass a short string, while purse and reward pass the server's
 * object as given.
 */
using System;
using UnityEngine;
using haxe.lang;

//十二生肖告诉逻辑层（EventNode Zodia）：服务器答复的钱袋（Purse）、奖励（Reward）和提示（Prompt：钻石不足、贝里不足、前5张已开）
[Serializable]
public class Twelve_Animals_SendMessage_To_Haxe : MonoBehaviour
{
public virtual void promptMessageGold(){
  send("Prompt", "Gold");
}

public virtual void promptMessage(){
  send("Prompt", "Money");
}

public virtual void promptMessageHaveFiveOpen(){
  send("Prompt", "FiveOpen");
}

public virtual void sendPurse(DynamicObject purse){
  send("Purse", purse);
}

public virtual void sendReward(DynamicObject reward){
  send("Reward", reward);
}

/// <summary>
/// EventType is click even for answers that no click caused, so the logic layer tells them apart by
/// EventThingsName alone.
/// </summary>
private void send(string name, object param){
  DynamicObject _data = new DynamicObject();
  Reflect.setField(_data, "EventType", "click");
  Reflect.setField(_data, "EventNode", "Zodia");
  Reflect.setField(_data, "EventFrom", "UITwelveAnimals");
  Reflect.setField(_data, "EventThingsName", name);
  Reflect.setField(_data, "EventParam", param);
  NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", _data);
}
}
