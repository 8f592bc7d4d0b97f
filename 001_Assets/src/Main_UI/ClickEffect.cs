/*
 * Plays "Click_Effect_Show" and moves the object to where the pointer was released, keeping its
 * own z. In the Windows editor it reacts to a left mouse release; elsewhere it reacts when the
 * first touch ends.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ClickEffect : MonoBehaviour
{
public Camera main_camera;

public virtual void Update(){
  if(Application.platform==RuntimePlatform.WindowsEditor){
  if(Input.GetMouseButtonUp(0)){
    animation.Play("Click_Effect_Show");
    
    Vector3 TempPosition=main_camera.ScreenToWorldPoint(Input.mousePosition);
    gameObject.transform.position=new Vector3(TempPosition.x,TempPosition.y,gameObject.transform.position.z);
  }

  }else if(Input.touchCount>0){
  Touch touch=Input.GetTouch(0);
  if(touch.phase==TouchPhase.Ended){
    animation.Play("Click_Effect_Show");
    
    Vector3 TempPosition=main_camera.ScreenToWorldPoint(Input.mousePosition);
    gameObject.transform.position=new Vector3(TempPosition.x,TempPosition.y,gameObject.transform.position.z);
  }
}
}
}
