// Stand-in for Haxe's Math class (global namespace, as Haxe emits it), of which the game uses Math.rand.
// Being global, it is what a bare "Math" means in every file of the game and of the stand-ins, even under
// "using System;" (a global-namespace type wins over a using directive). So that those files keep meaning
// System.Math, the System.Math members that they call are passed through below.
public static class Math
{
    public static readonly System.Random rand = new System.Random();

    // System.Math, passed through.
    public static double Max(double a, double b) => System.Math.Max(a, b);
    public static double Round(double value, int digits) => System.Math.Round(value, digits);
    public static double Ceiling(double value) => System.Math.Ceiling(value);
    public static double Truncate(double value) => System.Math.Truncate(value);
}
