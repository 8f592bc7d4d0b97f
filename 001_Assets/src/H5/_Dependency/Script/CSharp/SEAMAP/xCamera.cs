/*
 * Lazily created singleton that groups camera game objects by a tag name and switches which groups
 * are active. Add files an object into one of seven lists by tag. Switch turns off the other four
 * main groups and then turns on the requested one. Before switching to Fight, it snapshots the
 * active state of the non-fight cameras so that FightEnd can restore them. FullBgScene and
 * NotFullBgScene groups are only ever turned off here.
 */
using System.Collections.Generic;
[System.Serializable]
public class xCamera {
    [System.NonSerialized]
    public static xCamera xcamera = null;
    System.Collections.Generic.List<UnityEngine.GameObject> shscene_arr;
    System.Collections.Generic.List<UnityEngine.GameObject> loading_arr;
    System.Collections.Generic.List<UnityEngine.GameObject> fight_arr;
    System.Collections.Generic.List<UnityEngine.GameObject> seamap_arr;
    System.Collections.Generic.List<UnityEngine.GameObject> bangfight_arr;
    System.Collections.Generic.List<UnityEngine.GameObject> fullbgscene_arr;
    System.Collections.Generic.List<UnityEngine.GameObject> notfullbgscene_arr;
    /// <summary>
    /// cam_arr and camstatus_arr are parallel lists filled by SaveCurCamStatus: camstatus_arr[i] is
    /// the saved active state of cam_arr[i].
    /// </summary>
    System.Collections.Generic.List<UnityEngine.GameObject> cam_arr;
    System.Collections.Generic.List<bool> camstatus_arr;
    /// <summary>
    /// Creates the instance and its lists on the first call; later calls return the same object.
    /// </summary>
    public static xCamera instance() {
        if (((object)(xcamera)) == ((object)(null))) {
            xcamera = new xCamera();
            xcamera.NewxCamera();
        }
        return ((xCamera)(xcamera));
    }

    /// <summary>
    /// Must run before Add or Switch, which use these lists. instance() calls it.
    /// </summary>
    public virtual void NewxCamera() {
        shscene_arr = new System.Collections.Generic.List<UnityEngine.GameObject>();
        loading_arr = new System.Collections.Generic.List<UnityEngine.GameObject>();
        fight_arr = new System.Collections.Generic.List<UnityEngine.GameObject>();
        seamap_arr = new System.Collections.Generic.List<UnityEngine.GameObject>();
        bangfight_arr = new System.Collections.Generic.List<UnityEngine.GameObject>();
        fullbgscene_arr = new System.Collections.Generic.List<UnityEngine.GameObject>();
        notfullbgscene_arr = new System.Collections.Generic.List<UnityEngine.GameObject>();
        cam_arr = new System.Collections.Generic.List<UnityEngine.GameObject>();
        camstatus_arr = new System.Collections.Generic.List<bool>();
    }

    /// <summary>
    /// Unknown tags are ignored, and the same object can be added more than once. Null objects are
    /// stored but skipped when toggled.
    /// </summary>
    public virtual void Add(UnityEngine.GameObject obj,string tag_name) {
        string group = ((string)(tag_name));
        if (group == "Loading") {
            loading_arr.Add((UnityEngine.GameObject)(obj));
        } else if (group == "Fight") {
            fight_arr.Add((UnityEngine.GameObject)(obj));
        } else if (group == "Seamap") {
            seamap_arr.Add((UnityEngine.GameObject)(obj));
        } else if (group == "SHmain") {
            shscene_arr.Add((UnityEngine.GameObject)(obj));
        } else if (group == "Bangfight") {
            bangfight_arr.Add((UnityEngine.GameObject)(obj));
        } else if (group == "FullBgScene") {
            fullbgscene_arr.Add((UnityEngine.GameObject)(obj));
        } else if (group == "NotFullBgScene") {
            notfullbgscene_arr.Add((UnityEngine.GameObject)(obj));
        }
    }

