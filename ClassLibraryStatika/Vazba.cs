using System.Collections.Generic;

namespace ClassLibraryStatika
{
    //Vazba (podpora) v bode, umistena v rovine s kodem rovina
    public class Vazba
    {
        public enum Typ { Podpora, Kloub, PosuvnaKonst, PosuvnaRotacni, Vetknuti }

        public Typ typ;
        public Vec3D bod;
        public int rovina;

        public Vazba(Typ typ, Vec3D bod, int rovina)
        {
            this.typ = typ;
            this.bod = bod;
            this.rovina = rovina;
        }

        /// <summary>
        /// Reakcni slozky vazby; kazda je dvojice { jednotkova sila, jednotkovy moment }, jedna z nich
        /// nulova. Sily a momenty pusobi podel os u, v, n roviny vazby nebo os x, y, z.
        /// </summary>
        public List<Vec3D[]> Slozky(bool je2D)
        {
            Baze r = new Baze(rovina);
            Vec3D x = new Vec3D(1, 0, 0), y = new Vec3D(0, 1, 0), z = new Vec3D(0, 0, 1);
            List<Vec3D[]> s = new List<Vec3D[]>();
            if (je2D)
            {
                if (typ == Typ.Kloub || typ == Typ.Vetknuti) s.Add(F(r.e1));
                s.Add(F(r.e2));
                if (typ == Typ.PosuvnaKonst || typ == Typ.Vetknuti) s.Add(M(r.e3));
                return s;
            }
            switch (typ)
            {
                case Typ.Podpora:
                    s.Add(F(r.e2));
                    break;
                case Typ.Kloub:
                    s.AddRange(new[] { F(x), F(y), F(z) });
                    break;
                case Typ.PosuvnaKonst:
                    s.AddRange(new[] { F(r.e2), F(r.e3), M(x), M(y), M(z) });
                    break;
                case Typ.PosuvnaRotacni:
                    s.AddRange(new[] { F(r.e2), F(r.e3) });
                    break;
                case Typ.Vetknuti:
                    s.AddRange(new[] { F(x), F(y), F(z), M(x), M(y), M(z) });
                    break;
            }
            return s;
        }

        private static Vec3D[] F(Vec3D smer)
        {
            return new[] { smer, new Vec3D(0, 0, 0) };
        }

        private static Vec3D[] M(Vec3D osa)
        {
            return new[] { new Vec3D(0, 0, 0), osa };
        }
    }
}
