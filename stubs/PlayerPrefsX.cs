// Small working replacement for PlayerPrefsX, an outside script that keeps arrays, vectors and
// rotations in the PlayerPrefs: each value is a line of numbers, joined by '|', under its key.
using System.Globalization;
using UnityEngine;

/// <summary>
/// Reading goes through Numbers, which parses the stored string with the invariant culture. A
/// missing key gives an empty int array, a zero Vector3 and the identity Quaternion, and
/// GetIntArray truncates each parsed float toward zero.
/// </summary>
public static class PlayerPrefsX
{
    public static void SetIntArray(string key, int[] values)
    {
        string[] parts = new string[values.Length];
        for (int i = 0; i < values.Length; i++)
        {
            parts[i] = values[i].ToString(CultureInfo.InvariantCulture);
        }
        PlayerPrefs.SetString(key, string.Join("|", parts));
    }

    public static int[] GetIntArray(string key)
    {
        float[] numbers = Numbers(key, 0);
        int[] values = new int[numbers.Length];
        for (int i = 0; i < numbers.Length; i++)
        {
            values[i] = (int)numbers[i];
        }
        return values;
    }

    public static void SetVector3(string key, Vector3 value)
    {
        SetFloats(key, value.x, value.y, value.z);
    }

    public static Vector3 GetVector3(string key)
    {
        float[] n = Numbers(key, 3);
        return new Vector3(n[0], n[1], n[2]);
    }

    public static void SetQuaternion(string key, Quaternion value)
    {
        SetFloats(key, value.x, value.y, value.z, value.w);
    }

    public static Quaternion GetQuaternion(string key)
    {
        if (!PlayerPrefs.HasKey(key))
        {
            return Quaternion.identity;
        }
        float[] n = Numbers(key, 4);
        return new Quaternion(n[0], n[1], n[2], n[3]);
    }

    static void SetFloats(string key, params float[] values)
    {
        string[] parts = new string[values.Length];
        for (int i = 0; i < values.Length; i++)
        {
            parts[i] = values[i].ToString("R", CultureInfo.InvariantCulture);
        }
        PlayerPrefs.SetString(key, string.Join("|", parts));
    }

    // The numbers kept under the key; zeros, as many as expected, when there are none.
    static float[] Numbers(string key, int expected)
    {
        string text = PlayerPrefs.GetString(key);
        string[] parts = text.Length == 0 ? new string[0] : text.Split('|');
        if (parts.Length < expected)
        {
            return new float[expected];
        }
        float[] numbers = new float[parts.Length];
        for (int i = 0; i < parts.Length; i++)
        {
            numbers[i] = float.Parse(parts[i], CultureInfo.InvariantCulture);
        }
        return numbers;
    }
}
