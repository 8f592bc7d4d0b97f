/*
 * Shows one rotating 3D hero under this transform and swaps heroes with slide-in/slide-out
 * animations. set_clicked_id records the current and previous button ids. A swipe
 * (slip_set_clicked_id) posts the neighbouring id with wrap-around and records its direction.
 * new_role_come starts the old role's exit, builds the new one, then plays its entry, with the
 * direction choosing which clips are used. role_operation_compolete clears the direction and the
 * duplicate flag once a change is done.
 */
using System.Collections;
using UnityEngine;
using System;

[Serializable]
public class Role_Operation : MonoBehaviour
{
    /// <summary>
    /// Layer 8 is applied to every active part of each created role and to a shown wing.
    /// </summary>
    private int MyLayer;
    private Transform NowRole;
    public AnimationClip InClip;
    public AnimationClip InClipL;
    public AnimationClip OutClipL;
    public AnimationClip InClipR;
    public AnimationClip OutClipR;
    private int NowClickedBtnId;
    private int LastClickedBtnId;
    /// <summary>
    /// 0 means the change came from a button id, 1 from a swipe with _direct false, 2 from one with
    /// _direct true; it picks the In and Out clips until reset.
    /// </summary>
    private int LastDirection;
    /// <summary>
    /// Set when the same id arrives twice; it blocks new_role_come and role_wing_show until
    /// role_operation_compolete clears it.
    /// </summary>
    private bool HeroInfoComeTwice;
    private int MaxHeroNum;
    private bool RoleFirstCreate;

    public Role_Operation()
    {
        this.MyLayer = 8;
        this.NowClickedBtnId = -1;
        this.LastClickedBtnId = -1;
        this.MaxHeroNum = 5;
        this.RoleFirstCreate = true;
    }

    public virtual void Start()
    {
        // Needs a grandparent transform; only under the two named clones is local x moved to
        // 0.120815.
        if (((UnityEngine.Object)this.transform.parent.parent).name == "People_Property(Clone)" || ((UnityEngine.Object)this.transform.parent.parent).name == "Check_equip(Clone)")
        {
            var position = this.transform.localPosition;
            position.x = 0.120815f;
            this.transform.localPosition = position;
        }
    }

    public virtual void set_max_hero(int _num)
    {
        this.MaxHeroNum = _num;
    }

    public virtual void set_clicked_id(int _id)
    {
        if (_id == this.NowClickedBtnId)
        {
            this.HeroInfoComeTwice = true;
        }
        else
        {
            this.LastClickedBtnId = this.NowClickedBtnId;
            this.NowClickedBtnId = _id;
        }
    }

    public virtual void slip_set_clicked_id(bool _direct)
    {
        // With zero or one hero a swipe does nothing.
        if (this.MaxHeroNum <= 1)
        {
            return;
        }
        if (!_direct)
        {
            this.LastDirection = 1;
            // The stored id is treated as zero-based and the posted id as one-based. With
            // MaxHeroNum 5: stored 4 posts 1, and stored 2 posts 4.
            if (this.NowClickedBtnId >= this.MaxHeroNum - 1)
            {
                this.send_headmap_clikced_message(1);
            }
            else
            {
                this.send_headmap_clikced_message(this.NowClickedBtnId + 2);
            }
        }
        else
        {
            this.LastDirection = 2;
            // With MaxHeroNum 5: stored 0 wraps to post 5, and stored 3 posts 3, one step back in
            // one-based terms.
            if (this.NowClickedBtnId <= 0)
            {
                this.send_headmap_clikced_message(this.MaxHeroNum);
            }
            else
            {
                this.send_headmap_clikced_message(this.NowClickedBtnId);
            }
        }
    }

    private void send_headmap_clikced_message(int _clicked_id)
    {
        NotificationCenter.DefaultCenter().PostNotification(this, "people_property_headmap_clicked_send_msg", _clicked_id);
    }

    public static void change_layer(int _layer, Transform _trans)
    {
        // GetComponentsInChildren without includeInactive skips inactive objects. The "2d people
        // info" child, disabled just before this call in role_create, keeps its layer.
        foreach (Transform item in _trans.GetComponentsInChildren(typeof(Transform)))
        {
            item.gameObject.layer = _layer;
        }
    }

