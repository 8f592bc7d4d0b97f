/*
 * Builds the server list when a message named "Init" arrives. One ServerItem copy is made for each
 * entry of EventParam.ServerInfo, stacked downward under this object and labelled with the
 * server's Name. Each copy then receives the server, plus its first role (or null when Roles is
 * empty), through set_server_info.
 */
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using haxe.lang;

//服务器列表页的消息：Init 时为每个服务器建一个按钮（点它进入该服，有角色则带上第一个角色）
public class Setting_Page_On_Message_Come2 : MonoBehaviour
{
	public GameObject ServerItem;
	public float ItemHeight = 0.3f;

	public void setting_page_on_message_come2(DynamicObject _v){
		// Any other EventThingsName is ignored.
		if(!RuntimeServices.EqualityOperator(Reflect.field(_v, "EventThingsName"), "Init")) return;
		Array _servers = (Array)Reflect.field(Reflect.field(_v, "EventParam"), "ServerInfo");
		for(int i = 0; i < HxArray.getLength(_servers); i++){
			DynamicObject _server = (DynamicObject)HxArray.getChildByIndex(_servers, i);
			Array _roles = (Array)Reflect.field(_server, "Roles");
			GameObject _item = (GameObject)Object.Instantiate(ServerItem);
			_item.name = "Server_" + i;
			_item.transform.parent = transform;
			// Each item sits ItemHeight below the one before it: with the default 0.3, item 2 is
			// at y -0.6.
			_item.transform.localPosition = new Vector3(0, -i * ItemHeight, 0);
			((TextMesh)_item.GetComponent("TextMesh")).text = (string)Reflect.field(_server, "Name");
			((Server_Select_Leave_Scence_Btn_Clicked)_item.GetComponent("Server_Select_Leave_Scence_Btn_Clicked")).set_server_info(_server, HxArray.getLength(_roles) > 0 ? (DynamicObject)HxArray.getChildByIndex(_roles, 0) : null);
		}
	}
}
