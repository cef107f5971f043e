/*
 * Exercises Rozbor on small beams laid along the x axis: static determinacy, support reactions
 * from the equation system, and internal force and stress courses read from its private prubehy
 * array, plus one painted check. Helpers build bars, supports and loads. Prubehy keeps the needed
 * order StatickyUrcite, VytvorDeleni, SpoctiPrubehy before reading results.
 */
using System.Drawing;
using ClassLibraryStatika;
using Xunit;

namespace StatikaTests
{
    //Urcitost, reakce, vnitrni sily a napeti
    public class RozborTesty
    {
        /// <summary>
        /// Downward unit vector, the direction of the F loads.
        /// </summary>
        private static Vec3D dolu = new Vec3D(0, -1, 0);

        //Pruty mezi body na ose x
        private static Curve Nosnik(params float[] x)
        {
            Curve c = new Curve();
            foreach (float xi in x)
            {
                c.Body.Add(new Vec3D(xi, 0, 0));
            }
            // Bar i joins points i-1 and i, so n coordinates give n-1 bars with default profiles.
            for (int i = 1; i < x.Length; i++)
            {
                c.Usecky.Add(new Usecka(c.Body[i - 1], c.Body[i], new Profile()));
            }
            return c;
        }

        private static Sila Zatizeni(Sila.Typ typ, float hodnota, Vec3D bod, Vec3D smer)
        {
            return new Sila { typ = typ, Hodnota = hodnota, bod = bod, smer = smer };
        }

        //Prosty nosnik 1000 mm, sila 100 N ve 400 mm
        private static Curve ProstyNosnik()
        {
            // Hinge at 0 and support at 1000 mm; 100 N at 400 mm gives reactions 100·600/1000 = 60
            // N left and 100·400/1000 = 40 N right.
            Curve c = Nosnik(0, 400, 1000);
            c.Vazby.Add(new Vazba(Vazba.Typ.Kloub, c.Body[0], 3));
            c.Vazby.Add(new Vazba(Vazba.Typ.Podpora, c.Body[2], 3));
            c.Sily.Add(Zatizeni(Sila.Typ.F, 100, c.Body[1], dolu));
            return c;
        }

        //Bitmapa musi zit dele nez jeji Graphics
        private static Bitmap obraz = new Bitmap(10, 10);

        private static Rozbor Novy(Curve c, bool je2D, Graphics g = null)
        {
            // Height 1800 with 6 bands in 2D, 3600 with 12 in 3D, so each band is 300 px; without
            // a Graphics the shared bitmap is drawn on.
            return new Rozbor(new Vec2D(1200, je2D ? 1800 : 3600), new Vec2D(1200, 350), g ?? Graphics.FromImage(obraz),
                c, je2D, 3, je2D ? 6 : 12);
        }

        private static float[,,] Prubehy(Curve c, bool je2D)
        {
            Rozbor r = Novy(c, je2D);
            Assert.True(r.StatickyUrcite());
            r.VytvorDeleni();
            r.SpoctiPrubehy();
            // The result is indexed [quantity, bar, division point].
            return FormularTesty.Soukrome<float[,,]>(r, "prubehy");
        }

        private static float[] X(float[,] soustava)
        {
            // Reads column n of an n-row matrix, the column holding the solved reactions.
            int n = soustava.GetLength(0);
            float[] x = new float[n];
            for (int i = 0; i < n; i++)
            {
                x[i] = soustava[i, n];
            }
            return x;
        }

        [Fact]
        public void StatickaUrcitost()
        {
            Assert.True(Novy(ProstyNosnik(), true).StatickyUrcite());
            // An empty curve, a missing hinge and a second hinge must all be rejected.
            Assert.False(Novy(new Curve(), true).StatickyUrcite());

            Curve malo = ProstyNosnik();
            malo.Vazby.RemoveAt(0);
            Assert.False(Novy(malo, true).StatickyUrcite());

            Curve moc = ProstyNosnik();
            moc.Vazby[1].typ = Vazba.Typ.Kloub;
            Assert.False(Novy(moc, true).StatickyUrcite());

            Curve singularni = ProstyNosnik();
            singularni.Vazby[0].typ = Vazba.Typ.PosuvnaRotacni;
            singularni.Vazby.Add(new Vazba(Vazba.Typ.Podpora, singularni.Body[1], 3));
            Assert.False(Novy(singularni, true).StatickyUrcite());

            Curve mimo = ProstyNosnik();
            // A loaded point at (0, 300, 0) on no bar must be rejected.
            mimo.Body.Add(new Vec3D(0, 300, 0));
            mimo.Sily.Add(Zatizeni(Sila.Typ.F, 5, mimo.Body[3], dolu));
            Assert.False(Novy(mimo, true).StatickyUrcite());

            Curve smycka = ProstyNosnik();
            // Bars 0→3→2 close a loop with the beam, which must be rejected.
            smycka.Body.Add(new Vec3D(500, 300, 0));
            smycka.Usecky.Add(new Usecka(smycka.Body[0], smycka.Body[3], new Profile()));
            smycka.Usecky.Add(new Usecka(smycka.Body[3], smycka.Body[2], new Profile()));
            Assert.False(Novy(smycka, true).StatickyUrcite());
        }

