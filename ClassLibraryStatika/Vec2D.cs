using System;

namespace ClassLibraryStatika
{
    //Vektor v rovine, souradnice obrazovky nebo roviny kresleni
    public class Vec2D
    {
        public float x, y;

        public Vec2D(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public Vec2D(Vec2D a) : this(a.x, a.y)
        {
        }

        /// <summary>
        /// Vektor z bodu a do bodu b, tedy b - a.
        /// </summary>
        public Vec2D(Vec2D a, Vec2D b) : this(b.x - a.x, b.y - a.y)
        {
        }

        public static Vec2D operator *(float k, Vec2D a)
        {
            return new Vec2D(k * a.x, k * a.y);
        }

        public float Norm()
        {
            return (float)Math.Sqrt(x * x + y * y);
        }
    }
}
