// Stand-in for the parts of the Unity engine that the plugin calls: Random, Mathf, Color and Vector2.
namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random rng = new System.Random();

        // min..max-1, as Unity's integer Range; min when max <= min.
        public static int Range(int min, int max)
        {
            return max <= min ? min : rng.Next(min, max);
        }

        public static float value => (float)rng.NextDouble();
    }

    public static class Mathf
    {
        public static int Min(int a, int b)
        {
            return a < b ? a : b;
        }
    }

    /// <summary>
    /// This Color has no alpha channel; Unity's Color also has a, which its three-argument
    /// constructor sets to 1.
    /// </summary>
    public struct Color
    {
        public float r, g, b;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
        }

        // Hue, saturation and value, each 0..1.
        public static void RGBToHSV(Color rgbColor, out float H, out float S, out float V)
        {
            float max = System.Math.Max(rgbColor.r, System.Math.Max(rgbColor.g, rgbColor.b));
            float min = System.Math.Min(rgbColor.r, System.Math.Min(rgbColor.g, rgbColor.b));
            float delta = max - min;

            V = max;
            S = max > 0f ? delta / max : 0f;

            if (delta <= 0f) { H = 0f; return; }

            if (max == rgbColor.r) { H = (rgbColor.g - rgbColor.b) / delta; }
            else if (max == rgbColor.g) { H = 2f + (rgbColor.b - rgbColor.r) / delta; }
            else { H = 4f + (rgbColor.r - rgbColor.g) / delta; }

            H /= 6f;
            if (H < 0f) { H += 1f; }
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
