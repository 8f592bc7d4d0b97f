/*
 * Lets an explain button post an Explain click event carrying the id of the upgrade item or the
 * protection item, chosen by the ItemName set on the object. The ids are stored from the panel's
 * child_event_out broadcast, so they stay null until the first broadcast arrives.
 */
using UnityEngine;
using haxe.lang;

public class Qualification_Upgrade_Explain : MonoBehaviour
{
	private string QualityId;
	private string ProtectionId;
	public string ItemName;

    public virtual  void child_event_out(DynamicObject e)
    {
        var data = Reflect.field(e, "EventParam") as DynamicObject;
        QualityId = Reflect.field(Reflect.field(data, "QualityLvUpItem"), "Id") as string;
        ProtectionId = Reflect.field(Reflect.field(data, "QualityLvUpProtectItem"), "Id") as string;
    }
	
    public virtual  void on_release()
    {
        var e = new DynamicObject();
        Reflect.setField(e, "EventType", "click");
        Reflect.setField(e, "EventNode", "PersonQualityLvUp");
        Reflect.setField(e, "EventFrom", "UIPersonQualityUp");
        Reflect.setField(e, "EventThingsName", "Explain");

		// An ItemName other than Protection or Quality leaves EventParam unset.
		if (ItemName == "Protection")
		{
	        Reflect.setField(e, "EventParam", ProtectionId);
		}else if (ItemName == "Quality")
		{
			Reflect.setField(e, "EventParam", QualityId);
		}

        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", e);
    }
}
