using System;
using haxe.lang;

// Dates of the game server's timestamps (seconds), shown in the server's zone, UTC+8.
public class HxDate : haxe.lang.HxObject
{
    public HxDate(haxe.lang.EmptyObject empty) {}

    // A server timestamp as its date in UTC+8: yyyy-MM-dd (the mail list's time column).
    public static string time_to_string_e8(double t)
    {
        global::System.DateTime d = global::System.DateTime.UnixEpoch.AddSeconds(( t + 28800 ));
        return d.ToString("yyyy-MM-dd", global::System.Globalization.CultureInfo.InvariantCulture);
    }
}