    /// <summary>
    /// Each main mode turns its own group on last, so an object listed in two groups ends up
    /// active.
    /// </summary>
    public virtual void Switch(string tag_name) {
        string group = ((string)(tag_name));
        if (group == "Loading") {
            // Loading takes no snapshot, so a later FightEnd restores whatever the last Fight
            // switch saved.
            SetCamOnOff(false, fight_arr);
            SetCamOnOff(false, seamap_arr);
            SetCamOnOff(false, shscene_arr);
            SetCamOnOff(false, bangfight_arr);
            SetCamOnOff(true, loading_arr);
        } else if (group == "Fight") {
            // The snapshot must come before the deactivation below, or every saved state would be
            // false.
            SaveCurCamStatus();
            SetCamOnOff(false, loading_arr);
            SetCamOnOff(false, seamap_arr);
            SetCamOnOff(false, shscene_arr);
            SetCamOnOff(false, bangfight_arr);
            SetCamOnOff(true, fight_arr);
        } else if (group == "Seamap") {
            SetCamOnOff(false, loading_arr);
            SetCamOnOff(false, fight_arr);
            SetCamOnOff(false, shscene_arr);
            SetCamOnOff(false, bangfight_arr);
            SetCamOnOff(true, seamap_arr);
        } else if (group == "SHmain") {
            SetCamOnOff(false, loading_arr);
            SetCamOnOff(false, fight_arr);
            SetCamOnOff(false, seamap_arr);
            SetCamOnOff(false, bangfight_arr);
            SetCamOnOff(true, shscene_arr);
        } else if (group == "Bangfight") {
            SetCamOnOff(false, loading_arr);
            SetCamOnOff(false, fight_arr);
            SetCamOnOff(false, seamap_arr);
            SetCamOnOff(false, shscene_arr);
            SetCamOnOff(true, bangfight_arr);
        } else if (group == "FullBgScene") {
            SetCamOnOff(false, fullbgscene_arr);
        } else if (group == "NotFullBgScene") {
            SetCamOnOff(false, notfullbgscene_arr);
        } else if (group == "FightEnd") {
            // Restores the snapshot from the last switch to Fight. Fight cameras are not turned
            // off here.
            ReloadLastStatus();
        }
    }

    /// <summary>
    /// Entries that compare equal to null, including destroyed Unity objects, are skipped.
    /// </summary>
    void SetCamOnOff(bool opt,System.Collections.Generic.List<UnityEngine.GameObject> arr) {
        UnityEngine.GameObject cam_obj = (UnityEngine.GameObject)(null);
        for (int i = 0; i < arr.Count; i++) {
            cam_obj = (UnityEngine.GameObject)(arr[i]);
            if (cam_obj != null) {
                cam_obj.SetActive(System.Convert.ToBoolean((opt)));
            }
        }
    }

    /// <summary>
    /// Saves in the order shscene, loading, seamap, bangfight. ConbineList drops nulls, which keeps
    /// both lists aligned index by index.
    /// </summary>
    void SaveCurCamStatus() {
        bool key = (bool)(true);
        cam_arr.Clear();
        camstatus_arr.Clear();
        ConbineList(cam_arr, shscene_arr);
        ConbineList(cam_arr, loading_arr);
        ConbineList(cam_arr, seamap_arr);
        ConbineList(cam_arr, bangfight_arr);
        for (int i = 0; i < cam_arr.Count; i++) {
            if (cam_arr[i] != null) {
                if ((((bool)(cam_arr[i].active)) == key)) {
                    camstatus_arr.Add((bool)(true));
                } else {
                    camstatus_arr.Add((bool)(false));
                }
            }
        }
    }

    /// <summary>
    /// Does nothing before the first Fight switch, because both lists are empty.
    /// </summary>
    void ReloadLastStatus() {
        for (int i = 0; i < cam_arr.Count; i++) {
            cam_arr[i].active = (bool)(camstatus_arr[i]);
        }
    }

    /// <summary>
    /// Appends the non-null entries of b to a, keeping their order.
    /// </summary>
    void ConbineList(System.Collections.Generic.List<UnityEngine.GameObject> a,System.Collections.Generic.List<UnityEngine.GameObject> b) {
        for (int i = 0; i < b.Count; i++) {
            if (b[i] != null) {
                a.Add((UnityEngine.GameObject)(b[i]));
            }
        }
    }
}
