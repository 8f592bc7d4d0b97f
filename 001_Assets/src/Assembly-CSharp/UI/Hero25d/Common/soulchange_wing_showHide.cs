/*
 * Posts a ShowWingBox click event on release and keeps the wing box visibility in a one-line text
 * file under Application.persistentDataPath. read_file returns true when the first line is show
 * and false for anything else, and it creates the file with show when the file is missing.
 * write_file stores show or hide, as SoulChange_Show_Hide does when the window closes.
 */
using UnityEngine;
using System.IO;
using haxe.lang;

[System.Serializable]
public class soulchange_wing_showHide : MonoBehaviour {

    public Transform wingShow;
    public virtual void on_release() {
        var data         = new DynamicObject();
        Reflect.setField(data, "EventType", "click");
        Reflect.setField(data, "EventNode", "SoulChange");
        Reflect.setField(data, "EventFrom", "UISoulChange");
        Reflect.setField(data, "EventThingsName", "ShowWingBox");
        Reflect.setField(data, "EventParam", null);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", data);
    }

    public static bool read_file() {
        string dirPath      = soulchange_wing_showHide.getDirPath();
        bool status         = true;
        if(File.Exists(dirPath)) {
            StreamReader sr = File.OpenText(dirPath);
            string text     = sr.ReadLine();
            // An empty file makes ReadLine return null, which is not show, so it reads as hidden.
            if(text == "show") {
                status      = true;
            } else {              
                status      = false;
            }      
            sr.Close();                      
        } else {
            // A missing file is created with show, so the first run defaults to visible.
            soulchange_wing_showHide.write_file("show");
            status          =  true;
        }
        return status;
    }
    
    public static void write_file (string _text ) {
        string dirPath      = soulchange_wing_showHide.getDirPath();
        // OpenOrCreate keeps any old bytes past the new text; show and hide are the same length,
        // so each write replaces the previous line completely.
        FileStream fs       = new FileStream(dirPath,FileMode.OpenOrCreate,FileAccess.Write);
        StreamWriter sw     = new StreamWriter(fs, System.Text.Encoding.UTF8);
        sw.WriteLine(_text);
        sw.Close(); 
    }

    static string getDirPath () {
        string  dirPath     = null;
        // Reading and writing both build the same path, so they always use one file.
        dirPath             = Application.persistentDataPath + "/showWing.txt";
        return  dirPath;
    }
}
