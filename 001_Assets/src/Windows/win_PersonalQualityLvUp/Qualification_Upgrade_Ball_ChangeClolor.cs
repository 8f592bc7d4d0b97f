/*
 * Colors the quality display. On a GetAllInfo or QualityLvUp child event it reads
 * UserInfo.Quality. It then redraws a row of big balls, a set of effect objects and five groups of
 * small balls by changing sprite coordinates and positions. Each redraw first resets every object
 * to its base sprite or position and then applies the steps the quality has reached, so a lower
 * value also shows correctly. The shared ball field only holds the component being edited at that
 * moment.
 */
using UnityEngine;
using haxe.lang;
using Boo.Lang.Runtime;

public class Qualification_Upgrade_Ball_ChangeClolor : MonoBehaviour
{
    private The_2D_Tile_Sprite_MeshUV ball;
    public GameObject[] BigBall;
    public GameObject[] LiziEffect;
    public GameObject[] GreenSmallBall;
    public GameObject[] BlueSmallBall;
    public GameObject[] PurpleSmallBall;
    public GameObject[] OrangeSmallBall;
    public GameObject[] RedSmallBall;

    /// <summary>
    /// Called through the parent's BroadcastMessage; any other things name is ignored.
    /// </summary>
    public virtual  void child_event_out(DynamicObject e)
    {
        var thingsname = Reflect.field(e, "EventThingsName") as string;
        if (thingsname == "GetAllInfo" || thingsname == "QualityLvUp")
        {
            var data = Reflect.field(e, "EventParam") as DynamicObject;
            var userInfo = Reflect.field(data, "UserInfo") as DynamicObject;
            int quality = RuntimeServices.UnboxInt32(Reflect.field(userInfo, "Quality"));
            changeColor(quality);
        }
    }

    /// <summary>
    /// init must run first, because the change methods only set objects at or past a threshold and
    /// never undo earlier settings.
    /// </summary>
    public virtual  void changeColor(int _quality)
    {
        init();
        changeBigBallColor(_quality);
        changeLiziEffect(_quality);
        changeSmallBallColor(_quality);
    }

    /// <summary>
    /// Resets every entry of all arrays regardless of quality; an empty array simply skips its
    /// loop.
    /// </summary>
    public virtual  void init()
    {
        int i = 0;

        //大球回到初始化状态
        for (i = 0; i < UnityScript.Lang.Extensions.get_length(BigBall); i++){
            ball = (The_2D_Tile_Sprite_MeshUV)BigBall[i].GetComponent("The_2D_Tile_Sprite_MeshUV");
            ball.SpriteX = 714;
            ball.set_mesh_uv();
        }

        //光子发生器回归初始化
        for (i = 0; i < UnityScript.Lang.Extensions.get_length(LiziEffect); i++)
        {
            Vector3 pos = LiziEffect[i].transform.localPosition;
            // x 100 is the reset position; changeLiziEffect moves the reached objects to
            // -0.9271512.
            pos.x = 100;
            LiziEffect[i].transform.localPosition = pos;
        }

        //初始化绿色球
        for (i = 0; i < UnityScript.Lang.Extensions.get_length(GreenSmallBall); i++)
        {
            ball = (The_2D_Tile_Sprite_MeshUV)GreenSmallBall[i].GetComponent("The_2D_Tile_Sprite_MeshUV");
            ball.SpriteX = 986;
            ball.SpriteY = 783;
            ball.set_mesh_uv();
        }

        //初始化蓝色球
        for (i = 0; i < UnityScript.Lang.Extensions.get_length(BlueSmallBall); i++)
        {
            ball = (The_2D_Tile_Sprite_MeshUV)BlueSmallBall[i].GetComponent("The_2D_Tile_Sprite_MeshUV");
            ball.SpriteX = 986;
            ball.SpriteY = 783;
            ball.set_mesh_uv();
        }

        //初始化紫色球
        for (i = 0; i < UnityScript.Lang.Extensions.get_length(PurpleSmallBall); i++)
        {
            ball = (The_2D_Tile_Sprite_MeshUV)PurpleSmallBall[i].GetComponent("The_2D_Tile_Sprite_MeshUV");
            ball.SpriteX = 986;
            ball.SpriteY = 783;
            ball.set_mesh_uv();
        }

        //初始化橙色球
        for (i = 0; i < UnityScript.Lang.Extensions.get_length(OrangeSmallBall); i++)
        {
            ball = (The_2D_Tile_Sprite_MeshUV)OrangeSmallBall[i].GetComponent("The_2D_Tile_Sprite_MeshUV");
            ball.SpriteX = 986;
            ball.SpriteY = 783;
            ball.set_mesh_uv();
        }

        //初始化红色球
        for (i = 0; i < UnityScript.Lang.Extensions.get_length(RedSmallBall); i++)
        {
            ball = (The_2D_Tile_Sprite_MeshUV)RedSmallBall[i].GetComponent("The_2D_Tile_Sprite_MeshUV");
            ball.SpriteX = 986;
            ball.SpriteY = 783;
            ball.set_mesh_uv();
        }
    }