    public virtual void role_create(string _role_name)
    {
        // The prefab must contain "2d people info" and a "3d model" child whose animation has an
        // "idle" clip, which role_in plays.
        this.NowRole = (Transform)UnityEngine.Object.Instantiate(Goals.get_prefab_by_aniname(_role_name), new Vector3((float)(-1000), (float)0, (float)0), Quaternion.identity);
        ((this.NowRole).transform.Find("2d people info")).active = false;
        this.NowRole.gameObject.AddComponent("Hero_Rotate");
        this.NowRole.gameObject.AddComponent("Animation");
        this.NowRole.animation.playAutomatically = false;
        // First creation uses InClip. After that, swipe direction 1 uses InClipR and 2 uses
        // InClipL. Otherwise an equal or higher new id uses InClipR, e.g. 1 to 3, and a lower one
        // uses InClipL.
        if (this.RoleFirstCreate)
        {
            this.NowRole.animation.AddClip(this.InClip, "In");
            this.RoleFirstCreate = false;
        }
        else if (this.LastDirection != 0)
        {
            if (this.LastDirection == 1)
            {
                this.NowRole.animation.AddClip(this.InClipR, "In");
            }
            else
            {
                this.NowRole.animation.AddClip(this.InClipL, "In");
            }
        }
        else if (this.LastClickedBtnId <= this.NowClickedBtnId)
        {
            this.NowRole.animation.AddClip(this.InClipR, "In");
        }
        else
        {
            this.NowRole.animation.AddClip(this.InClipL, "In");
        }
        change_layer(this.MyLayer, this.NowRole);
        this.NowRole.transform.parent = this.transform;
    }

    public virtual void role_in()
    {
        this.NowRole.Find("3d model").animation.Play("idle");
        this.NowRole.animation.Play("In");
    }

    public virtual IEnumerator role_out()
    {
        if (this.NowRole != null)
        {
            // Direction 1 exits with OutClipL and 2 with OutClipR, opposite to the In choice. The
            // wait uses OutClipR.length for either clip before the old role is destroyed.
            var PreRole = this.NowRole;
            if (this.LastDirection != 0)
            {
                if (this.LastDirection == 1)
                {
                    this.NowRole.animation.AddClip(this.OutClipL, "Out");
                }
                else
                {
                    this.NowRole.animation.AddClip(this.OutClipR, "Out");
                }
            }
            else if (this.LastClickedBtnId <= this.NowClickedBtnId)
            {
                this.NowRole.animation.AddClip(this.OutClipL, "Out");
            }
            else
            {
                this.NowRole.animation.AddClip(this.OutClipR, "Out");
            }
            // Cleared before yielding, so role_create can assign the new role while the old one is
            // still animating out.
            this.NowRole = null;
            PreRole.animation.Play("Out");
            yield return new WaitForSeconds(this.OutClipR.length);
            UnityEngine.Object.DestroyImmediate(PreRole.gameObject);
        }
    }

    public virtual void new_role_come(string _name)
    {
        if (!this.HeroInfoComeTwice)
        {
            // StartCoroutine runs role_out up to its first yield immediately, so the old role is
            // detached and playing Out before role_create replaces NowRole.
            this.StartCoroutine(this.role_out());
            this.role_create(_name);
            this.role_in();
        }
    }

    public virtual void role_wing_show(string wing_info)
    {
        if (!this.HeroInfoComeTwice)
        {
            // Only the first "|" field is used, to find "3d model/chibang_<field>". If it is
            // missing, the method returns with no change, and only that object's own layer is set.
            var wing_array = wing_info.Split(new string[] { "|" }, StringSplitOptions.None);
            var chibang = this.NowRole.Find("3d model/chibang_" + wing_array[0]);
            if (chibang == null)
            {
                return;
            }
            chibang.gameObject.layer = this.MyLayer;
            chibang.active = true;
        }
    }

    public virtual void role_operation_compolete()
    {
        // After this, the next change is processed and clip choice falls back to comparing button
        // ids.
        this.LastDirection = 0;
        this.HeroInfoComeTwice = false;
    }
}
