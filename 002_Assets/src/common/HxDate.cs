using System;
using haxe.lang;

// Dates of the game server's timestamps (seconds), shown in the server's zone, UTC+8; the game's clock (milliseconds).
public class HxDate : haxe.lang.HxObject
{
    public HxDate(haxe.lang.EmptyObject empty) {}

    // A server timestamp as its date in UTC+8: yyyy-MM-dd (the mail list's time column).
    public static string time_to_string_e8(double t)
    {
        global::System.DateTime d = global::System.DateTime.UnixEpoch.AddSeconds(( t + 28800 ));
        return d.ToString("yyyy-MM-dd", global::System.Globalization.CultureInfo.InvariantCulture);
    }

    // A server timestamp as its time in UTC+8 in the given format (the ghostdom's last downers).
    public static string time_to_string_format_e8(double t, string format)
    {
        global::System.DateTime d = global::System.DateTime.UnixEpoch.AddSeconds(( t + 28800 ));
        return d.ToString(format, global::System.Globalization.CultureInfo.InvariantCulture);
    }

    // Now, in milliseconds since 1970 (UTC): the time the game started plus the engine's running time.
    public static double timestamp_utc => ( HxDate.started + ( UnityEngine.Time.time * 1000 ) );

    static readonly double started = ( ( global::System.DateTime.UtcNow - global::System.DateTime.UnixEpoch ).TotalMilliseconds - ( UnityEngine.Time.time * 1000 ) );

    // A time in milliseconds as UTC in the given format (a countdown under a day: HH:mm:ss).
    public static string time_to_string_format(double t, string format)
    {
        global::System.DateTime d = global::System.DateTime.UnixEpoch.AddMilliseconds(t);
        return d.ToString(format, global::System.Globalization.CultureInfo.InvariantCulture);
    }
}