    /// <summary>
    /// The thresholds are cumulative, independent if blocks: quality 70 sets BigBall 0 to 3, and
    /// 130 also sets BigBall 4. Only SpriteX changes. BigBall needs at least five entries for
    /// quality 130, or the index throws.
    /// </summary>
    public virtual  void changeBigBallColor(int _quality)
    {
        //大球变色处理		
        
        if (_quality >= 20)
        {
            ball = (The_2D_Tile_Sprite_MeshUV)BigBall[0].GetComponent("The_2D_Tile_Sprite_MeshUV");
            ball.SpriteX = 871;
            ball.set_mesh_uv();
        }
        if (_quality >= 30)
        {
            ball = (The_2D_Tile_Sprite_MeshUV)BigBall[1].GetComponent("The_2D_Tile_Sprite_MeshUV");
            ball.SpriteX = 831;
            ball.set_mesh_uv();
        }
        if (_quality >= 50)
        {
            ball = (The_2D_Tile_Sprite_MeshUV)BigBall[2].GetComponent("The_2D_Tile_Sprite_MeshUV");
            ball.SpriteX = 792;
            ball.set_mesh_uv();
        }
        if (_quality >= 70)
        {
            ball = (The_2D_Tile_Sprite_MeshUV)BigBall[3].GetComponent("The_2D_Tile_Sprite_MeshUV");
            ball.SpriteX = 753;
            ball.set_mesh_uv();
        }
        if (_quality >= 130)
        {
            ball = (The_2D_Tile_Sprite_MeshUV)BigBall[4].GetComponent("The_2D_Tile_Sprite_MeshUV");
            ball.SpriteX = 908;
            ball.set_mesh_uv();
        }
    }

    /// <summary>
    /// Moves LiziEffect 0 to 3 to the same x once quality reaches 30, 50, 70 and 130 in turn;
    /// unlike the big balls there is no step at 20. The array needs four entries for quality 130.
    /// </summary>
    public virtual  void changeLiziEffect(int _quality)
    {
        if (_quality >= 30)
        {
            float x = -0.9271512f;
            Vector3 pos = LiziEffect[0].transform.localPosition;
            pos.x = x;
            LiziEffect[0].transform.localPosition = pos;
        }
        if (_quality >= 50)
        {
            float x = -0.9271512f;
            Vector3 pos = LiziEffect[1].transform.localPosition;
            pos.x = x;
            LiziEffect[1].transform.localPosition = pos;
        }
        if (_quality >= 70)
        {
            float x = -0.9271512f;
            Vector3 pos = LiziEffect[2].transform.localPosition;
            pos.x = x;
            LiziEffect[2].transform.localPosition = pos;
        }
        if (_quality >= 130)
        {
            float x = -0.9271512f;
            Vector3 pos = LiziEffect[3].transform.localPosition;
            pos.x = x;
            LiziEffect[3].transform.localPosition = pos;
        }
    }

