// Stand-in for UnityScript's runtime (Boo.Lang and UnityScript.Lang), which the decompiled scripts
// call and no package registry serves: the two members they use.
using System.Globalization;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        // UnityScript's "+" of a string and any value: the two joined as text.
        public static string op_Addition(string lhs, object rhs)
        {
            return lhs + System.Convert.ToString(rhs, CultureInfo.InvariantCulture);
        }
    }
}

namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        // The number that the text begins with, 0 when it begins with none.
        public static float parseFloat(string value)
        {
            float result;
            return float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : 0;
        }
    }
}
