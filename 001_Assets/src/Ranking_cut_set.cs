/*
 * Builds a fixed grid of ranking rows under this object and fills them with server values on
 * request. Awake calls HxRanking_Create_all_Txt, which clones the Ranking_Txt prefab page_num ×
 * page_has_num times (100 with the current values) and keeps the clones in AllTxt in index order.
 * HxRankingAccept_Num_Color then writes one row's texts, colours, rank badge and button parameters
 * by index. Deleate_AllTxt destroys every row and empties the list, so the rows must be created
 * again before any further fill.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Ranking_cut_set : MonoBehaviour
{
    [System.NonSerialized]
    private static float V_length = 7.078125f;
    [System.NonSerialized]
    private static float H_length = 0.2968751f;
    [System.NonSerialized]
    private static float page_length = 3f;

    [System.NonSerialized]
    private static int page_num = 10;
    [System.NonSerialized]
    private static int page_has_num = 10;

    private ArrayList AllTxt;

    public Transform Ranking_Txt;

    public Transform StartPoint;
    private Common_Param_function my_Common;

    //--------------------------------------------
    public void Awake()
    {
        HxRanking_Create_all_Txt();
        my_Common = Common_Param_function.Instance();
    }
    //--------------------------------------------

    public void HxRanking_Create_all_Txt()
    {
        AllTxt = new ArrayList();
        // Rows are laid out page by page: i / page_has_num picks the page, stepped by page_length,
        // and i % page_has_num picks the row within it, stepped by H_length. For i = 23 the y
        // offset from StartPoint is 2 × 3 + 3 × 0.2968751 ≈ 6.89.
        for (int i = 0; i < page_num * page_has_num; i++)
        {
            Vector3 position = default(Vector3);
            position.x = StartPoint.transform.position.x;
            position.y = StartPoint.transform.position.y + i / page_has_num * page_length + i % page_has_num * H_length;
            position.z = StartPoint.transform.position.z;
            Transform newTxt = Instantiate(Ranking_Txt, position, Quaternion.identity) as Transform;
            Button_Move_New Mov = newTxt.GetComponentInChildren<Button_Move_New>();
            Mov.set_drag_back(this.transform.parent.gameObject);
            Mov.BtnCanDrag = false;
            newTxt.parent = this.gameObject.transform;
            // The name carries the index, so row i is both AllTxt[i] and "Ranking_message" + i.
            newTxt.gameObject.name = "Ranking_message" + i;
            AllTxt.Add(newTxt);
        }
    }

    /// <summary>
    /// num indexes AllTxt. In n_v, element 0 is the rank, elements 0–4 fill text fields 1–5,
    /// element 5 goes to the row button, and elements 6–8 go to the clicked-model info. c_v holds
    /// colour names for fields 1–5. b_v picks which field (1–5) is also passed to the button, and
    /// flag false blanks the texts and resets the button to "-1".
    /// </summary>
    public void HxRankingAccept_Num_Color(int num, object n_v, object c_v, int b_v, bool flag)
    {
        Transform newTxt = AllTxt[num] as Transform;
        string R_string = null;
        int clicked = 0;

        if (n_v != null)
        {
            clicked = System.Convert.ToInt32(HxArray.getChildByIndex((Array)n_v, 0));
            Transform bmp_123 = newTxt.Find("Ranking_message_Rank_123_Bmp");
            rank_page_set_rank_bmp(bmp_123, clicked);
            Ranking_Container_RT boss_script = newTxt.GetComponentInChildren<Ranking_Container_RT>();
            boss_script.set_clicked_model_info(
                HxArray.getChildByIndex((Array)n_v, 6),
                HxArray.getChildByIndex((Array)n_v, 7),
                HxArray.getChildByIndex((Array)n_v, 8));
        }

        // Passes 1–5 handle the text fields and pass 6 handles the button. Because of this order,
        // R_string is already set from field b_v when the button reads it. If b_v is not in 1–5,
        // the button gets a null second parameter.
        for (int i = 1; i < 7; i++)
        {
            Transform Txt = newTxt.FindChild("Ranking_message_button");

            if (i < 6)
            {
                Transform SeverName = newTxt.FindChild("Ranking_message_txt_" + i);
                if (i == b_v)
                {
                    if (flag)
                    {
                        R_string = "";
                        R_string = R_string + HxArray.getChildByIndex((Array)n_v, i - 1);
                    }
                }
                if (flag)
                {
                    SeverName.GetComponent<TextMesh>().text = "" + HxArray.getChildByIndex((Array)n_v, i - 1);

                    SeverName.GetComponent<MeshRenderer>().renderer.material = my_Common.get_text_color((string)HxArray.getChildByIndex((Array)c_v, i - 1));
                }
                else
                {
                    SeverName.GetComponent<TextMesh>().text = "";
                }
            }
            else
            {
                Ranking_Container_RT btnScript = Txt.GetComponent("Ranking_Container_RT") as Ranking_Container_RT;
                if (flag)
                {
                    btnScript.set_Prop_param("" + HxArray.getChildByIndex((Array)n_v, i - 1), R_string);
                }
                else
                {
                    btnScript.set_Prop_param("-1", "");
                }
            }
        }
        // clicked stays 0 when n_v is null, so the notification, which carries element 5, is
        // posted only for a row whose rank value is 1.
        if (clicked == 1)
        {
            NotificationCenter.DefaultCenter().PostNotification(this, "rank_page_on_tip_clicked_selected_show", "" + HxArray.getChildByIndex((Array)n_v, 5));
        }
    }

    /// <summary>
    /// Ranks 1, 2 and 3 each select their own tile position on the badge mesh and show the badge.
    /// Any other rank, including 0, hides it.
    /// </summary>
    public static void rank_page_set_rank_bmp(Transform _bmp, int rank_num)
    {
        if (rank_num == 1)
        {
            The_2D_Tile_Sprite_MeshUV.set_mesh_uv_by_xy(_bmp.gameObject, 784, 2);
            _bmp.renderer.enabled = true;
        }
        else if (rank_num == 2)
        {
            The_2D_Tile_Sprite_MeshUV.set_mesh_uv_by_xy(_bmp.gameObject, 821, 2);
            _bmp.renderer.enabled = true;
        }
        else if (rank_num == 3)
        {
            The_2D_Tile_Sprite_MeshUV.set_mesh_uv_by_xy(_bmp.gameObject, 859, 2);
            _bmp.renderer.enabled = true;
        }
        else
        {
            _bmp.renderer.enabled = false;
        }
    }

    public void Deleate_AllTxt()
    {
        Transform newTxt = null;
        for (int i = 0; i < AllTxt.Count; i++)
        {
            newTxt = AllTxt[i] as Transform;
            DestroyImmediate(newTxt.gameObject);
        }
        AllTxt.Clear();
    }
}
