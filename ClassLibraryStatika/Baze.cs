using System;

namespace ClassLibraryStatika
{
    //Ortonormalni baze e1, e2, e3; bod P je videt v (P.e1, P.e2)
    public class Baze
    {
        public Vec3D e1, e2, e3;

        /// <summary>
        /// Osy x, y, z natocene o uhly.x, pak uhly.y a pak uhly.z stupnu kolem os x, y a z.
        /// </summary>
        public Baze(Vec3D uhly)
        {
            e1 = Otoc(new Vec3D(1, 0, 0), uhly);
            e2 = Otoc(new Vec3D(0, 1, 0), uhly);
            e3 = Otoc(new Vec3D(0, 0, 1), uhly);
        }

        /// <summary>
        /// Osy roviny kresleni: e1 = u, e2 = v, e3 = n. Kody: 3 = XY, 2 = XZ, 1 = YZ.
        /// </summary>
        public Baze(int rovina)
        {
            Vec3D x = new Vec3D(1, 0, 0), y = new Vec3D(0, 1, 0), z = new Vec3D(0, 0, 1);
            switch (rovina)
            {
                case 2:
                    e1 = x; e2 = z; e3 = y;
                    break;
                case 1:
                    e1 = y; e2 = z; e3 = x;
                    break;
                default:
                    e1 = x; e2 = y; e3 = z;
                    break;
            }
        }

        public Vec2D Promitni(Vec3D p)
        {
            return new Vec2D(p.Skalar(e1), p.Skalar(e2));
        }

        private static Vec3D Otoc(Vec3D v, Vec3D uhly)
        {
            double a = uhly.x * Math.PI / 180, b = uhly.y * Math.PI / 180, c = uhly.z * Math.PI / 180;
            //kolem x
            v = new Vec3D(v.x, (float)(v.y * Math.Cos(a) - v.z * Math.Sin(a)), (float)(v.y * Math.Sin(a) + v.z * Math.Cos(a)));
            //kolem y
            v = new Vec3D((float)(v.x * Math.Cos(b) + v.z * Math.Sin(b)), v.y, (float)(-v.x * Math.Sin(b) + v.z * Math.Cos(b)));
            //kolem z
            return new Vec3D((float)(v.x * Math.Cos(c) - v.y * Math.Sin(c)), (float)(v.x * Math.Sin(c) + v.y * Math.Cos(c)), v.z);
        }
    }
}
