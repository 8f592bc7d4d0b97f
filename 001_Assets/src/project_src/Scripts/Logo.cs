/*
 * Shows a loading screen while a scene loads additively, moving a progress marker and percentage
 * text until it removes itself. A request arrives as a notification or a direct call and sets
 * NextScence, then loadScene starts the async load. Update reads that operation each frame. For
 * any scene but the main one, reaching 1 starts DeleteNowSceneWait. For the main scene the bar
 * stops at 90% until game_init_loading_scence_destroy finishes it. A 70-second timer posts a
 * reconnect prompt, and after each prompt it starts again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class Logo : MonoBehaviour
{
	public AsyncOperation async;

	public GameObject ProgressTip;

	public GameObject ShineAnimation;

	public GameObject ProgressText;

	public int progress;

	public float Total_X = 5.11f;

	public Vector3 OrginPos = Vector3.zero;

	public bool IsComplete = false;

	private bool MainScenceInitComplete = false;

	/// <summary>
	/// Only ever rises, so the bar never moves backwards between frames.
	/// </summary>
	private float LoadProgress = 0.0f;

	private int NextScence = 0;

	private float DisconnectTime = 70;

	private float StartTime = 0;

	public GameObject LoadScenePre;

	public virtual void Awake()
	{
		this.StartTime = Time.time;

		// Reuses an existing "MyMsgObj" object, or creates one from LoadScenePre, so only one
		// exists across scene loads.
		GameObject gameObject = GameObject.Find("MyMsgObj");
		if (gameObject == null) {
			gameObject = (GameObject)UnityEngine.Object.Instantiate(this.LoadScenePre);
			gameObject.transform.name = "MyMsgObj";
		}

		// The notification names match the handler methods below.
		NotificationCenter.DefaultCenter().AddObserver(this, "game_start_load_scence");
		NotificationCenter.DefaultCenter().AddObserver(this, "game_init_loading_scence_destroy");
	}

	public virtual void Start()
	{
		this.OrginPos = this.ProgressTip.transform.position;
		this.ShineAnimation.animation.Play();
	}

	public virtual void Update()
	{
		if (async != null) {
			float num = async.progress;
			// Caps a finished main-scene load at 0.9, so the bar waits for
			// game_init_loading_scence_destroy to complete it.
			if (this.NextScence == Game_Scence_Info.GameMainScenceNum && (double)num == 1) {
				num = 0.9f;
			}

			if (num > this.LoadProgress) {
				this.LoadProgress = num;
				string text = "努力加载中...";
				if (num >= 0.85f) {
					text = "正在为您努力加载，请稍候...";
				}
				if (num >= 1) {
					text = "加载完成...";
				}

				(this.ProgressText.GetComponent("TextMesh") as TextMesh).text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(text, (Math.Round((double)this.LoadProgress, 2) * 100).ToString()), "%");
				Vector3 position = this.OrginPos;
				position.y = this.ProgressTip.transform.position.y;
				// The marker sits at OrginPos plus progress times Total_X, so 0.5 moves it 2.555
				// units right.
				position.x += this.LoadProgress * this.Total_X;
				this.ProgressTip.transform.position = position;
			}

			// IsComplete makes sure cleanup starts only once, although progress stays at 1 on
			// later frames.
			if (this.NextScence != Game_Scence_Info.GameMainScenceNum && (double)num == 1 && !this.IsComplete) {
				this.IsComplete = true;
				this.StartCoroutine(this.DeleteNowSceneWait());
			}
		}

		// 断线重接
		if (Time.time - this.StartTime > this.DisconnectTime)
		{
			// Resetting StartTime means the prompt is posted again every 70 seconds while this
			// object exists.
			this.StartTime = Time.time;
			haxe.lang.DynamicObject dyObj = new haxe.lang.DynamicObject();
			Reflect.setField(dyObj, "Title", "您的网络出现异常,请重新进入游戏!");
			Reflect.setField(dyObj, "BtnText", "确定");//确定按钮文本
			NotificationCenter.DefaultCenter().PostNotification(this, "reconnect_server_show_tip_by_text", dyObj);
		}
	}

	public virtual IEnumerator loadScene()
	{
		async = Application.LoadLevelAdditiveAsync(this.NextScence);
		if (Application.isLoadingLevel) yield return async;
	}

	public virtual void game_start_load_scence(Notification e)
	{
		this.NextScence = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(e.data);
		StartCoroutine(loadScene());
	}

	public virtual void game_start_load_scence(int e)
	{
		this.NextScence = e;
		StartCoroutine(loadScene());
	}

	/// <summary>
	/// Waits one second so the full bar stays on screen. It then records the new scene, posts
	/// on_load_over_scene_init, and destroys this loading object.
	/// </summary>
	public virtual IEnumerator DeleteNowSceneWait()
	{
		yield return new WaitForSeconds(1f);
		this.ShineAnimation.animation.Stop();
		Game_Scence_Info.now_scence = this.NextScence;
		NotificationCenter.DefaultCenter().PostNotification(this, "on_load_over_scene_init", null);
		UnityEngine.Object.DestroyImmediate(this.gameObject);
	}

	public virtual void game_init_loading_scence_destroy()
	{
		this.MainScenceInitComplete = true;
		// Forces the bar to 100% and moves the marker to OrginPos.x plus Total_X, the full width.
		this.LoadProgress = 1;

		(this.ProgressText.GetComponent("TextMesh") as TextMesh).text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("加载完成...", (Math.Round((double)this.LoadProgress, 2) * 100).ToString()), "%");
		Vector3 position = this.OrginPos;
		position.x += this.LoadProgress * this.Total_X;
		position.y = this.ProgressTip.transform.position.y;
		this.ProgressTip.transform.position = position;

		Bonjour.MainScenceShow(this);
		StartCoroutine(DeleteNowSceneWait());
	}
}
