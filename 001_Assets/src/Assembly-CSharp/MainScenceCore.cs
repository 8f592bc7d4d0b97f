/*
 * Builds and animates a 3D scene from dictionary-style event messages. on_event_out accepts only
 * messages whose EventNode is "MainTaskScence" and whose EventFrom is "HxDuplicate". Depending on
 * EventThingsName, it then clears the scene, adds a character or sets the background. Characters
 * and effects are parented under Content3D. init_scence empties it, and ramdom_play looks it up by
 * path every three seconds to play a random attack. Progress is reported by posting
 * "main_on_event" messages with EventFrom "UIDuplicate" and EventThingsName "init_finish" or
 * "add_finish". Background changes run as coroutines that may load a resource package before a
 * texture is applied.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using haxe.lang;
using Boo.Lang;
using UnityScript.Lang;
[Serializable]
public class MainScenceCore : MonoBehaviour
{
	/// <summary>
	/// Given to each spawned character's InfoPanel together with Cam2D, after which the panel is
	/// repositioned by change_panel_postion.
	/// </summary>
	public Camera Cam3D;
	public Camera Cam2D;
	/// <summary>
	/// Parent of every character and effect spawned here; init_scence deletes its children, so
	/// anything that must survive an "init" message has to live elsewhere.
	/// </summary>
	public Transform Content3D;
	/// <summary>
	/// EffectNewly and EffectNewlyCircle are prefabs instantiated by show_effect_circle, and only
	/// for characters whose IsNewly field is true.
	/// </summary>
	public Transform EffectNewly;
	public Transform EffectNewlyCircle;
	/// <summary>
	/// Background quad whose position, rotation, scale and sprite rectangle set_scence_picture
	/// rewrites for each scene type.
	/// </summary>
	public Transform ScenceBG;
	/// <summary>
	/// Overlay whose renderer is switched on at the start of set_scence_picture and switched off at
	/// its end or by ResourceFinish.
	/// </summary>
	public Transform ScenceBG_Up;
	/// <summary>
	/// Must carry a TextMesh, into which add_scence writes the scene name.
	/// </summary>
	public Transform ScenceName;
	/// <summary>
	/// Prefab instantiated when a background package is still downloading after the wait in
	/// set_scence_picture.
	/// </summary>
	public Transform SourceLoadingScence;
	public MainScenceCore() {}

	/// <summary>
	/// Registers for "on_event_out" and starts ramdom_play at once, repeating every 3 seconds for
	/// as long as the component runs.
	/// </summary>
	public void Start()    
        {
		NotificationCenter.DefaultCenter().AddObserver(this, "on_event_out");
		InvokeRepeating("ramdom_play", Convert.ToSingle(0), 3f);
        }

	/// <summary>
	/// EventNode is tested first and EventFrom second. Messages that fail either test, or that
	/// carry an unknown EventThingsName, are ignored and get no reply. "init" replies here,
	/// "add_people_to_scence" replies from inside its handler, and "add_scence" sends no reply.
	/// </summary>
	public void on_event_out(Notification e)    
        {
		haxe.lang.DynamicObject V = null;
                var L_haxeObject = ((haxe.lang.DynamicObject)(global::Boo.Lang.Runtime.RuntimeServices.Coerce(e.data, typeof(haxe.lang.DynamicObject))));
                string L_bText = ((string)(global::Boo.Lang.Runtime.RuntimeServices.Coerce(global::Reflect.field(L_haxeObject, "EventNode"), typeof(string))));
                if ((L_bText == "MainTaskScence")) {
                    string L_haxeEvent = ((string)(global::Boo.Lang.Runtime.RuntimeServices.Coerce(global::Reflect.field(L_haxeObject, "EventFrom"), typeof(string))));
                    if ((L_haxeEvent == "HxDuplicate")) {
                        object L_HxEvent = global::Reflect.field(L_haxeObject, "EventThingsName");
                        // The name field is untyped, so each comparison goes through the Boo
                        // equality operator rather than string ==.
                        if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(L_HxEvent, "init")) {
                            // The scene is cleared before "init_finish" is posted, so a listener
                            // reacting to that reply already sees an empty Content3D.
                            this.init_scence();
                            haxe.lang.DynamicObject L_haxeObject2 = new DynamicObject();
                            global::Reflect.setField(L_haxeObject2, "EventNode", "MainTaskScence");
                            global::Reflect.setField(L_haxeObject2, "EventType", "click");
                            global::Reflect.setField(L_haxeObject2, "EventFrom", "UIDuplicate");
                            global::Reflect.setField(L_haxeObject2, "EventThingsName", "init_finish");
                            global::Reflect.setField(L_haxeObject2, "EventParam", null);
                            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", L_haxeObject2);
                        } else { if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(L_HxEvent, "add_people_to_scence")) {
                                // EventParam carries the character description that
                                // add_people_to_scence reads field by field.
                                V = ((haxe.lang.DynamicObject)(global::Boo.Lang.Runtime.RuntimeServices.Coerce(global::Reflect.field(L_haxeObject, "EventParam"), typeof(haxe.lang.DynamicObject))));
                                this.add_people_to_scence(V);
                            } else { if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(L_HxEvent, "add_scence")) {
                                    V = ((haxe.lang.DynamicObject)(global::Boo.Lang.Runtime.RuntimeServices.Coerce(global::Reflect.field(L_haxeObject, "EventParam"), typeof(haxe.lang.DynamicObject))));
                                    this.add_scence(V);
                                } } }
                    }
                }
    }


	/// <summary>
	/// Removes the children of Content3D through KunGoal.delete_all; Content3D itself stays in
	/// place for later additions.
	/// </summary>
	private void init_scence()    
        {
                global::KunGoal.delete_all(this.Content3D);
    }


	/// <summary>
	/// Spawns one character from the fields of V: Name, AniName, LocationX/Y/Z, Rotation, PointId
	/// and IsNewly. It then posts "add_finish". Position goes to the outer instance, while Rotation
	/// and the 0.7 scale go to the inner Model3D, so the info panel hierarchy stays unrotated and
	/// unscaled.
	/// </summary>
	private void add_people_to_scence(haxe.lang.DynamicObject V)    
        {
                MainScenceCore cbu = this;
		double LocationX = 0;
		double LocationY = 0;
		double LocationZ = 0;
		double Rotation = 0;
		string Name = null;
                Name = ((string)(global::Boo.Lang.Runtime.RuntimeServices.Coerce(global::Reflect.field(V, "Name"), typeof(string))));
                string L_AniName = ((string)(global::Boo.Lang.Runtime.RuntimeServices.Coerce(global::Reflect.field(V, "AniName"), typeof(string))));
                LocationX = global::Boo.Lang.Runtime.RuntimeServices.UnboxDouble(global::Reflect.field(V, "LocationX"));
                LocationY = global::Boo.Lang.Runtime.RuntimeServices.UnboxDouble(global::Reflect.field(V, "LocationY"));
                LocationZ = global::Boo.Lang.Runtime.RuntimeServices.UnboxDouble(global::Reflect.field(V, "LocationZ"));
                Rotation = global::Boo.Lang.Runtime.RuntimeServices.UnboxDouble(global::Reflect.field(V, "Rotation"));
                string L_PointId = ((string)(global::Boo.Lang.Runtime.RuntimeServices.Coerce(global::Reflect.field(V, "PointId"), typeof(string))));
                bool L_IsNewly = global::Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(global::Reflect.field(V, "IsNewly"));
                // The effect coroutine runs alongside the rest of this method. Its first effect
                // appears 0.3 s after this call and the circle at 0.6 s, both at the character's
                // local position.
                if (L_IsNewly) {
                    this.StartCoroutine(cbu.show_effect_circle(LocationX, LocationY, LocationZ));
                }

                Transform L_PeoplePrefab;
                // The prefab is chosen by animation name. The instance must hold an InfoPanel
                // component and the child paths used below, or the later lookups fail.
                L_PeoplePrefab = global::Goals.get_prefab_by_aniname(L_AniName);
                UnityEngine.Transform L_m_model3d = ((UnityEngine.Transform)(UnityEngine.Object.Instantiate(L_PeoplePrefab)));
                L_m_model3d.parent = this.Content3D;
                // Vector3 is a value type, so the position is copied, edited and written back;
                // editing only the copy would not move the model.
                UnityEngine.Vector3 L_position = L_m_model3d.localPosition;
                L_position.x = (float)LocationX;
                L_position.y = (float)LocationY;
                L_position.z = (float)LocationZ;
                L_m_model3d.localPosition = L_position;
                InfoPanel L_infoPanel = ((InfoPanel)(L_m_model3d.GetComponent("InfoPanel")));
                L_infoPanel.cam3d = this.Cam3D;
                L_infoPanel.cam2d = this.Cam2D;
                L_infoPanel.change_panel_postion();
                // The name is shown through the ColorTextMain on the panel's Name transform; both
                // its Text field and change_text receive it.
                ColorTextMain L_mColorTextMian = ((ColorTextMain)(L_infoPanel.Name.GetComponent(typeof(ColorTextMain))));
                L_mColorTextMian.Text = Name;
                L_mColorTextMian.change_text(Name);
                Transform L_2dPeopleHp = L_m_model3d.Find("2d people info/Hp Bar/BG");
                Transform L_2dPeopleHp2 = L_m_model3d.Find("2d people info/Hp Bar/Blood");
                // The HP bar background and fill are switched off, so characters placed by this
                // method show no health bar.
                L_2dPeopleHp.gameObject.active = false;
                L_2dPeopleHp2.gameObject.active = false;
                Transform L_PeopleModule = L_infoPanel.Model3D;
                Animation L_ani = ((Animation)(L_PeopleModule.GetComponent(typeof(Animation))));
                L_ani.Play("idle");
                // GameObject.Find returns only an active object named "trail" from anywhere in the
                // scene. Each call therefore deactivates at most one such object, and it need not
                // belong to this character.
                UnityEngine.GameObject find_trail = UnityEngine.GameObject.Find("trail");
                if (find_trail) {
                    UnityEngine.Transform L_TRAIL = find_trail.transform;
                    if ((L_TRAIL != null)) {
                        L_TRAIL.gameObject.active = false;
                    }
                }

                UnityEngine.Vector3 L_scale = L_PeopleModule.localScale;
                L_scale.x = 0.7f;
                L_scale.y = 0.7f;
                L_scale.z = 0.7f;
                L_PeopleModule.localScale = L_scale;
                UnityEngine.Vector3 L_euler = L_PeopleModule.localEulerAngles;
                L_euler.y = (float)Rotation;
                L_PeopleModule.localEulerAngles = L_euler;
                UnityEngine.Transform L_VB = L_m_model3d.Find("2d people info/VB");
                PeopleModleVB L_PeopleVB = ((PeopleModleVB)(L_VB.GetComponent("PeopleModleVB")));
                // PointId is stored on the VB child, and PeopleModleVB.on_release sends it back as
                // the EventParam of a "people" event.
                L_PeopleVB.ParamsBack = L_PointId;
                haxe.lang.DynamicObject L_haxeObject = new DynamicObject();
                global::Reflect.setField(L_haxeObject, "EventNode", "MainTaskScence");
                global::Reflect.setField(L_haxeObject, "EventType", "click");
                global::Reflect.setField(L_haxeObject, "EventFrom", "UIDuplicate");
                global::Reflect.setField(L_haxeObject, "EventThingsName", "add_finish");
                global::Reflect.setField(L_haxeObject, "EventParam", null);
                NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", L_haxeObject);
    }


	/// <summary>
	/// Waits 0.3 s, places an EffectNewly instance at the given local position, waits another 0.3
	/// s, then places an EffectNewlyCircle instance at the same spot; neither instance is removed
	/// here.
	/// </summary>
	private IEnumerator show_effect_circle(double LocationX, double LocationY, double LocationZ)    
        {
		Transform L_EffectNewly = null;
		Transform L_EffectNewlyCircle = null;
                yield return new UnityEngine.WaitForSeconds(0.3f);
                L_EffectNewly = ((UnityEngine.Transform)(UnityEngine.Object.Instantiate(this.EffectNewly)));
                L_EffectNewly.transform.parent = this.Content3D;
                UnityEngine.Vector3 L_effectPosition = L_EffectNewly.transform.localPosition;
                L_effectPosition.x = (float)LocationX;
                L_effectPosition.y = (float)LocationY;
                L_effectPosition.z = (float)LocationZ;
                L_EffectNewly.transform.localPosition = L_effectPosition;
                yield return new UnityEngine.WaitForSeconds(0.3f);
                L_EffectNewlyCircle = ((UnityEngine.Transform)(UnityEngine.Object.Instantiate(this.EffectNewlyCircle)));
                L_EffectNewlyCircle.transform.parent = this.Content3D;
                UnityEngine.Vector3 L_circlePosition = L_EffectNewlyCircle.transform.localPosition;
                L_circlePosition.x = (float)LocationX;
                L_circlePosition.y = (float)LocationY;
                L_circlePosition.z = (float)LocationZ;
                L_EffectNewlyCircle.transform.localPosition = L_circlePosition;
    }


	/// <summary>
	/// Sets the scene name text, then starts set_scence_picture with a fixed layout for ScenceType
	/// 1 to 4; any other type changes only the name.
	/// </summary>
	private void add_scence(haxe.lang.DynamicObject V)    
        {
                MainScenceCore self_ = this;
                int ScenceType = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(global::Reflect.field(V, "ScenceType"));
                string ScencePicture = ((string)(global::Boo.Lang.Runtime.RuntimeServices.Coerce(global::Reflect.field(V, "ScencePicture"), typeof(string))));
                // For picture "scene_P15" with type 3 the name text keeps its previous value;
                // every other combination overwrites it with ScenceName.
                if ((ScencePicture == "scene_P15") && (ScenceType == 3)) {
                } else {
                    string ScenceName = ((string)(global::Boo.Lang.Runtime.RuntimeServices.Coerce(global::Reflect.field(V, "ScenceName"), typeof(string))));
                    TextMesh L_mScenceName = ((TextMesh)(this.ScenceName.GetComponent(typeof(TextMesh))));
                    L_mScenceName.text = ScenceName;
                }

                // Types 1 and 3 keep the quad unrotated, with scale 8.875 by 5.921875 and a 1136
                // by 768 sprite rectangle. Types 2 and 4 rotate it 270 degrees about Z, swap the
                // scale and use 768 by 1136. They also differ in start corner, e.g. type 3 reads
                // from (770, 1138) and type 4 from (0, 770).
                switch (ScenceType){
                    case 1:
                        {
                            this.StartCoroutine_Auto(self_.set_scence_picture(ScencePicture, new UnityEngine.Vector3(-0.6906679f, -0.5250001f, -60f), new UnityEngine.Vector3(0f, 0f, 0f), new UnityEngine.Vector3(8.875f, 5.921875f, 1f), 0, 0, 1136, 768));
                            break;
                        }

                    case 2:
                        {
                            this.StartCoroutine_Auto(self_.set_scence_picture(ScencePicture, new UnityEngine.Vector3(-0.6901417f, 5.5f, -60f), new UnityEngine.Vector3(0f, 0f, 270f), new UnityEngine.Vector3(5.921875f, 8.875f, 1f), 1138, 0, 768, 1136));
                            break;
                        }

                    case 3:
                        {
                            this.StartCoroutine_Auto(self_.set_scence_picture(ScencePicture, new UnityEngine.Vector3(-0.6906679f, -0.5250001f, -60f), new UnityEngine.Vector3(0f, 0f, 0f), new UnityEngine.Vector3(8.875f, 5.921875f, 1f), 770, 1138, 1136, 768));
                            break;
                        }

                    case 4:
                        {
                            this.StartCoroutine_Auto(self_.set_scence_picture(ScencePicture, new UnityEngine.Vector3(-0.6901417f, 5.5f, -60f), new UnityEngine.Vector3(0f, 0f, 270f), new UnityEngine.Vector3(5.921875f, 8.875f, 1f), 0, 770, 768, 1136));
                            break;
                        }

                }
    }


	/// <summary>
	/// Lays out ScenceBG and rebuilds its mesh for the sprite rectangle. It then either applies a
	/// texture that Goals already has, or asks ResourceBox for it.
	/// </summary>
	private IEnumerator set_scence_picture(string ScencePicture, Vector3 ScenceLocation, Vector3 ScenceRotation, Vector3 ScenceScale, int SpriteX, int SpriteY, int SpriteWidth, int SpriteHeight)    
        {
                this.ScenceBG_Up.renderer.enabled = true;
                The_2D_Tile_Sprite_MeshUV L_2dscencescriptUV = ((The_2D_Tile_Sprite_MeshUV)(this.ScenceBG.GetComponent("The_2D_Tile_Sprite_MeshUV")));
                UnityEngine.Texture2D L_m_Texture2D = global::Goals.get_scence_texture_by_aniname(ScencePicture);
                this.ScenceBG.localPosition = ScenceLocation;
                this.ScenceBG.localEulerAngles = ScenceRotation;
                this.ScenceBG.localScale = ScenceScale;
                L_2dscencescriptUV.SpriteX = SpriteX;
                L_2dscencescriptUV.SpriteY = SpriteY;
                L_2dscencescriptUV.SpriteWidth = SpriteWidth;
                L_2dscencescriptUV.SpriteHeight = SpriteHeight;
                // create_mesh runs before any texture is chosen, so the mesh exists whether the
                // texture is applied below or handed over through request.
                L_2dscencescriptUV.create_mesh();
                // When Goals has no texture for this name, a package named after the picture is
                // loaded, unless ResourceBox already holds that package name.
                if (L_m_Texture2D == null) {
                    if ((global::ResourceBox.@ref().PackageName != ScencePicture)) {
                        global::ResourceBox.@ref().PackageName = ScencePicture;
                        global::ResourceBox.@ref().init();
                        // The wait is 0.2 s in the main scene and 1 s elsewhere. Afterwards the
                        // loading prefab appears only if download progress is still below 1.
                        if (global::Game_Scence_Info.is_in_main_scence()) {
                            yield return new UnityEngine.WaitForSeconds(0.2f);
                        } else {
                            yield return new UnityEngine.WaitForSeconds(1f);
                        }
                        if ((global::ResourceBox.@ref().www.progress != 1)) {
                            UnityEngine.Object.Instantiate(this.SourceLoadingScence);
                        }
                    }
                    // request runs on every texture miss, even when the package name was already
                    // current, and receives the UV script and this component.
                    global::ResourceBox.@ref().request(ScencePicture, L_2dscencescriptUV, this);
                } else {
                    this.ScenceBG.renderer.material.mainTexture = L_m_Texture2D;
                    L_2dscencescriptUV.set_mesh_uv();
                }
                // Reached on both branches, right after request returns or the texture has been
                // applied.
                this.ScenceBG_Up.renderer.enabled = false;
    }


	/// <summary>
	/// Hides the overlay, doing the same as the last step of set_scence_picture; it is the only
	/// public way to do so.
	/// </summary>
	public void ResourceFinish()    
        {
                this.ScenceBG_Up.renderer.enabled = false;
    }


	/// <summary>
	/// Picks a random child index under "/MainTask/Content3D" and walks the children up to it. That
	/// child's Model3D plays "attack1" or "attack2" with even odds and is later returned to idle. A
	/// child without an InfoPanel, such as an effect, makes the tick do nothing, and with no
	/// children the loop never runs.
	/// </summary>
	public void ramdom_play()    
        {
		Transform L_trans = null;
                // The seed is the low 16 bits of the current ticks, so it lies in 0 to 65535, and
                // each call builds a fresh generator.
                global::System.Random S_random = new global::System.Random(global::System.Convert.ToInt32(global::System.DateTime.Now.Ticks & 65535L));
                UnityEngine.Transform mTrans = ((UnityEngine.Transform)(global::UnityEngine.GameObject.Find("/MainTask/Content3D").transform));
                // The upper bound is exclusive: with 3 children L_num is 0, 1 or 2.
                int L_num = S_random.Next(0, mTrans.childCount);
                int L_0_num = 0;
                global::System.Collections.IEnumerator L_trans_enumerator = ((global::System.Collections.IEnumerator)(global::UnityScript.Lang.UnityRuntimeServices.GetEnumerator(mTrans)));
                while(L_trans_enumerator.MoveNext())
                {
                    object L_trans_Iterator = L_trans_enumerator.Current;
                    L_trans = ((UnityEngine.Transform)(global::Boo.Lang.Runtime.RuntimeServices.Coerce(L_trans_Iterator, typeof(UnityEngine.Transform))));
                    if ((L_num == L_0_num)) {
                        InfoPanel infoPanelScript = ((InfoPanel)(L_trans.GetComponent("InfoPanel")));
                        global::UnityScript.Lang.UnityRuntimeServices.Update(L_trans_enumerator, L_trans);
                        if (infoPanelScript) {
                            UnityEngine.Animation L_ani = ((UnityEngine.Animation)(infoPanelScript.Model3D.GetComponent(typeof(UnityEngine.Animation))));
                            // Next(0, 2) yields 0 or 1; 1 plays "attack1" and 0 plays "attack2",
                            // each timed by its own clip length.
                            int L_Num = S_random.Next(0, 2);
                            if ((L_Num > 0)) {
                                L_ani.Play("attack1");
                                this.StartCoroutine(this.ramdom_play_end(L_ani, L_ani["attack1"].clip.length));
                            } else {
                                L_ani.Play("attack2");
                                this.StartCoroutine(this.ramdom_play_end(L_ani, L_ani["attack2"].clip.length));
                            }
                        }
                    }

                    L_0_num++;
                }

    }


	/// <summary>
	/// After _time seconds, returns ani to "idle" unless the Animation no longer exists by then.
	/// </summary>
	public IEnumerator ramdom_play_end(Animation ani, float _time)    
        {
                yield return new global::UnityEngine.WaitForSeconds(_time);
                if (ani) {
                    ani.Play("idle");
                }
    }

}