    /// <summary>
    /// Each color group starts at its big-ball threshold and lights one more ball every few quality
    /// points, capped at the group's length; balls are lit from index 0 upward.
    /// </summary>
    public virtual  void changeSmallBallColor(int _quality)
    {
        int i;
        int n;
        if (_quality >= 20)
        {
            // Green uses Ceil with a step of about 1.67, the other groups use Floor with a step of
            // 10/3. Example: quality 36 gives green ceil(16 / 1.667) = ceil(9.6) = 10 and blue
            // floor(6 / 3.333) = floor(1.8) = 1.
            n = (int)Mathf.Ceil((_quality - 20) / 1.66666666f);
            // The cap keeps the loop inside the array at high quality, e.g. quality 101 gives
            // green ceil(81 / 1.667) = 49 before capping.
            if (n > GreenSmallBall.Length)
            {
                n = GreenSmallBall.Length;
            }
            for (i = 0; i < n; i++)
            {
                ball = (The_2D_Tile_Sprite_MeshUV)GreenSmallBall[i].GetComponent("The_2D_Tile_Sprite_MeshUV");
                ball.SpriteY = 833;
                ball.SpriteX = 949;
                ball.set_mesh_uv();
            }
        }

        if (_quality >= 30)
        {
            // 10 / 3f is float division; integer 10 / 3 would give a step of 3.
            n = (int)Mathf.Floor((_quality - 30) / (10 / 3f));
            if (n > BlueSmallBall.Length)
            {
                n = BlueSmallBall.Length;
            }
            for (i = 0; i < n; i++)
            {
                ball = (The_2D_Tile_Sprite_MeshUV)BlueSmallBall[i].GetComponent("The_2D_Tile_Sprite_MeshUV");
                ball.SpriteX = 949;
                ball.SpriteY = 808;
                ball.set_mesh_uv();
            }
        }

        if (_quality >= 50)
        {
            n = (int)Mathf.Floor((_quality - 50) / (10 / 3f));
            if (n > PurpleSmallBall.Length)
            {
                n = PurpleSmallBall.Length;
            }
            for (i = 0; i < n; i++)
            {
                ball = (The_2D_Tile_Sprite_MeshUV)PurpleSmallBall[i].GetComponent("The_2D_Tile_Sprite_MeshUV");
                ball.SpriteX = 949;
                ball.SpriteY = 783;
                ball.set_mesh_uv();
            }
        }

        if (_quality >= 70)
        {
            n = (int)Mathf.Floor((_quality - 70) / (10 / 3f));
            if (n > OrangeSmallBall.Length)
            {
                n = OrangeSmallBall.Length;
            }
            for (i = 0; i < n; i++)
            {
                ball = (The_2D_Tile_Sprite_MeshUV)OrangeSmallBall[i].GetComponent("The_2D_Tile_Sprite_MeshUV");    
                ball.SpriteX = 949;
                ball.SpriteY = 758;
                ball.set_mesh_uv();
            }
        }

        if (_quality >= 130)
        {
            n = (int)Mathf.Floor((_quality - 130) / (10 / 3f));
            if (n > RedSmallBall.Length)
            {
                n = RedSmallBall.Length;
            }
            for (i = 0; i < n; i++)
            {
                ball = (The_2D_Tile_Sprite_MeshUV)RedSmallBall[i].GetComponent("The_2D_Tile_Sprite_MeshUV");
                // Red's lit sprite keeps the base X of 986, and only its Y of 758 differs from the
                // reset value.
                ball.SpriteX = 986;
                ball.SpriteY = 758;
                ball.set_mesh_uv();
            }
        }
    }
}