        [Fact]
        public void ReakceProstehoNosniku()
        {
            Rozbor r = Novy(ProstyNosnik(), true);
            Assert.True(r.StatickyUrcite());
            float[,] s = r.VazboveReakce();
            // Column 4 holds 0, 100 and the moment 100·400 = 40000; s[2, 2] is the right support's
            // 1000 mm lever arm.
            Assert.Equal(new[] { 0f, 60f, 40f }, X(s), new Blizko(0.01f));
            Assert.Equal(new[] { 0f, 100f, 40000f }, new[] { s[0, 4], s[1, 4], s[2, 4] }, new Blizko(0.01f));
            Assert.Equal(1000f, s[2, 2]);
        }

        [Fact]
        public void ReakceAVnitrniSilyKonzoly2D()
        {
            Curve c = Nosnik(0, 500);
            c.Vazby.Add(new Vazba(Vazba.Typ.Vetknuti, c.Body[0], 3));
            c.Sily.Add(Zatizeni(Sila.Typ.F, 100, c.Body[1], dolu));
            // Cantilever 500 mm: the fixed end takes 100 N and 100·500 = 50000 N·mm, falling to
            // 25000 at index 10, the bar's midpoint.
            Assert.Equal(new[] { 0f, 100f, 50000f }, X(Novy(c, true).VazboveReakce()), new Blizko(0.01f));
            float[,,] p = Prubehy(c, true);
            Assert.Equal(-50000f, p[2, 0, 0], 1);
            Assert.Equal(-25000f, p[2, 0, 10], 1);
            Assert.Equal(-100f, p[1, 0, 5], 3);
        }

        [Fact]
        public void ReakceAVnitrniSilyKonzoly3DSMk()
        {
            Curve c = Nosnik(0, 500);
            c.Vazby.Add(new Vazba(Vazba.Typ.Vetknuti, c.Body[0], 3));
            c.Sily.Add(Zatizeni(Sila.Typ.F, 100, c.Body[1], dolu));
            c.Sily.Add(Zatizeni(Sila.Typ.Mk, 2, c.Body[1], new Vec3D(1, 0, 0)));
            // The torque of value 2 about x appears as -2000 in the reactions and 2000 in course
            // 3; bending moves to course 5.
            Assert.Equal(new[] { 0f, 100f, 0f, -2000f, 0f, 50000f }, X(Novy(c, false).VazboveReakce()), new Blizko(0.01f));
            float[,,] p = Prubehy(c, false);
            Assert.Equal(2000f, p[3, 0, 7], 1);
            Assert.Equal(-100f, p[1, 0, 7], 3);
            Assert.Equal(-50000f, p[5, 0, 0], 1);
            Assert.Equal(0f, p[4, 0, 0], 1);
        }

        [Fact]
        public void VnitrniSilyProstehoNosnikuZaRezem()
        {
            float[,,] p = Prubehy(ProstyNosnik(), true);
            // Index 20 ends the 400 mm bar at 60·400 = 24000; the second bar falls from 24000 to
            // 0; shear is -60, then 40.
            Assert.Equal(24000f, p[2, 0, 20], 1);
            Assert.Equal(12000f, p[2, 0, 10], 1);
            Assert.Equal(24000f, p[2, 1, 0], 1);
            Assert.Equal(0f, p[2, 1, 20], 1);
            Assert.Equal(-60f, p[1, 0, 3], 3);
            Assert.Equal(40f, p[1, 1, 3], 3);
            Assert.Equal(0f, p[0, 0, 3], 3);
        }

        [Fact]
        public void NapetiZProfilu()
        {
            Profile kruh = new Profile { tvar = Profile.Tvar.kruh, a1 = 10, a2 = 20, Rovnost = false, NeurcitaRovnost = false };
            // Radius 10 at the start: S = π·10², Wo = π·10³/4, Wk = π·10³/2; at 0.5 the size is
            // midway, 15, so S = π·15².
            Assert.Equal(new[] { 314.159f, 785.398f, 1570.796f }, new[] { kruh.S(0), kruh.Wo(0), kruh.Wk(0) }, new Blizko(0.01f));
            Assert.Equal(706.858f, kruh.S(0.5f), 2);
            Profile obdelnik = new Profile { tvar = Profile.Tvar.obdelnik, a1 = 10, b1 = 20, Rovnost = true };
            Assert.Equal(new[] { 200f, 333.333f, 416f }, new[] { obdelnik.S(1), obdelnik.Wo(1), obdelnik.Wk(1) }, new Blizko(0.01f));
            Assert.Equal(0f, new Profile().S(0));

            Curve c = ProstyNosnik();
            c.Usecky[0].profil = new Profile { tvar = Profile.Tvar.ctverec, a1 = 10, Rovnost = true };
            float[,,] p = Prubehy(c, true);
            // Square 10 gives Wo = 10³/6, so 24000/166.67 = 144; course 4 is -60/100; the default
            // profile on bar 1 gives 0.
            Assert.Equal(144f, p[5, 0, 20], 2);
            Assert.Equal(-0.6f, p[4, 0, 20], 3);
            Assert.Equal(0f, p[5, 1, 0]);
        }

        [Fact]
        public void PrubehyVPasechPo300px()
        {
            Bitmap obraz = new Bitmap(1200, 1800);
            Rozbor r = Novy(ProstyNosnik(), true, Graphics.FromImage(obraz));
            Assert.True(r.StatickyUrcite());
            r.VytvorDeleni();
            r.SpoctiPrubehy();
            // Scales must be set after the courses are computed and before painting.
            r.NastavMeritka();
            r.Paint();
            //Mo: stred pasu 2 je y = 750, nejvetsi hodnota ve 400 mm (x = 600 + 400) 100 px od prutu
            Assert.Equal(Color.Blue.ToArgb(), obraz.GetPixel(1000, 850).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), obraz.GetPixel(1000, 750).ToArgb());
        }
    }
}
