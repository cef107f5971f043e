/*
 * Holds a float point or direction with its vector algebra. Every operator and product returns a
 * new Vec3D and leaves its operands unchanged, so a shared point changes only when its fields are
 * written.
 */
using System;

namespace ClassLibraryStatika
{
    //Vektor v prostoru, bod nebo smer v mm
    public class Vec3D
    {
        public float x, y, z;

        public Vec3D(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Vec3D(Vec3D a) : this(a.x, a.y, a.z)
        {
        }

        public static Vec3D operator +(Vec3D a, Vec3D b)
        {
            return new Vec3D(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vec3D operator -(Vec3D a, Vec3D b)
        {
            return new Vec3D(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vec3D operator *(float k, Vec3D a)
        {
            return new Vec3D(k * a.x, k * a.y, k * a.z);
        }

        //Skalarni soucin
        public float Skalar(Vec3D b)
        {
            return x * b.x + y * b.y + z * b.z;
        }

        //Vektorovy soucin
        public Vec3D Vektor(Vec3D b)
        {
            // Right-handed cross product: (1,0,0) × (0,1,0) gives (0·0−0·1, 0·0−1·0, 1·1−0·0) =
            // (0,0,1).
            return new Vec3D(y * b.z - z * b.y, z * b.x - x * b.z, x * b.y - y * b.x);
        }

        public float Norm()
        {
            return (float)Math.Sqrt(Skalar(this));
        }

        /// <summary>
        /// Jednotkovy vektor stejneho smeru; nulovy vektor zustane nulovy.
        /// </summary>
        public Vec3D Jednotkovy()
        {
            float d = Norm();
            // The d > 0 test avoids dividing by zero: (3,0,4) has d = 5 and gives (0.6,0,0.8),
            // while a zero vector comes back as a new zero copy.
            return d > 0 ? (1 / d) * this : new Vec3D(this);
        }
    }
}
