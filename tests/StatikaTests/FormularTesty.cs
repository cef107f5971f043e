/*
 * Runs user scenarios through the real form: handlers are invoked in the order a user would
 * trigger them, then the drawing's Curve and the private controls are checked. Every test but Exit
 * builds its own Formular in a using block, so no drawing carries over. Coordinates are plane
 * millimetres given to the Formular mouse helpers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ClassLibraryStatika;
using Xunit;

namespace StatikaTests
{
    //Jedna uloha na test, pres obsluhy formulare se skutecnym Graf2D
    public class FormularTesty
    {
        [Fact]
        public void StartANovy2DA3D()
        {
            using (Formular f = new Formular())
            {
                // A new form is expected to show the 2D panel in selection state with an empty
                // drawing.
                Assert.True(f.Pole<Panel>("panelSt2D").Visible);
                Assert.Equal(Graf2D.Stav.Vyber, f.Graf.GetStav);
                Assert.Empty(f.Vykres.Body);
                f.Volej("new3DToolStripMenuItem_Click");
                Assert.Equal("3D", f.Pole<ToolStripStatusLabel>("tSSLDimenze").Text);
                Assert.True(f.Pole<ToolStripStatusLabel>("tSSLRovinaXZ").Visible);
                f.Volej("new2DToolStripMenuItem_Click");
                Assert.Equal("2D", f.Pole<ToolStripStatusLabel>("tSSLDimenze").Text);
                Assert.False(f.Pole<ToolStripStatusLabel>("tSSLRovinaXZ").Visible);
            }
        }

        [Fact]
        public void BodyAPrutySKrokemAOrto()
        {
            using (Formular f = new Formular())
            {
                f.Volej("tSB1Bod_Click");
                f.Klik(-200, 100);
                f.Volej("toolStripStatusLabelKrok_Click");
                f.Volej("toolStripStatusLabelOrto_Click");
                // With Krok and Orto on, (1,−2) is expected to snap to (0,0) and (203,14) to
                // (200,0); the earlier point makes three.
                f.Prut(1, -2, 203, 14);
                Curve c = f.Vykres;
                Assert.Equal(3, c.Body.Count);
                Usecka u = Assert.Single(c.Usecky);
                Assert.Equal(new[] { 0f, 0f, 200f, 0f }, new[] { u.A.x, u.A.y, u.B.x, u.B.y });
            }
        }

        [Fact]
        public void KotaDAKotaXYZPresOknoHodnoty()
        {
            using (Formular f = new Formular())
            {
                f.Volej("toolStripStatusLabelKrok_Click");
                f.Prut(0, 0, 100, 50);
                f.Volej("tSB5KotaD_Click");
                f.Klik(50, 25);
                Assert.True(f.Pole<GroupBox>("gBKota").Visible);
                f.Pole<TextBox>("gBTBDelka").Text = "200";
                f.Volej("gBBOK_Click");
                Usecka u = f.Vykres.Usecky[0];
                Assert.Equal(200, (u.B - u.A).Norm(), 2);

                // Half of B is the midpoint only while A stays at the origin; empty text keeps the
                // length at 200 and leaves the editor waiting for a value, which Escape ends.
                f.Klik(u.B.x / 2, u.B.y / 2);
                f.Pole<TextBox>("gBTBDelka").Text = "";
                f.Volej("gBBOK_Click");
                Assert.Equal(200, (u.B - u.A).Norm(), 2);
                Assert.True(f.Graf.NactiHodnotuKoty);
                f.Klavesa(Keys.Escape);

                f.Volej("tSB4KotaXYZ_Click");
                f.Klik(u.B.x / 2, u.B.y / 2);
                Assert.True(f.Pole<GroupBox>("gBKota").Visible);
                f.Pole<TextBox>("gBTBDelka").Text = "300";
                f.Volej("gBBOK_Click");
                u = f.Vykres.Usecky[0];
                Assert.Equal(300, u.B.x, 2);
                Assert.Equal(1, u.Kota);
            }
        }

        [Fact]
        public void ProfilVybranehoANovehoPrutu()
        {
            using (Formular f = new Formular())
            {
                f.Prut(0, 0, 100, 0);
                // Escape returns to selection, so the next click selects the segment.
                f.Klavesa(Keys.Escape);
                f.Klik(50, 0);
                f.Vyber("tSDDBTvar_DropDownItemClicked", "tSMITvarObdelnik");
                f.Pole<ToolStripTextBox>("TP1").Text = "20";
                f.Pole<ToolStripTextBox>("TP2").Text = "10";
                f.Vyber("tSDDBRovnost_DropDownItemClicked", "tSMINekonstantni");
                Assert.True(f.Pole<ToolStripTextBox>("TP4").Visible);
                f.Pole<ToolStripTextBox>("TP3").Text = "30";
                f.Pole<ToolStripTextBox>("TP4").Text = "15";
                // The profile edited while the first segment is selected is expected to apply to
                // it and to the segment drawn next, so both carry 20, 10, 30, 15.
                f.Prut(0, 100, 100, 100);
                foreach (Usecka u in f.Vykres.Usecky)
                {
                    Profile p = u.profil;
                    Assert.Equal(Profile.Tvar.obdelnik, p.tvar);
                    Assert.Equal(new[] { 20f, 10f, 30f, 15f }, new[] { p.a1, p.b1, p.a2, p.b2 });
                    Assert.False(p.Rovnost || p.NeurcitaRovnost);
                }
            }
        }

        [Fact]
        public void CtyriViditelneVazby()
        {
            using (Formular f = new Formular())
            {
                f.Volej("tSB1Bod_Click");
                string[] polozky = { "tSMIPodpora", "tSMIRotacni", "tSMIPosuvna", "tSMIVetknuti" };
                for (int i = 0; i < 4; i++)
                {
                    f.Klik(100 * i, 0);
                }
                for (int i = 0; i < 4; i++)
                {
                    f.Vyber("tSDDBVazby_DropDownItemClicked", polozky[i]);
                    f.Klik(100 * i, 0);
                }
                // After a fifth click at (0,0), four supports are expected, the last on the same
                // Vec3D instance as Body[0].
                f.Klik(0, 0);
                Curve c = f.Vykres;
                Assert.Equal(new[] { Vazba.Typ.Kloub, Vazba.Typ.PosuvnaKonst, Vazba.Typ.Vetknuti, Vazba.Typ.Vetknuti },
                    c.Vazby.ConvertAll(v => v.typ).ToArray());
                Assert.Same(c.Body[0], c.Vazby[3].bod);
            }
        }

        [Fact]
        public void SilyHodnotaKolmostATah()
        {
            using (Formular f = new Formular())
            {
                f.Volej("new3DToolStripMenuItem_Click");
                f.Volej("toolStripStatusLabelKrok_Click");
                f.Prut(0, 0, 100, 0);
                f.Vyber("tSDDBSily_DropDownItemClicked", "tSMIF");
                f.Pole<ToolStripTextBox>("TSily").Text = "250";
                f.Klik(100, 0);
                // Choosing Mk right after placing the 250 N force is expected to retype it, since
                // Sily[0] ends as an Mk of 250 along x.
                f.Vyber("tSDDBSily_DropDownItemClicked", "tSMIMk");
                f.Klavesa(Keys.Escape);
                f.Vyber("tSDDBSily_DropDownItemClicked", "tSMIMo");
                f.Klik(0, 0);
                f.Klavesa(Keys.Escape);
                f.Vyber("tSDDBSily_DropDownItemClicked", "tSMIF");
                f.Vyber("tSDDBKolme_DropDownItemClicked", "tSMINekolme");
                f.Mys("panelSt2D_MouseDown", 0, 0);
                // Dragging from (0,0) to (−50,50) gives the unit direction (−0.7071, 0.7071),
                // checked within 0.01.
                f.Mys("panelSt2D_MouseMove", -50, 50);
                f.Mys("panelSt2D_MouseUp", -50, 50);
                Curve c = f.Vykres;
                Assert.Equal(new[] { Sila.Typ.Mk, Sila.Typ.Mo, Sila.Typ.F }, c.Sily.ConvertAll(s => s.typ).ToArray());
                Assert.Equal(250, c.Sily[0].Hodnota);
                Assert.Equal(1, c.Sily[0].smer.x, 3);
                Assert.Equal(1, c.Sily[1].smer.z, 3);
                Assert.False(c.Sily[2].Kolma);
                Assert.Equal(new[] { -0.707f, 0.707f }, new[] { c.Sily[2].smer.x, c.Sily[2].smer.y }, new Blizko(0.01f));
                Assert.Equal("250", f.Pole<ToolStripTextBox>("TSily").Text);
                f.Klavesa(Keys.Escape);
                f.Pole<ToolStripTextBox>("TSily").Text = "40";
                // The click selects the existing moment, so the typed 40 is expected to be
                // replaced by its 250, not written into it.
                f.Klik(100, 0);
                Assert.Equal(250, f.Vykres.Sily[0].Hodnota);
                Assert.Equal("250", f.Pole<ToolStripTextBox>("TSily").Text);
            }
        }

        [Fact]
        public void VyberEscapeADelete()
        {
            using (Formular f = new Formular())
            {
                f.Prut(0, 0, 100, 0);
                f.Klavesa(Keys.Escape);
                Assert.Equal(Graf2D.Stav.Vyber, f.Graf.GetStav);
                f.Klik(0, 0);
                // Deleting the selected start point is expected to remove the segment too and
                // leave its other end.
                f.Klavesa(Keys.Delete);
                Curve c = f.Vykres;
                Assert.Single(c.Body);
                Assert.Empty(c.Usecky);
            }
        }

        [Fact]
        public void LupaPlusAMinus()
        {
            using (Formular f = new Formular())
            {
                float x = f.Graf.Size.x;
                // Zoom-in scales Size.x by 0.8; for two zoom-outs to reach 1.25, each must scale
                // by 1.25, since 0.8 × 1.25 × 1.25 = 1.25.
                f.Volej("tSBLupaPlus_Click");
                Assert.Equal(0.8f * x, f.Graf.Size.x, 3);
                f.Volej("tSBLupaMinus_Click");
                f.Volej("tSBLupaMinus_Click");
                Assert.Equal(1.25f * x, f.Graf.Size.x, 3);
            }
        }

        [Fact]
        public void DimenzeARoviny()
        {
            using (Formular f = new Formular())
            {
                f.Volej("new3DToolStripMenuItem_Click");
                f.Volej("toolStripStatusLabelKrok_Click");
                f.Volej("tSB1Bod_Click");
                f.Volej("tSSLRovinaXZ_Click");
                // In plane XZ the click (100,50) is expected to become (100,0,50), and in plane YZ
                // (30,40) to become (0,30,40).
                f.Klik(100, 50);
                f.Volej("tSSLRovinaYZ_Click");
                f.Klik(30, 40);
                Curve c = f.Vykres;
                Assert.Equal(new[] { 100f, 0f, 50f }, new[] { c.Body[0].x, c.Body[0].y, c.Body[0].z });
                Assert.Equal(new[] { 0f, 30f, 40f }, new[] { c.Body[1].x, c.Body[1].y, c.Body[1].z });
                // Back in 2D, the editor's plane code is expected to be 3.
                f.Volej("tSSLDimenze_Click");
                Assert.Equal("2D", f.Pole<ToolStripStatusLabel>("tSSLDimenze").Text);
                Assert.Equal(3, f.Graf.Rovina);
            }
        }

        [Fact]
        public void UlozitANacist()
        {
            string soubor = Path.GetTempFileName();
            using (Formular f = new Formular())
            {
                f.Prut(0, 0, 100, 0);
                f.Vyber("tSDDBVazby_DropDownItemClicked", "tSMIVetknuti");
                f.Klik(0, 0);
                f.Vyber("tSDDBSily_DropDownItemClicked", "tSMIF");
                f.Klik(100, 0);
                f.Graf.Save(soubor);
                // Clearing the drawing before Load makes the counts prove that the file alone
                // restored the drawing.
                f.Volej("new2DToolStripMenuItem_Click");
                f.Graf.Load(soubor);
                Curve c = f.Vykres;
                Assert.Equal(new[] { 2, 1, 1, 1 }, new[] { c.Body.Count, c.Usecky.Count, c.Vazby.Count, c.Sily.Count });
                // The force must share the end point's Vec3D instance, not hold an equal copy.
                Assert.Same(c.Body[1], c.Sily[0].bod);
            }
            File.Delete(soubor);
        }

        [Fact]
        public void Graf3DUkazeVykresSMeritkemEditoru()
        {
            using (Formular f = new Formular())
            {
                f.Prut(0, 0, 100, 0);
                f.Volej("tSBLupaPlus_Click");
                f.Volej("buttonGraf3D_Click");
                // The 3D view is expected to open with the editor's current zoom and its single
                // segment.
                Assert.True(f.Pole<bool>("graf3DActiv"));
                Graf3D g = f.Pole<Graf3D>("graf3D");
                Assert.Equal(f.Graf.Size.x, Soukrome<Vec2D>(g, "scale").x);
                Assert.Single(Soukrome<Curve>(g, "c").Usecky);
            }
        }

        [Fact]
        public void RozborProstehoNosniku()
        {
            using (Formular f = new Formular())
            {
                f.Volej("toolStripStatusLabelKrok_Click");
                // Two segments joined at (−100,0) span 1000 mm between supports at ±500, with the
                // default 100 N force at the joint.
                f.Prut(-500, 0, -100, 0);
                f.Prut(-100, 0, 500, 0);
                f.Vyber("tSDDBVazby_DropDownItemClicked", "tSMIRotacni");
                f.Klik(-500, 0);
                f.Vyber("tSDDBVazby_DropDownItemClicked", "tSMIPodpora");
                f.Klik(500, 0);
                f.Vyber("tSDDBSily_DropDownItemClicked", "tSMIF");
                f.Klik(-100, 0);
                f.Volej("buttonRozbor_Click");
                string text = f.Pole<RichTextBox>("rTBRozbor").Text;
                // The force is 400 from the left support and 600 from the right, so the left
                // carries 100 × 600 / 1000 = 60 and the right 40, each printed as "   60.0", seven
                // characters wide with one decimal.
                Assert.Contains("; X = | " + String.Format("{0,7:0.0}", 60f), text);
                Assert.Contains(String.Format("{0,7:0.0}", 40f), text.Split('\n')[3]);
                Assert.True(f.Pole<bool>("rozborActiv"));

                f.Klavesa(Keys.Escape);
                f.Klik(500, 0);
                f.Klavesa(Keys.Delete);
                // With the point at (500,0) deleted, the analysis is expected to print nothing and
                // clear rozborActiv.
                f.Volej("buttonRozbor_Click");
                Assert.Equal("", f.Pole<RichTextBox>("rTBRozbor").Text);
                Assert.False(f.Pole<bool>("rozborActiv"));
            }
        }

        [Fact]
        public void Exit()
        {
            Formular f = new Formular();
            f.Volej("exitToolStripMenuItem_Click");
            Assert.False(f.F.Visible);
        }

        /// <summary>
        /// Reads a private instance field of the object's runtime type; Graf2DTesty uses it too.
        /// </summary>
        internal static T Soukrome<T>(object o, string pole)
        {
            return (T)o.GetType().GetField(pole, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);
        }
    }
}
