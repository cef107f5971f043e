/*
 * Holds a drawing as four lists in which bars, supports and forces refer to the very Vec3D objects
 * stored in Body, so moving a point moves everything attached to it. The copy constructor rebuilds
 * that sharing on new objects by matching positions in Body. Kresli projects every item through a
 * Baze onto the screen: bars with dimension labels, then points, support symbols and force arrows,
 * with the selected object drawn in red. Sipka draws the arrowheads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ClassLibraryStatika
{
    //Vykres: body, pruty (usecky), vazby a sily; pruty, vazby i sily sdileji objekty bodu
    public class Curve
    {
        /// <summary>
        /// Usecky, Vazby and Sily hold references to entries of this list rather than their own
        /// coordinates.
        /// </summary>
        public List<Vec3D> Body = new List<Vec3D>();
        public List<Usecka> Usecky = new List<Usecka>();
        public List<Vazba> Vazby = new List<Vazba>();
        public List<Sila> Sily = new List<Sila>();

        public Curve()
        {
        }

        /// <summary>
        /// Hluboka kopie: nove body, a pruty, vazby a sily navazane na ne.
        /// </summary>
        public Curve(Curve c)
        {
            // Points are copied first and in the same order, so Kopie can find each copy by the
            // index of its source point.
            foreach (Vec3D p in c.Body) Body.Add(new Vec3D(p));
            foreach (Usecka u in c.Usecky)
            {
                // The profile is copied too, so editing one drawing's bar leaves the other
                // drawing's bar unchanged.
                Usecka n = new Usecka(Kopie(c, u.A), Kopie(c, u.B), new Profile(u.profil));
                n.Kota = u.Kota;
                n.KotaOsa = u.KotaOsa;
                Usecky.Add(n);
            }
            foreach (Vazba v in c.Vazby) Vazby.Add(new Vazba(v.typ, Kopie(c, v.bod), v.rovina));
            foreach (Sila s in c.Sily)
            {
                Sily.Add(new Sila { typ = s.typ, Hodnota = s.Hodnota, Kolma = s.Kolma, bod = Kopie(c, s.bod), smer = new Vec3D(s.smer) });
            }
        }

        /// <summary>
        /// Returns the point at the same index in this copy as p has in the source; p must be in
        /// c.Body, because IndexOf then returns -1 and the indexer throws.
        /// </summary>
        private Vec3D Kopie(Curve c, Vec3D p)
        {
            return Body[c.Body.IndexOf(p)];
        }

        //Prvni prut, ktery konci v bode p, nebo null
        public Usecka PrvniUsecka(Vec3D p)
        {
            // Searches in list order, so when several bars meet at p the earliest added one wins.
            return Usecky.Find(u => u.A == p || u.B == p);
        }

        //KRESLENI
        /// <summary>
        /// Nakresli pruty s kotami, body, vazby a sily videne v bazi baze: bod P je na obrazovce
        /// v (pocatek.x + k * P.e1, pocatek.y - k * P.e2). Vybrany prvek je cerveny.
        /// </summary>
        public void Kresli(Graphics g, Baze baze, Vec2D pocatek, float k, object vybrany)
        {
            // Screen y grows downwards, hence the minus before the e2 coordinate.
            Func<Vec3D, PointF> obraz = p => new PointF(pocatek.x + k * p.Skalar(baze.e1), pocatek.y - k * p.Skalar(baze.e2));
            Font pismo = SystemFonts.DefaultFont;
            foreach (Usecka u in Usecky)
            {
                PointF a = obraz(u.A), b = obraz(u.B);
                // vybrany is an object, so this compares references; only the selected instance
                // turns red.
                g.DrawLine(new Pen(u == vybrany ? Color.Red : Color.Black, 2), a, b);
                if (u.Kota != 0)
                {
                    // Kota 2 labels the full length, while any other nonzero Kota labels the
                    // absolute extent along KotaOsa, named after its first nonzero component; e.g.
                    // A = (0,0,0), B = (30,40,0) gives "D=50", or "y=40" with KotaOsa = (0,1,0).
                    string kota = u.Kota == 2 ? "D=" + (u.B - u.A).Norm().ToString("0.#")
                        : (u.KotaOsa.x != 0 ? "x=" : (u.KotaOsa.y != 0 ? "y=" : "z=")) + Math.Abs((u.B - u.A).Skalar(u.KotaOsa)).ToString("0.#");
                    g.DrawString(kota, pismo, Brushes.Blue, (a.X + b.X) / 2 + 4, (a.Y + b.Y) / 2 + 4);
                }
            }
            foreach (Vec3D p in Body)
            {
                PointF q = obraz(p);
                g.FillRectangle(p == vybrany ? Brushes.Red : Brushes.Black, q.X - 2, q.Y - 2, 5, 5);
            }
            foreach (Vazba v in Vazby)
            {
                PointF q = obraz(v.bod);
                Pen pero = new Pen(v == vybrany ? Color.Red : Color.DarkGreen, 2);
                // The triangle's apex sits on the point, 16 px wide and 12 px tall beneath it.
                PointF[] trojuhelnik = { q, new PointF(q.X - 8, q.Y + 12), new PointF(q.X + 8, q.Y + 12) };
                switch (v.typ)
                {
                    case Vazba.Typ.Podpora:
                        g.DrawPolygon(pero, trojuhelnik);
                        g.DrawLine(pero, q.X - 10, q.Y + 16, q.X + 10, q.Y + 16);
                        break;
                    case Vazba.Typ.Kloub:
                        g.DrawPolygon(pero, trojuhelnik);
                        g.DrawEllipse(pero, q.X - 3, q.Y - 3, 6, 6);
                        break;
                    case Vazba.Typ.PosuvnaKonst:
                        g.DrawRectangle(pero, q.X - 6, q.Y, 12, 12);
                        g.DrawLine(pero, q.X - 10, q.Y + 16, q.X + 10, q.Y + 16);
                        break;
                    case Vazba.Typ.PosuvnaRotacni:
                        g.DrawEllipse(pero, q.X - 6, q.Y, 12, 12);
                        g.DrawLine(pero, q.X - 10, q.Y + 16, q.X + 10, q.Y + 16);
                        break;
                    case Vazba.Typ.Vetknuti:
                        g.FillRectangle(pero.Brush, q.X - 10, q.Y, 20, 5);
                        break;
                }
            }
            foreach (Sila s in Sily)
            {
                PointF q = obraz(s.bod);
                Pen pero = new Pen(s == vybrany ? Color.Red : Color.Blue, 2);
                //smer na obrazovce, 30 px
                Vec2D d = baze.Promitni(s.smer);
                // Scales the projected direction to a 30 px arrow; a direction along the view
                // normal projects to zero and gets no length, so konec equals q.
                float delka = d.Norm() > 0 ? 30 / d.Norm() : 0;
                PointF konec = new PointF(q.X + delka * d.x, q.Y - delka * d.y);
                string jednotka = s.typ == Sila.Typ.F ? " N" : " Nm";
                switch (s.typ)
                {
                    case Sila.Typ.F:
                        // Reflects konec through q so the arrow runs 30 px towards the point and
                        // its head touches it, showing the force pushing along smer.
                        Sipka(g, pero, new PointF(2 * q.X - konec.X, 2 * q.Y - konec.Y), q);
                        break;
                    case Sila.Typ.Mo:
                        // A 270 degree arc with a tiny arrow at its top marks a moment about the
                        // drawing normal, whatever the sign of smer.
                        g.DrawArc(pero, q.X - 12, q.Y - 12, 24, 24, 0, 270);
                        Sipka(g, pero, new PointF(q.X - 1, q.Y - 12), new PointF(q.X, q.Y - 12));
                        break;
                    case Sila.Typ.Mk:
                        Sipka(g, pero, q, konec);
                        // Two heads, at the tip and two thirds of the way along, distinguish a
                        // torque vector from a force.
                        Sipka(g, pero, q, new PointF((q.X + 2 * konec.X) / 3, (q.Y + 2 * konec.Y) / 3));
                        break;
                }
                g.DrawString(s.Hodnota + jednotka, pismo, pero.Brush, q.X + 6, q.Y - 28);
            }
        }

        //Usecka z bodu z do bodu k se sipkou v k
        private static void Sipka(Graphics g, Pen pero, PointF z, PointF k)
        {
            g.DrawLine(pero, z, k);
            // Normalises the segment to 8 px; a zero-length segment gets no head, avoiding a
            // division by zero.
            float dx = k.X - z.X, dy = k.Y - z.Y, d = (float)Math.Sqrt(dx * dx + dy * dy);
            if (d == 0) return;
            dx *= 8 / d;
            dy *= 8 / d;
            // Each barb goes 8 px back from k and 4 px sideways; for z = (0,0), k = (10,0) the
            // barbs end at (2,4) and (2,-4).
            g.DrawLine(pero, k, new PointF(k.X - dx - dy / 2, k.Y - dy + dx / 2));
            g.DrawLine(pero, k, new PointF(k.X - dx + dy / 2, k.Y - dy - dx / 2));
        }
    }
}
