/*
 * Builds and refreshes a chapter's level map on a sea map scene whenever an "Init" notification
 * arrives: it sets the chapter title, page buttons, player name and title icons, then places one
 * building per gate. Buildings are cloned from a prefab the first time a chapter is shown and
 * cached per chapter in groupList, with itemBox marking which chapters are cached; later visits
 * reuse the cached clones by index and only restyle them. Awake must run before any notification,
 * because it registers the observers and swaps the AutoFixScreen camera, which
 * on_TeachPoint_ReturnMain later puts back. Ship placement and camera positioning happen only on
 * the first Init after Awake.
 */
using System;

	[System.Serializable]
	public class SeamapGameLevels_Init : UnityEngine.MonoBehaviour
	{
		/// <summary>
		/// Prefab cloned once per gate; the code expects it to have children named "Building",
		/// "BigDot" (with The_2D_Tile_Sprite_MeshUV, BoxCollider and DotClick), "Name" (with
		/// TextMesh) and "Title_Bg".
		/// </summary>
		public UnityEngine.Transform building;
		
		/// <summary>
		/// Every cloned building is parented under this transform.
		/// </summary>
		public UnityEngine.Transform buildingList;
		
		public UnityEngine.Transform chapterName;
		
		/// <summary>
		/// Moved only on the first Init, to the position from SetCameraPosition.
		/// </summary>
		public UnityEngine.Transform camera_obj;
		
		/// <summary>
		/// Placed on the current gate's position during the first Init only.
		/// </summary>
		public UnityEngine.Transform ship_obj;
		
		/// <summary>
		/// Both page buttons need a renderer and a BoxCollider, which setTurnPageBtn toggles.
		/// </summary>
		public UnityEngine.Transform leftBtn;
		
		public UnityEngine.Transform rightBtn;
		
		public UnityEngine.Transform userName;
		
		/// <summary>
		/// Holds children reached by the path "Title_Icon{n}/Title_Icon_{n}", with n counting from
		/// 1.
		/// </summary>
		public UnityEngine.Transform titleIconList;
		
		/// <summary>
		/// Any value set here is replaced in Awake by the object tagged "TeachPoint".
		/// </summary>
		public UnityEngine.Transform TeachPoint;
		
		/// <summary>
		/// Index 0 is used for gates in TotalGate and index 1 for gates in LockGate, so at least
		/// two materials are needed.
		/// </summary>
		public UnityEngine.Material[] BuildingMaterial;
		
		/// <summary>
		/// Camera that the TeachPoint's AutoFixScreen held before Awake replaced it with Selfcam;
		/// on_TeachPoint_ReturnMain restores it.
		/// </summary>
		private UnityEngine.Camera Mcam;
		
		private UnityEngine.Camera Selfcam;
		
		/// <summary>
		/// True from Awake until the end of the first Init; it gates ship placement, the ship
		/// notifications and the camera switch.
		/// </summary>
		private bool isFirstInit;
		
		/// <summary>
		/// One DynamicObject per built chapter, with "Index" (chapter minus one) and "Array" (that
		/// chapter's building clones, open gates first, then locked ones).
		/// </summary>
		private System.Collections.ArrayList groupList;
		
		/// <summary>
		/// Per-chapter flag that the chapter's buildings exist; indexed by chapter minus one, so
		/// chapters must lie in 1 to 13.
		/// </summary>
		private bool[] itemBox;
		
		public SeamapGameLevels_Init()
		{
			this.groupList = new System.Collections.ArrayList();
			this.itemBox = new bool[13];
		}
		
		private Common_Param_function CommonJS;
		
		private AutoFixScreen atf;
		
		public virtual  void  Awake()
		{
			// Both observer names match method names of this class, which NotificationCenter calls
			// when the notifications are posted.
			NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGameLevel_Init");
			NotificationCenter.DefaultCenter().AddObserver(this, "on_TeachPoint_ReturnMain");
			this.isFirstInit = true;
			this.CommonJS = Common_Param_function.Instance();
			// FindWithTag needs an active object with this tag in the scene, or the .transform
			// access fails.
			this.TeachPoint = (UnityEngine.Transform) UnityEngine.GameObject.FindWithTag("TeachPoint").transform;
			this.Selfcam = (UnityEngine.Camera) ((UnityEngine.Component) ((UnityEngine.Component) this).transform.FindChild("2D & GUI/Seamap_2D_Camera")).GetComponent(typeof(UnityEngine.Camera));
			this.atf = (AutoFixScreen) ((UnityEngine.Component) this.TeachPoint).GetComponent(typeof(AutoFixScreen));
			// Mcam must be read before the next line overwrites atf.cam, otherwise the original
			// camera would be lost.
			this.Mcam = this.atf.cam;
			this.atf.cam = this.Selfcam;

		}
		
		public virtual  void  on_TeachPoint_ReturnMain( Notification e)
		{
			// Undoes the camera swap made in Awake.
			this.atf.cam = this.Mcam;
		}
		
		/// <summary>
		/// Reads the chapter payload from e.data.EventParam, which carries CurrentChapter,
		/// TotalGate, LockGate, CurrentGate, UserName, Color and HeroTitleList; it builds or
		/// refreshes that chapter's buildings.
		/// </summary>
		public virtual  void  on_HxGameLevel_Init( Notification e)
		{
			// Other EventThingsName values are ignored.
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.@field(e.data, "EventThingsName"), "Init"))
			{
				object btn = Reflect.@field(e.data, "EventParam");
				if (!(btn is haxe.lang.DynamicObject)) btn = Boo.Lang.Runtime.RuntimeServices.Coerce(btn, typeof(haxe.lang.DynamicObject));
				
				haxe.lang.DynamicObject dynObj = ((haxe.lang.DynamicObject) btn);
				int CurrentChapter = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.@field(dynObj, "CurrentChapter"));
				object TotalGate = Reflect.@field(dynObj, "TotalGate");
				object LockGate = Reflect.@field(dynObj, "LockGate");
				object UserName = Reflect.@field(dynObj, "UserName");
				object Color = Reflect.@field(dynObj, "Color");
				object _obj = Reflect.@field(dynObj, "TotalGate");

				if (!(_obj is Array)) _obj = Boo.Lang.Runtime.RuntimeServices.Coerce(_obj, typeof(Array));

				Array dynTotalGateArray = ((Array)_obj);
				// gateLength counts the open gates; it also marks where locked buildings begin in
				// a cached chapter's array.
				int gateLength = HxArray.getLength((Array)dynTotalGateArray);

				object _obj1 = Reflect.@field(dynObj, "LockGate");
				if (!(_obj1 is Array)) _obj1 = Boo.Lang.Runtime.RuntimeServices.Coerce(_obj1, typeof(Array));

				Array LockGateArray = ((Array)_obj1);
				int LockGateLength = HxArray.getLength(LockGateArray);
				object CurrentGate = Reflect.@field(dynObj, "CurrentGate");
				float inX = 0;
				float inY = 0;
				float outX=0;
				float outY=0;
				float PosX=0;
				float PosY=0;
				float PosZ=0;
				haxe.lang.DynamicObject tempDynObj = null;
				UnityEngine.TextMesh tempTextMesh = null;
				haxe.lang.DynamicObject tempBtnTypeObj = null;
				UnityEngine.Transform tempBuilding=null;
				int i=0;
				int j = 0;
				UnityEngine.BoxCollider tempBoxCollider=null;
				UnityEngine.Transform temptitleBg=null;
				DotClick tempDotClick=null;

				
				// setChapterTitle takes the int, while setTurnPageBtn takes it boxed and compares
				// it as an object.
				this.setChapterTitle(CurrentChapter);
				this.setTurnPageBtn(CurrentChapter);
				
				UnityEngine.TextMesh tempName = (UnityEngine.TextMesh) ((UnityEngine.Component) this.userName).GetComponent("TextMesh");
				TextEffect tempTextEffect = (TextEffect) ((UnityEngine.Component) this.userName).GetComponent("TextEffect");
				// The user name is coerced to string, and rebuild_text is then called so
				// TextEffect picks up the new text.
				tempName.text = (string) (UserName is string ? UserName : Boo.Lang.Runtime.RuntimeServices.Coerce(UserName, typeof(string)));
				tempTextEffect.rebuild_text();
				((UnityEngine.Component) ((UnityEngine.MeshRenderer) ((UnityEngine.Component) this.userName).GetComponent(typeof(UnityEngine.MeshRenderer)))).renderer.material = this.CommonJS.get_text_color((string) (Color is string ? Color : Boo.Lang.Runtime.RuntimeServices.Coerce(Color, typeof(string))));
				object dynTitleArray = Reflect.@field(dynObj, "HeroTitleList");
				object _obj2 = dynTitleArray;
				if (!(dynTitleArray is Array)) _obj2 = Boo.Lang.Runtime.RuntimeServices.Coerce(_obj2, typeof(Array));


				int charTitleLength = HxArray.getLength((Array) _obj2);
				// Title icon i is styled from the i-th HeroTitleList entry's X and Y, then shown;
				// icons beyond the list length are left as they are.
				for (i = 0; i < charTitleLength; i++)
				{
					object _obj3 = dynTitleArray;
					if (!(dynTitleArray is Array)) _obj3 = Boo.Lang.Runtime.RuntimeServices.Coerce(_obj3, typeof(Array));
					object IdAndPos = HxArray.getChildByIndex((Array) _obj3, i);
						
					// The child path uses i+1, so i = 0 looks up "Title_Icon1/Title_Icon_1".
					UnityEngine.Transform targetTitleIcon = (UnityEngine.Transform) this.titleIconList.Find(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("Title_Icon", ((object) (i + 1))), "/"), "Title_Icon_"), ((object) (i + 1))));
					The_2D_Tile_Sprite_MeshUV tagetMeshUV = (The_2D_Tile_Sprite_MeshUV) ((UnityEngine.Component) targetTitleIcon).GetComponent("The_2D_Tile_Sprite_MeshUV");
						tagetMeshUV.SpriteX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(IdAndPos, "X"));
						tagetMeshUV.SpriteY = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(IdAndPos, "Y"));
						tagetMeshUV.set_mesh_uv();
						((UnityEngine.Component) targetTitleIcon).renderer.enabled = true;
				}
				
				// Posted before the buildings are built or refreshed, with the chapter as an int.
				NotificationCenter.DefaultCenter().PostNotification(this, "on_HxGameLevelsSetCurrentPage", CurrentChapter);
				// The first visit to a chapter clones new buildings; later visits take the else
				// branch and reuse the cached ones.
				if (!itemBox[CurrentChapter - 1])
				{
					// Collects the clones in creation order, all open gates and then all locked
					// gates, which the cached branch depends on when it indexes them.
					System.Collections.ArrayList objectContainer = new System.Collections.ArrayList();
					for (i = 0; i < gateLength; i++)
					{
						object _obj4 = TotalGate;
						if (!(TotalGate is Array)) _obj4 = Boo.Lang.Runtime.RuntimeServices.Coerce(_obj4, typeof(Array));
						object _obj5 = HxArray.getChildByIndex((Array)_obj4, i);
						if (!(_obj5 is haxe.lang.DynamicObject)) _obj5 = Boo.Lang.Runtime.RuntimeServices.Coerce(_obj5, typeof(haxe.lang.DynamicObject));
						tempDynObj = (haxe.lang.DynamicObject)_obj5;
						// The completion flag picks the BigDot sprite coordinates through
						// byItemGetBtnType.
						tempBtnTypeObj = this.byItemGetBtnType(Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.@field(tempDynObj, "IsComplete")));
						// Each clone is a fresh copy of the prefab, parented under buildingList
						// just below.
						tempBuilding = (UnityEngine.Transform) UnityEngine.Object.Instantiate((UnityEngine.Object) this.building);
						objectContainer.Add(tempBuilding);
						((UnityEngine.Component) ((UnityEngine.Component) tempBuilding).transform).transform.parent = ((UnityEngine.Component) this.buildingList).transform;
						((UnityEngine.Component) ((UnityEngine.MeshRenderer) ((UnityEngine.Component) ((UnityEngine.Component) tempBuilding).transform.FindChild("Building")).GetComponent(typeof(UnityEngine.MeshRenderer)))).renderer.material = this.BuildingMaterial[0];
						PosX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempDynObj, "PosX"));
						PosY = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempDynObj, "PosY"));
						PosZ = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempDynObj, "PosZ"));
						
						//對應場景自已的圖檔
						inX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempDynObj, "X"));
						inY = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempDynObj, "Y"));
						
						//對應UI-Buttom的圖檔
						outX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempBtnTypeObj, "X"));
						outY = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempBtnTypeObj, "Y"));
						// The gate's own X and Y go to the "Building" sprite and the button
						// coordinates go to "BigDot"; PosX, PosY and PosZ become the world
						// position.
						this.setBuilding(tempBuilding, inX, inY, outX, outY, PosX, PosY, PosZ);

						tempTextMesh = (UnityEngine.TextMesh) ((UnityEngine.Component) ((UnityEngine.Component) tempBuilding).transform.Find("Name")).GetComponent("TextMesh");
						object gateName = Reflect.@field(tempDynObj, "Name");
						tempTextMesh.text = (string) (gateName is string ? gateName : Boo.Lang.Runtime.RuntimeServices.Coerce(gateName, typeof(string)));

						
						tempDotClick = (DotClick) ((UnityEngine.Component) ((UnityEngine.Component) tempBuilding).transform.Find("BigDot")).GetComponent("DotClick");
						object gateId = Reflect.@field(tempDynObj, "GateId");
						// GateId is coerced to string and stored on DotClick.
						tempDotClick.PointType = (string) (gateId is string ? gateId : Boo.Lang.Runtime.RuntimeServices.Coerce(gateId, typeof(string)));
						
						// CurrentGate is compared as an index into TotalGate, so with CurrentGate
						// 2 the ship goes to the third open gate; this happens only on the first
						// Init.
						if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(i, CurrentGate) && this.isFirstInit)
						{
							this.ship_obj.position = new UnityEngine.Vector3 (PosX, PosY, PosZ);
							NotificationCenter.DefaultCenter().PostNotification(this, "setTargetAreaListener", CurrentChapter.ToString());
							NotificationCenter.DefaultCenter().PostNotification(this, "ship_setMoveStatus", true);
							NotificationCenter.DefaultCenter().PostNotification(this, "ship_setNowPoint", Reflect.@field(tempDynObj, "GateId"));
						}
					}
					// Locked gates use material 1 and a fixed BigDot sprite, and get no name or
					// GateId.
					for (j = 0; j < LockGateLength; j++)
					{
						object _obj4 = LockGate;
						if (!(LockGate is Array)) _obj4 = Boo.Lang.Runtime.RuntimeServices.Coerce(_obj4, typeof(Array));
						object _obj5 = HxArray.getChildByIndex((Array)_obj4, j);
						if (!(_obj5 is haxe.lang.DynamicObject)) _obj5 = Boo.Lang.Runtime.RuntimeServices.Coerce(_obj5, typeof(haxe.lang.DynamicObject));
						tempDynObj = (haxe.lang.DynamicObject)_obj5;
						tempBuilding = (UnityEngine.Transform) UnityEngine.Object.Instantiate((UnityEngine.Object) this.building);
						objectContainer.Add(tempBuilding);
						((UnityEngine.Component) ((UnityEngine.Component) tempBuilding).transform).transform.parent = ((UnityEngine.Component) this.buildingList).transform;
						((UnityEngine.Component) ((UnityEngine.MeshRenderer) ((UnityEngine.Component) ((UnityEngine.Component) tempBuilding).transform.FindChild("Building")).GetComponent(typeof(UnityEngine.MeshRenderer)))).renderer.material = this.BuildingMaterial[1];
						PosX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempDynObj, "PosX"));
						PosY = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempDynObj, "PosY"));
						PosZ = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempDynObj, "PosZ"));
						
						//對應場景自已的圖檔
						inX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempDynObj, "X"));
						inY = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempDynObj, "Y"));
						
						//對應UI-Buttom的圖檔, lock不限定
						outX = 364;
						outY = 0;
						
						this.setBuilding(tempBuilding, inX, inY, outX, outY, PosX, PosY, PosZ);

						// Turning off the BigDot collider and hiding Title_Bg leaves a locked
						// building unclickable and without its title background.
						tempBoxCollider = (UnityEngine.BoxCollider) ((UnityEngine.Component) ((UnityEngine.Component) tempBuilding).transform.Find("BigDot")).GetComponent("BoxCollider");
						((UnityEngine.Component) tempBoxCollider).collider.enabled = false;

						//亮圖
						temptitleBg = (UnityEngine.Transform) ((UnityEngine.Component) tempBuilding).transform.Find("Title_Bg");
						((UnityEngine.Component) temptitleBg).renderer.enabled = false;

					}
					
					// The cache entry and its itemBox flag are set together, which is what lets
					// the else branch find the array later.
					var tempObj = new haxe.lang.DynamicObject();
					Reflect.setField(tempObj, "Index", CurrentChapter - 1);
					Reflect.setField(tempObj, "Array", objectContainer);
					this.groupList.Add(tempObj);
					this.itemBox[CurrentChapter - 1] = true;
				}
				else
				{
					System.Collections.ArrayList tempArray = null;
				
					// Scans every entry and keeps the last one whose Index matches the chapter.
					for (int loop = 0; loop < this.groupList.Count; loop++)
					{
						if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Reflect.@field(this.groupList[loop], "Index"), CurrentChapter - 1))
						{
							object groupArrayObj = Reflect.@field(this.groupList[loop], "Array");
							if (!(groupArrayObj is System.Collections.ArrayList)) groupArrayObj = Boo.Lang.Runtime.RuntimeServices.Coerce(groupArrayObj, typeof(System.Collections.ArrayList));
							tempArray = (System.Collections.ArrayList)groupArrayObj;
						}
					}
				
					// Reuses the clone at index i; this relies on the chapter having the same gate
					// counts as when it was first built.
					for (i = 0; i < gateLength; i++)
					{
						object _obj4 = TotalGate;
						if (!(TotalGate is Array)) _obj4 = Boo.Lang.Runtime.RuntimeServices.Coerce(_obj4, typeof(Array));
						object _obj5 = HxArray.getChildByIndex((Array)_obj4, i);
						if (!(_obj5 is haxe.lang.DynamicObject)) _obj5 = Boo.Lang.Runtime.RuntimeServices.Coerce(_obj5, typeof(haxe.lang.DynamicObject));
						
						tempDynObj = (haxe.lang.DynamicObject)_obj5;
						tempBtnTypeObj = this.byItemGetBtnType(Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.@field(tempDynObj, "IsComplete")));

						// A gate that was locked on an earlier visit and is now in TotalGate gets
						// its collider and Title_Bg turned back on.
						object _obj6 = tempArray[i];
						if (!(_obj6 is UnityEngine.Transform)) _obj6 = Boo.Lang.Runtime.RuntimeServices.Coerce(_obj6, typeof(UnityEngine.Transform));
						tempBuilding = (UnityEngine.Transform)_obj6;
						tempBoxCollider = (UnityEngine.BoxCollider) ((UnityEngine.Component) ((UnityEngine.Component) tempBuilding).transform.Find("BigDot")).GetComponent("BoxCollider");
						((UnityEngine.Component) tempBoxCollider).collider.enabled = true;
						temptitleBg = (UnityEngine.Transform) ((UnityEngine.Component) tempBuilding).transform.Find("Title_Bg");
						((UnityEngine.Component) temptitleBg).renderer.enabled = true;
						((UnityEngine.Component) ((UnityEngine.MeshRenderer) ((UnityEngine.Component) ((UnityEngine.Component) tempBuilding).transform.FindChild("Building")).GetComponent(typeof(UnityEngine.MeshRenderer)))).renderer.material = this.BuildingMaterial[0];
						PosX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempDynObj, "PosX"));
						PosY = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempDynObj, "PosY"));
						PosZ = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempDynObj, "PosZ"));
						
						inX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempDynObj, "X"));
						inY = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempDynObj, "Y"));
						
						outX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempBtnTypeObj, "X"));
						outY = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempBtnTypeObj, "Y"));
						
						this.setBuilding(tempBuilding, inX, inY, outX, outY, PosX, PosY, PosZ);
						
						tempTextMesh = (UnityEngine.TextMesh) ((UnityEngine.Component) ((UnityEngine.Component) tempBuilding).transform.Find("Name")).GetComponent("TextMesh");
						object gateName = Reflect.@field(tempDynObj, "Name");
						tempTextMesh.text = (string) (gateName is string ? gateName : Boo.Lang.Runtime.RuntimeServices.Coerce(gateName, typeof(string)));
						
						tempDotClick = (DotClick) ((UnityEngine.Component) ((UnityEngine.Component) tempBuilding).transform.Find("BigDot")).GetComponent("DotClick");
						object gateId = Reflect.@field(tempDynObj, "GateId");
						tempDotClick.PointType = (string) (gateId is string ? gateId : Boo.Lang.Runtime.RuntimeServices.Coerce(gateId, typeof(string)));
						
						if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(i, CurrentGate) && this.isFirstInit)
						{
							this.ship_obj.position = new UnityEngine.Vector3 (PosX, PosY, PosZ);
							NotificationCenter.DefaultCenter().PostNotification(this, "setTargetAreaListener", CurrentChapter.ToString());
							NotificationCenter.DefaultCenter().PostNotification(this, "ship_setMoveStatus", true);
							NotificationCenter.DefaultCenter().PostNotification(this, "ship_setNowPoint", Reflect.@field(tempDynObj, "GateId"));
						}
					}
					for (j = 0; j < LockGateLength; j++)
					{
						object _obj4 = LockGate;
						if (!(LockGate is Array)) _obj4 = Boo.Lang.Runtime.RuntimeServices.Coerce(_obj4, typeof(Array));
						object _obj5 = HxArray.getChildByIndex((Array)_obj4, j);
						if (!(_obj5 is haxe.lang.DynamicObject)) _obj5 = Boo.Lang.Runtime.RuntimeServices.Coerce(_obj5, typeof(haxe.lang.DynamicObject));

						tempDynObj = (haxe.lang.DynamicObject)_obj5;

						// Locked clones follow the open ones in the cached array, so locked gate j
						// is found at j + gateLength.
						object _obj6 = tempArray[j + gateLength];
						if (!(_obj6 is UnityEngine.Transform)) _obj6 = Boo.Lang.Runtime.RuntimeServices.Coerce(_obj6, typeof(UnityEngine.Transform));
						tempBuilding = (UnityEngine.Transform)_obj6;

						((UnityEngine.Component) ((UnityEngine.MeshRenderer) ((UnityEngine.Component) ((UnityEngine.Component) tempBuilding).transform.FindChild("Building")).GetComponent(typeof(UnityEngine.MeshRenderer)))).renderer.material = this.BuildingMaterial[1];
						PosX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempDynObj, "PosX"));
						PosY = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempDynObj, "PosY"));
						PosZ = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempDynObj, "PosZ"));
						
						inX = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempDynObj, "X"));
						inY = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Reflect.@field(tempDynObj, "Y"));

						outX = 364;
						outY = 0;
				
						this.setBuilding(tempBuilding, inX, inY, outX, outY, PosX, PosY, PosZ);
						
						tempBoxCollider = (UnityEngine.BoxCollider) ((UnityEngine.Component) ((UnityEngine.Component) tempBuilding).transform.Find("BigDot")).GetComponent("BoxCollider");
						((UnityEngine.Component) tempBoxCollider).collider.enabled = false;

						//亮圖
						temptitleBg = (UnityEngine.Transform) ((UnityEngine.Component) tempBuilding).transform.Find("Title_Bg");
						((UnityEngine.Component) temptitleBg).renderer.enabled = false;
					}
				}
				// The camera is positioned and switched only once; later Inits leave the camera
				// where the player moved it.
				if (this.isFirstInit)
				{
						this.camera_obj.position = this.SetCameraPosition(CurrentChapter);
						xCamera.instance().Switch("Seamap");
						this.isFirstInit = false;
				}
				
			}
		}
		
		/// <summary>
		/// For chapter 3 the title becomes "第 3 章".
		/// </summary>
		public virtual  void  setChapterTitle(int curChapter)
		{
			UnityEngine.TextMesh chapterText = (UnityEngine.TextMesh) ((UnityEngine.Component) this.chapterName).GetComponent(typeof(UnityEngine.TextMesh));
			chapterText.text = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("第 ", ((object) curChapter)), " 章");
			
		}
		
		/// <summary>
		/// Chapter 1 hides and disables the left button, chapter 13 hides and disables the right
		/// one, and any other chapter shows and enables both; the first two cases leave the other
		/// button unchanged.
		/// </summary>
		public virtual  void  setTurnPageBtn(object curChapter)
		{
			object diceRoll = curChapter;
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(diceRoll, 1))
			{
				((UnityEngine.Component) this.leftBtn).gameObject.renderer.enabled = false;
				((UnityEngine.Component) ((UnityEngine.Component) this.leftBtn).GetComponent("BoxCollider")).collider.enabled = false;
			}
			else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(diceRoll, 13))
			{
				((UnityEngine.Component) this.rightBtn).gameObject.renderer.enabled = false;
				((UnityEngine.Component) ((UnityEngine.Component) this.rightBtn).GetComponent("BoxCollider")).collider.enabled = false;
			}
			else
			{
				((UnityEngine.Component) this.leftBtn).gameObject.renderer.enabled = true;
				((UnityEngine.Component) ((UnityEngine.Component) this.leftBtn).GetComponent("BoxCollider")).collider.enabled = true;
				((UnityEngine.Component) this.rightBtn).gameObject.renderer.enabled = true;
				((UnityEngine.Component) ((UnityEngine.Component) this.rightBtn).GetComponent("BoxCollider")).collider.enabled = true;
				
			}
			
		}
		
		/// <summary>
		/// Returns a new object holding BigDot sprite coordinates: X 64 when the gate is complete,
		/// otherwise X 685, with Y 0 in both cases.
		/// </summary>
		public virtual  haxe.lang.DynamicObject byItemGetBtnType(bool _b)
		{
			haxe.lang.DynamicObject tempUV = new haxe.lang.DynamicObject();
			
			if (_b)
			{
				Reflect.setField(tempUV, "X", 64);
				Reflect.setField(tempUV, "Y", 0);
			}
			else
			{
				Reflect.setField(tempUV, "X", 685);
				Reflect.setField(tempUV, "Y", 0);
			}
			return tempUV;
		}
		
		/// <summary>
		/// Sets the "Building" sprite to (mapX, mapY), the "BigDot" sprite to (btnX, btnY), and
		/// moves the object to (PosX, PosY, PosZ).
		/// </summary>
		public virtual  void  setBuilding(UnityEngine.Transform gameObj, float mapX, float mapY, float btnX, float btnY, float PosX, float PosY, float PosZ)
		{
			The_2D_Tile_Sprite_MeshUV mapMeshUV = null, btnMeshUV = null;
			
			mapMeshUV = (The_2D_Tile_Sprite_MeshUV) ((UnityEngine.Component) ((UnityEngine.Component) gameObj).transform.FindChild("Building")).GetComponent("The_2D_Tile_Sprite_MeshUV");
			mapMeshUV.SpriteX = mapX;
			mapMeshUV.SpriteY = mapY;
			mapMeshUV.set_mesh_uv();
			
			btnMeshUV = (The_2D_Tile_Sprite_MeshUV) ((UnityEngine.Component) ((UnityEngine.Component) gameObj).transform.FindChild("BigDot")).GetComponent("The_2D_Tile_Sprite_MeshUV");
			btnMeshUV.SpriteX = btnX;
			btnMeshUV.SpriteY = btnY;
			btnMeshUV.set_mesh_uv();
			
			// Each axis is written back separately because transform.position returns a copy, so
			// the overall result is the full (PosX, PosY, PosZ) position.
			UnityEngine.Vector3 posForX = ((UnityEngine.Component) gameObj).transform.position;
			posForX.x = PosX;
			((UnityEngine.Component) gameObj).transform.position = posForX;
			UnityEngine.Vector3 posForY = ((UnityEngine.Component) gameObj).transform.position;
			posForY.y = PosY;
			((UnityEngine.Component) gameObj).transform.position = posForY;
			UnityEngine.Vector3 posForZ = ((UnityEngine.Component) gameObj).transform.position;
			posForZ.z = PosZ;
			((UnityEngine.Component) gameObj).transform.position = posForZ;
		}
		
		public virtual  UnityEngine.Vector3 SetCameraPosition(int curChapter)
		{
			// Moves left by SHIP_STEP_DIS per chapter from x = 500: chapter 1 gives 500, chapter 3
			// gives 500 - 2 * SHIP_STEP_DIS, with y and z set to 0.
			return new UnityEngine.Vector3 (500 - (curChapter - 1) * SeamapMenuData.SHIP_STEP_DIS, (float) 0, (float) 0);
		}
		
		public virtual  void  SetTitleIconBg(UnityEngine.Transform icon, int x, int y)
		{
			// Sets the icon's sprite coordinates and calls set_mesh_uv to apply them.
			The_2D_Tile_Sprite_MeshUV meshUV = (The_2D_Tile_Sprite_MeshUV) ((UnityEngine.Component) icon).GetComponent("The_2D_Tile_Sprite_MeshUV");
			meshUV.SpriteX = x;
			meshUV.SpriteY = y;
			meshUV.set_mesh_uv();
		}
		
		public virtual  void  Main()
		{
		}
		

	}
