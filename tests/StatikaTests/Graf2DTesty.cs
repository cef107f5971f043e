/*
 * Drives the Graf2D editor directly, without the form, on an off-screen 1200 × 350 bitmap. Klik
 * maps plane coordinates to pixels around (600,175) with no scaling, subtracting v because pixel y
 * grows downward, and Prut switches to segment mode and clicks both ends. Values that the form's
 * dimension window would supply are set through HodnotaKoty, then NactiHodnotuKoty = false.
 */
using System.Drawing;
using System.IO;
using ClassLibraryStatika;
using Xunit;

namespace StatikaTests
{
    //Pravidla editoru: koty, poradi vyberu, ulozeni a mazani
    public class Graf2DTesty
    {
        //Bitmapa musi zit dele nez jeji Graphics
        private static Bitmap obraz = new Bitmap(1200, 350);

        private static Graf2D Novy(bool je2D)
        {
            return new Graf2D(new Vec2D(1200, 350), new Vec2D(600, 175), Graphics.FromImage(obraz), je2D);
        }

        private static void Klik(Graf2D g, float u, float v)
        {
            // The int cast truncates toward zero, so u = 10.7 gives pixel 610.
            g.Click(new Point((int)(600 + u), (int)(175 - v)));
        }

        private static void Prut(Graf2D g, float u1, float v1, float u2, float v2)
        {
            g.SetStav = Graf2D.Stav.Usecka;
            Klik(g, u1, v1);
            Klik(g, u2, v2);
        }

        [Fact]
        public void KotaXYZPodelDelsiOsyAKotaDPodelPrutu()
        {
            Graf2D g = Novy(true);
            // (0,0)–(−100,30) is 100 along x and 30 along y, so the dimension of 50 is expected
            // along x and moves Body[1] to (−50,30); the shared point carries the second segment's
            // start with it.
            Prut(g, 0, 0, -100, 30);
            Prut(g, -100, 30, -100, 100);
            g.SetStav = Graf2D.Stav.Kota;
            Klik(g, -50, 15);
            Assert.True(g.NactiHodnotuKoty);
            g.HodnotaKoty = 50;
            g.NactiHodnotuKoty = false;
            Curve c = g.GetCurve();
            Assert.Equal(new[] { -50f, 30f }, new[] { c.Body[1].x, c.Body[1].y });
            Assert.Same(c.Usecky[0].B, c.Usecky[1].A);

            g.Escape();
            // (−25,15) is the shortened segment's midpoint; KotaD 100 keeps the direction to
            // (−50,30), so x = −50 / 58.31 = −0.857.
            Klik(g, -25, 15);
            g.SetStav = Graf2D.Stav.KotaD;
            g.HodnotaKoty = 100;
            g.NactiHodnotuKoty = false;
            c = g.GetCurve();
            Assert.Equal(100, (c.Body[1] - c.Body[0]).Norm(), 3);
            Assert.Equal(-0.857f, c.Usecky[0].Smer().x, 3);
            Assert.Equal(2, c.Usecky[0].Kota);
        }

        [Fact]
        public void VyberSilaPredVazbouPredBodemPredPrutem()
        {
            Graf2D g = Novy(true);
            Prut(g, 0, 0, 100, 0);
            g.SetStavVazby(Vazba.Typ.Kloub);
            g.SetStav = Graf2D.Stav.Vazba;
            Klik(g, 0, 0);
            g.SetStav = Graf2D.Stav.Sila;
            g.SetStavSily(Sila.Typ.Mo);
            g.SetStavSily(7f);
            Klik(g, 0, 0);
            g.Escape();
            g.SetStavSily(Sila.Typ.F);
            g.SetStavSily(1f);

            // The click is expected to select the moment over the support and point, and to load
            // its Mo and 7 in place of the F and 1 set just before.
            Klik(g, 2, 0);
            Assert.True(g.ZmenaSil);
            Assert.Equal(Sila.Typ.Mo, g.GetStavSil().typ);
            Assert.Equal(7f, g.GetStavSil().Hodnota);
            g.Delete();
            Klik(g, 2, 0);
            g.Delete();
            Assert.Empty(g.GetCurve().Vazby);
            g.Profil.a1 = 99;
            // Selecting the segment is expected to load its profile over the edited a1 of 99.
            Klik(g, 50, 3);
            Assert.True(g.ZmenaProfilu);
            Assert.Equal(-1, g.Profil.a1);
            Klik(g, 2, 0);
            g.Delete();
            Assert.Single(g.GetCurve().Body);
            Assert.Empty(g.GetCurve().Usecky);
        }

        [Fact]
        public void UlozenyVykresSeNacteStejny()
        {
            string a = Path.GetTempFileName(), b = Path.GetTempFileName();
            Graf2D g = Novy(false);
            g.Status.Krok = true;
            g.Rovina = 2;
            g.Profil.tvar = Profile.Tvar.kruh;
            g.Profil.a1 = 12.5f;
            Prut(g, 0, 0, 100, 0);
            Prut(g, 100, 0, 100, 70);
            g.SetStav = Graf2D.Stav.KotaD;
            Klik(g, 100, 35);
            g.HodnotaKoty = 33.3f;
            g.NactiHodnotuKoty = false;
            g.SetStavVazby(Vazba.Typ.PosuvnaKonst);
            g.SetStav = Graf2D.Stav.Vazba;
            Klik(g, 0, 0);
            g.SetStav = Graf2D.Stav.Sila;
            g.SetStavSily(false);
            Klik(g, 100, 0);
            // The drag from (100,0) to (130,40) gives (30,40), unit (0.6,0.8), expected in plane
            // code 2 as (0.6,0,0.8).
            g.MouseDown(new Point(700, 175));
            g.MouseMove(new Point(730, 135));
            g.MouseUp(new Point(730, 135));
            g.Save(a);

            Graf2D h = Novy(false);
            h.Load(a);
            h.Save(b);
            // Saving a loaded drawing must reproduce the file text exactly.
            Assert.Equal(File.ReadAllText(a), File.ReadAllText(b));
            Curve c = h.GetCurve();
            Assert.Same(c.Usecky[0].B, c.Usecky[1].A);
            Assert.Same(c.Usecky[0].B, c.Sily[0].bod);
            Assert.Equal(new[] { 0.6f, 0f, 0.8f }, new[] { c.Sily[0].smer.x, c.Sily[0].smer.y, c.Sily[0].smer.z }, new Blizko(0.001f));
            File.Delete(a);
            File.Delete(b);
        }

        [Fact]
        public void SmazanyBodVezmePrutyVazbyASily()
        {
            Graf2D g = Novy(true);
            Prut(g, 0, 0, 100, 0);
            Prut(g, 100, 0, 200, 0);
            Prut(g, 0, 100, 100, 100);
            g.SetStav = Graf2D.Stav.Vazba;
            Klik(g, 100, 0);
            g.SetStav = Graf2D.Stav.Sila;
            Klik(g, 100, 0);
            g.Escape();
            Klik(g, 50, 100);
            g.Delete();
            //bod pod silou a vazbou vybrat kliknutim nelze
            typeof(Graf2D).GetField("vybrany", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .SetValue(g, FormularTesty.Soukrome<Curve>(g, "c").Body[1]);
            // Deleting Body[1], taken here as the point at (100,0), is expected to remove both
            // segments there and the support and force, leaving four of the five points.
            g.Delete();
            Curve c = g.GetCurve();
            Assert.Equal(4, c.Body.Count);
            Assert.Empty(c.Usecky);
            Assert.Empty(c.Vazby);
            Assert.Empty(c.Sily);
        }
    }
}
