// Stand-in for UnityScript's runtime (UnityScript.Lang), which GUIManager calls and no package
// registry serves: the one member it uses.
using System.Globalization;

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
