using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ClassLibraryStatika
{
    //Staticky rozbor: urcitost, vazbove reakce, prubehy vnitrnich sil a napeti
    public class Rozbor
    {
        //Pocet dilu prutu, rezu je o jeden vic
        private const int Dilu = 20;

        private static readonly string[] vypisy2D = { "N [N]", "T [N]", "Mo [Nmm]", "σ od N [MPa]", "τ od T [MPa]", "σ od Mo [MPa]" };
        private static readonly string[] vypisy3D = { "N [N]", "Ty [N]", "Tz [N]", "Mk [Nmm]", "Moy [Nmm]", "Moz [Nmm]",
            "σ od N [MPa]", "τ od Ty [MPa]", "τ od Tz [MPa]", "τ od Mk [MPa]", "σ od Moy [MPa]", "σ od Moz [MPa]" };

        private Vec2D velikost, scale;
        private Graphics g;
        private Curve c;
        private bool je2D;
        private int rovina, pocetVypisu;
        //Pocet rovnic rovnovahy: 3 ve 2D, 6 ve 3D
        private int n;
        //Reakcni slozky vsech vazeb v poradi vazeb: { jednotkova sila, jednotkovy moment, bod }
        private List<Vec3D[]> slozky = new List<Vec3D[]>();
        //Vyresene reakce X, null u singularni soustavy
        private double[] reakce;
        //Body rezu kazdeho prutu
        private List<Vec3D[]> deleni;
        //Hodnoty [vypis, prut, rez]
        private float[,,] prubehy;
        private float[] meritka;

        public Rozbor(Vec2D velikost, Vec2D scale, Graphics g, Curve c, bool je2D, int rovina, int pocetVypisu)
        {
            this.velikost = velikost;
            this.scale = scale;
            this.g = g;
            this.c = c;
            this.je2D = je2D;
            this.rovina = rovina;
            this.pocetVypisu = pocetVypisu;
            n = je2D ? 3 : 6;
            foreach (Vazba v in c.Vazby)
            {
                foreach (Vec3D[] s in v.Slozky(je2D))
                {
                    slozky.Add(new[] { s[0], s[1], v.bod });
                }
            }
        }

        /// <summary>
        /// Aspon jeden prut, pruty tvori jeden souvisly strom, vazby a sily lezi v bodech prutu,
        /// vazby davaji presne n reakcnich slozek a matice rovnovahy je regularni.
        /// </summary>
        public bool StatickyUrcite()
        {
            List<Vec3D> body = new List<Vec3D>();
            foreach (Usecka u in c.Usecky)
            {
                if (!body.Contains(u.A)) body.Add(u.A);
                if (!body.Contains(u.B)) body.Add(u.B);
            }
            if (c.Usecky.Count == 0 || c.Usecky.Count != body.Count - 1 || Dosah(body[0], null).Count != body.Count)
            {
                return false;
            }
            if (c.Vazby.Any(v => !body.Contains(v.bod)) || c.Sily.Any(s => !body.Contains(s.bod)) || slozky.Count != n)
            {
                return false;
            }
            VazboveReakce();
            return reakce != null;
        }

        /// <summary>
        /// Soustava A.X = b po radcich rovnic (2D: Fx, Fy, Mz; 3D: Fx, Fy, Fz, Mx, My, Mz, momenty k pocatku
        /// v Nmm): sloupce 0 az n-1 matice A, sloupec n reakce X, sloupec n+1 zatizeni b.
        /// </summary>
        public float[,] VazboveReakce()
        {
            double[,] a = new double[n, n + 1];
            float[,] soustava = new float[n, n + 2];
            for (int j = 0; j < Math.Min(n, slozky.Count); j++)
            {
                double[] r = Rovnice(slozky[j][0], slozky[j][1], slozky[j][2]);
                for (int i = 0; i < n; i++)
                {
                    a[i, j] = r[i];
                    soustava[i, j] = (float)r[i];
                }
            }
            foreach (Vec3D[] z in Zatizeni())
            {
                double[] r = Rovnice(z[0], z[1], z[2]);
                for (int i = 0; i < n; i++)
                {
                    a[i, n] -= r[i];
                }
            }
            for (int i = 0; i < n; i++)
            {
                soustava[i, n + 1] = (float)a[i, n];
            }
            reakce = Gauss(a);
            for (int i = 0; i < n && reakce != null; i++)
            {
                soustava[i, n] = (float)reakce[i];
            }
            return soustava;
        }

        //Kazdy prut na Dilu stejnych dilu
        public void VytvorDeleni()
        {
            deleni = c.Usecky.Select(u => Enumerable.Range(0, Dilu + 1).Select(j => u.A + ((float)j / Dilu) * (u.B - u.A)).ToArray()).ToList();
        }

        /// <summary>
        /// V kazdem rezu vnitrni sily od zatizeni a reakci na vzdalene strane (ke koncovemu bodu prutu
        /// a vsemu, co za nim visi): 2D N, T, Mo; 3D N, Ty, Tz, Mk, Moy, Moz; a z nich napeti.
        /// </summary>
        public void SpoctiPrubehy()
        {
            List<Vec3D[]> sily = Zatizeni();
            for (int j = 0; j < slozky.Count; j++)
            {
                sily.Add(new[] { (float)reakce[j] * slozky[j][0], (float)reakce[j] * slozky[j][1], slozky[j][2] });
            }
            prubehy = new float[je2D ? 6 : 12, c.Usecky.Count, Dilu + 1];
            for (int i = 0; i < c.Usecky.Count; i++)
            {
                Usecka u = c.Usecky[i];
                List<Vec3D> za = Dosah(u.B, u);
                //lokalni osy prutu t, ey, ez
                Vec3D t = u.Smer(), ez = new Vec3D(0, 0, 1);
                if (!je2D)
                {
                    ez = t.Vektor(Math.Abs(t.y) < 0.99f ? new Vec3D(0, 1, 0) : new Vec3D(1, 0, 0)).Jednotkovy();
                }
                Vec3D ey = ez.Vektor(t);
                for (int j = 0; j <= Dilu; j++)
                {
                    Vec3D r = new Vec3D(0, 0, 0), m = new Vec3D(0, 0, 0);
                    foreach (Vec3D[] f in sily.Where(f => za.Contains(f[2])))
                    {
                        r = r + f[0];
                        m = m + (f[2] - deleni[i][j]).Vektor(f[0]) + f[1];
                    }
                    float tj = (float)j / Dilu, S = u.profil.S(tj), Wo = u.profil.Wo(tj), Wk = u.profil.Wk(tj);
                    float[] h = je2D
                        ? new[] { r.Skalar(t), r.Skalar(ey), m.z, Podil(r.Skalar(t), S), Podil(r.Skalar(ey), S), Podil(m.z, Wo) }
                        : new[] { r.Skalar(t), r.Skalar(ey), r.Skalar(ez), m.Skalar(t), m.Skalar(ey), m.Skalar(ez),
                            Podil(r.Skalar(t), S), Podil(r.Skalar(ey), S), Podil(r.Skalar(ez), S),
                            Podil(m.Skalar(t), Wk), Podil(m.Skalar(ey), Wo), Podil(m.Skalar(ez), Wo) };
                    for (int q = 0; q < h.Length; q++)
                    {
                        prubehy[q, i, j] = h[q];
                    }
                }
            }
        }

        //Meritko kazdeho vypisu: nejvetsi absolutni hodnota 100 px od prutu
        public void NastavMeritka()
        {
            meritka = new float[prubehy.GetLength(0)];
            for (int q = 0; q < meritka.Length; q++)
            {
                float max = 0;
                for (int i = 0; i < c.Usecky.Count; i++)
                {
                    for (int j = 0; j <= Dilu; j++)
                    {
                        max = Math.Max(max, Math.Abs(prubehy[q, i, j]));
                    }
                }
                meritka[q] = max > 0 ? 100 / max : 0;
            }
        }

        /// <summary>
        /// pocetVypisu pasu po 300 px: nazev a jednotka, pruty promitnute do roviny (2D: XY) se stredem
        /// pasu jako pocatkem, hodnoty kolmo k prutum a extremni hodnota.
        /// </summary>
        public void Paint()
        {
            float k = velikost.x / scale.x;
            Baze osy = new Baze(je2D ? 3 : rovina);
            string[] nazvy = je2D ? vypisy2D : vypisy3D;
            Font pismo = SystemFonts.DefaultFont;
            g.Clear(SystemColors.ButtonHighlight);
            for (int q = 0; q < pocetVypisu; q++)
            {
                float y0 = 300 * q + 150, extrem = 0;
                Func<Vec3D, PointF> obraz = p => new PointF(velikost.x / 2 + k * p.Skalar(osy.e1), y0 - k * p.Skalar(osy.e2));
                PointF misto = new PointF(5, y0);
                g.DrawLine(Pens.Silver, 0, 300 * q, velikost.x, 300 * q);
                g.DrawString(nazvy[q], pismo, Brushes.Black, 5, 300 * q + 5);
                for (int i = 0; i < c.Usecky.Count; i++)
                {
                    PointF a = obraz(c.Usecky[i].A), b = obraz(c.Usecky[i].B);
                    float dx = b.X - a.X, dy = b.Y - a.Y, d = (float)Math.Sqrt(dx * dx + dy * dy);
                    PointF[] obrys = new PointF[Dilu + 1];
                    for (int j = 0; j <= Dilu && d > 0; j++)
                    {
                        PointF p = obraz(deleni[i][j]);
                        float h = prubehy[q, i, j], o = h * meritka[q] / d;
                        obrys[j] = new PointF(p.X - o * dy, p.Y + o * dx);
                        g.DrawLine(Pens.LightSteelBlue, p, obrys[j]);
                        if (Math.Abs(h) > Math.Abs(extrem))
                        {
                            extrem = h;
                            misto = obrys[j];
                        }
                    }
                    if (d > 0)
                    {
                        g.DrawLines(Pens.Blue, obrys);
                    }
                    g.DrawLine(new Pen(Color.Black, 2), a, b);
                }
                g.DrawString(extrem.ToString("0.###"), pismo, Brushes.Red, misto);
            }
        }

        //Body dosazitelne z bodu od po prutech krome prutu bez
        private List<Vec3D> Dosah(Vec3D od, Usecka bez)
        {
            List<Vec3D> dosah = new List<Vec3D> { od };
            for (int i = 0; i < dosah.Count; i++)
            {
                foreach (Usecka u in c.Usecky.Where(u => u != bez))
                {
                    if (u.A == dosah[i] && !dosah.Contains(u.B)) dosah.Add(u.B);
                    if (u.B == dosah[i] && !dosah.Contains(u.A)) dosah.Add(u.A);
                }
            }
            return dosah;
        }

        //Zatizeni { sila, moment v Nmm, bod }; Mo a Mk se zadavaji v Nm
        private List<Vec3D[]> Zatizeni()
        {
            Vec3D nula = new Vec3D(0, 0, 0);
            return c.Sily.Select(s => s.typ == Sila.Typ.F
                ? new[] { s.Hodnota * s.smer, nula, s.bod }
                : new[] { nula, 1000 * s.Hodnota * s.smer, s.bod }).ToList();
        }

        //Prispevek sily f a momentu m v bode p do rovnic rovnovahy
        private double[] Rovnice(Vec3D f, Vec3D m, Vec3D p)
        {
            Vec3D mo = p.Vektor(f) + m;
            return je2D ? new double[] { f.x, f.y, mo.z } : new double[] { f.x, f.y, f.z, mo.x, mo.y, mo.z };
        }

        //Gaussova eliminace rozsirene matice n x (n+1); null u singularni matice
        private double[] Gauss(double[,] a)
        {
            double max = 0;
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++)
                {
                    max = Math.Max(max, Math.Abs(a[i, j]));
                }
            }
            for (int k = 0; k < n; k++)
            {
                int p = k;
                for (int i = k + 1; i < n; i++)
                {
                    if (Math.Abs(a[i, k]) > Math.Abs(a[p, k])) p = i;
                }
                if (Math.Abs(a[p, k]) <= 1e-6 * max) return null;
                for (int j = 0; j <= n; j++)
                {
                    double t = a[k, j];
                    a[k, j] = a[p, j];
                    a[p, j] = t;
                }
                for (int i = 0; i < n; i++)
                {
                    double f = a[i, k] / a[k, k];
                    for (int j = k; j <= n && i != k; j++)
                    {
                        a[i, j] -= f * a[k, j];
                    }
                }
            }
            double[] x = new double[n];
            for (int i = 0; i < n; i++)
            {
                x[i] = a[i, n] / a[i, i];
            }
            return x;
        }

        private static float Podil(float a, float b)
        {
            return b > 0 ? a / b : 0;
        }
    }
}
