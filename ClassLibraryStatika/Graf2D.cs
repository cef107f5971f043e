/*
 * Turns mouse clicks on a panel into edits of a private Curve: the current Stav decides whether a
 * click selects, adds a point, a bar, a dimension, a support or a force. Every change ends in
 * Paint, which clears the panel and redraws grid, axes and drawing. Screen and model meet through
 * K (pixels per mm), the origin pixel start and the Baze of the drawing plane, used by both Obraz
 * and NovyBod. Dimensioning takes two steps: Kotuj marks a bar and raises NactiHodnotuKoty, the
 * caller fills HodnotaKoty, and setting NactiHodnotuKoty back to false moves the bar's end point.
 * Save and Load keep the drawing as text lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;

namespace ClassLibraryStatika
{
    //Editor vykresu v horním panelu: kresleni bodu, prutu, kot, vazeb a sil v rovine
    public class Graf2D
    {
        /// <summary>
        /// The mode that decides what Click does; changing it through SetStav also drops any
        /// half-drawn bar.
        /// </summary>
        public enum Stav { Vyber, Bod, Usecka, Kota, KotaD, Vazba, Sila }

        //Rezimy kresleni: Krok = mrizka 10 mm, Orto = prut rovnobezny s osou u nebo v
        public class Rezim
        {
            public bool Krok, Orto;
        }

        public Rezim Status = new Rezim();

        //Zmeny, ktere udelal sam Graf2D; forma podle nich obnovi ToolStrip
        public bool ZmenaProfilu, ZmenaSil;

        //Odlozene tazeni: forma nastavi pri stisku, MouseDown je zrusi
        public bool StartDock;
        /// <summary>
        /// Only stored and cleared here; MouseDown and MouseUp reset StartDock but never read this
        /// point.
        /// </summary>
        public Vec2D StartDockPoint = new Vec2D(0, 0);

        /// <summary>
        /// Length in mm used by AplikujKotu: the whole bar length for a D dimension, otherwise the
        /// extent along one plane axis.
        /// </summary>
        public float HodnotaKoty;

        /// <summary>
        /// velikost is the panel size in pixels, start the pixel where the model origin appears,
        /// size the shown extent in mm; K is velikost.x / size.x.
        /// </summary>
        private Vec2D velikost, start, size;
        private Graphics g;
        private bool je2D;
        private int rovina = 3;
        private Baze osy = new Baze(3);
        private Stav stav = Stav.Vyber;
        private Curve c = new Curve();

        /// <summary>
        /// May hold a Vec3D, Usecka, Vazba or Sila from c, or null; Delete and the SetStavSily
        /// overloads act on it according to its type.
        /// </summary>
        private object vybrany;
        //Zacatek rozkreslene usecky
        private Vec3D zacatek;
        /// <summary>
        /// Bar waiting for a dimension value; AplikujKotu and Zrus reset it to null.
        /// </summary>
        private Usecka kotovana;
        private bool kotaD, nactiHodnotuKoty;
        private Profile profil = new Profile();
        private Vazba.Typ stavVazby = Vazba.Typ.Podpora;
        /// <summary>
        /// Template whose type, value and Kolma flag are copied into every force placed by a click.
        /// </summary>
        private Sila stavSil = new Sila();
        //Prave umistena sila, kterou lze tahem natocit
        private Sila novaSila;
        /// <summary>
        /// Set in MouseDown only for a just-placed, non-perpendicular F force, so MouseMove rotates
        /// that force until MouseUp.
        /// </summary>
        private bool tahSily;

        /// <summary>
        /// size starts equal to velikost, so K is initially 1 pixel per mm.
        /// </summary>
        public Graf2D(Vec2D velikost, Vec2D start, Graphics g, bool je2D)
        {
            this.velikost = velikost;
            this.start = start;
            this.g = g;
            this.je2D = je2D;
            size = new Vec2D(velikost);
        }

        //VLASTNOSTI

        public Stav SetStav
        {
            set
            {
                stav = value;
                // Switching mode abandons an unfinished bar and ends the drag handle of the last
                // placed force.
                zacatek = null;
                novaSila = null;
                // Entering a dimension mode with a bar already selected starts dimensioning it at
                // once, without another click.
                if ((stav == Stav.Kota || stav == Stav.KotaD) && vybrany is Usecka)
                {
                    Kotuj((Usecka)vybrany);
                }
                Paint();
            }
        }

        public Stav GetStav
        {
            get { return stav; }
        }

        //Zobrazeny rozsah v mm
        public Vec2D Size
        {
            get { return size; }
            set
            {
                size = value;
                Paint();
            }
        }

        //Rovina kresleni: 3 = XY, 2 = XZ, 1 = YZ; 2D vykres je vzdy XY
        public int Rovina
        {
            get { return rovina; }
            set
            {
                // A 2D drawing ignores the value and stays on XY; codes other than 1 and 2 also
                // give XY axes in Baze.
                rovina = je2D ? 3 : value;
                osy = new Baze(rovina);
                Paint();
            }
        }

        /// <summary>
        /// True, kdyz ceka prut na hodnotu koty. Nastaveni na false pouzije HodnotaKoty.
        /// </summary>
        public bool NactiHodnotuKoty
        {
            get { return nactiHodnotuKoty; }
            set
            {
                // The value is applied only on a true-to-false change with a pending bar; Zrus
                // clears the flag directly, so Escape discards the dimension.
                if (!value && nactiHodnotuKoty && kotovana != null)
                {
                    AplikujKotu();
                }
                nactiHodnotuKoty = value;
                Paint();
            }
        }

        public Profile Profil
        {
            get { return profil; }
        }

        //METODY

        public void AplikujProfil()
        {
            // A copy is assigned so the selected bar does not share the profile object that is
            // still being edited here.
            if (vybrany is Usecka)
            {
                ((Usecka)vybrany).profil = new Profile(profil);
            }
            Paint();
        }

        public void SetStavVazby(Vazba.Typ typ)
        {
            stavVazby = typ;
        }

        public void SetStavSily(Sila.Typ typ)
        {
            // Retyping the selected force also recomputes its direction, replacing any direction
            // set by dragging.
            stavSil.typ = typ;
            if (vybrany is Sila)
            {
                ((Sila)vybrany).typ = typ;
                NastavSmer((Sila)vybrany);
            }
            Paint();
        }

        public void SetStavSily(float hodnota)
        {
            stavSil.Hodnota = hodnota;
            if (vybrany is Sila)
            {
                ((Sila)vybrany).Hodnota = hodnota;
            }
            Paint();
        }

        public void SetStavSily(bool kolma)
        {
            stavSil.Kolma = kolma;
            if (vybrany is Sila)
            {
                ((Sila)vybrany).Kolma = kolma;
                // Turning Kolma off resets an F force to the default downward direction.
                NastavSmer((Sila)vybrany);
            }
            Paint();
        }

        public Sila GetStavSil()
        {
            return stavSil;
        }

        //Kopie vykresu pro Graf3D a Rozbor
        public Curve GetCurve()
        {
            // Callers get a deep copy, so they cannot change the drawing edited here.
            return new Curve(c);
        }

        public void Click(Point bod)
        {
            Vec2D m = new Vec2D(bod.X, bod.Y);
            // The existing point within 8 px, or null; Usecka, Vazba and Sila modes reuse it
            // instead of creating a new point.
            Vec3D p = NajdiBod(m);
            // Clearing this means only a force placed by this very click can be dragged
            // afterwards.
            novaSila = null;
            switch (stav)
            {
                case Stav.Vyber:
                    vybrany = Najdi(m);
                    if (vybrany is Usecka)
                    {
                        profil = new Profile(((Usecka)vybrany).profil);
                        // The flag tells the caller that the edited profile now mirrors the
                        // selected bar.
                        ZmenaProfilu = true;
                    }
                    if (vybrany is Sila)
                    {
                        Sila s = (Sila)vybrany;
                        stavSil.typ = s.typ;
                        stavSil.Hodnota = s.Hodnota;
                        stavSil.Kolma = s.Kolma;
                        ZmenaSil = true;
                    }
                    break;
                case Stav.Bod:
                    // Always adds a new point, even on top of an existing one; no snapping to
                    // points happens here.
                    c.Body.Add(NovyBod(m, null));
                    break;
                case Stav.Usecka:
                    if (p == null)
                    {
                        // A new end point is placed relative to zacatek, so Orto aligns it with
                        // the bar's start.
                        p = NovyBod(m, zacatek);
                        c.Body.Add(p);
                    }
                    if (zacatek == null)
                    {
                        zacatek = p;
                    }
                    else
                    {
                        // Clicking the start point again ends the bar without adding it, though
                        // any point created for the start stays.
                        if (p != zacatek)
                        {
                            c.Usecky.Add(new Usecka(zacatek, p, new Profile(profil)));
                        }
                        zacatek = null;
                    }
                    break;
                case Stav.Kota:
                case Stav.KotaD:
                    Usecka u = NajdiUsecku(m);
                    if (u != null)
                    {
                        Kotuj(u);
                    }
                    break;
                case Stav.Vazba:
                    if (p != null)
                    {
                        // Each point holds at most one support, so a new support replaces the old
                        // one.
                        c.Vazby.RemoveAll(v => v.bod == p);
                        c.Vazby.Add(new Vazba(stavVazby, p, rovina));
                    }
                    break;
                case Stav.Sila:
                    if (p != null)
                    {
                        // Several forces may share a point; each new one is selected so the
                        // SetStavSily overloads edit it directly.
                        novaSila = new Sila { typ = stavSil.typ, Hodnota = stavSil.Hodnota, Kolma = stavSil.Kolma, bod = p };
                        NastavSmer(novaSila);
                        c.Sily.Add(novaSila);
                        vybrany = novaSila;
                    }
                    break;
            }
            Paint();
        }

        //TAZENI MYSI

        public void MouseDown(Point bod)
        {
            StartDock = false;
            tahSily = stav == Stav.Sila && novaSila != null && novaSila.typ == Sila.Typ.F && !novaSila.Kolma;
        }

        public void MouseMove(Point bod)
        {
            Vec2D m = new Vec2D(bod.X, bod.Y);
            if (tahSily)
            {
                //smer od bodu sily k ukazateli
                Vec2D d = new Vec2D(Obraz(novaSila.bod), m);
                // Screen y grows downwards, so the vertical pixel offset is negated along e2; a
                // pointer 10 px right and 10 px up gives a direction 45 degrees between e1 and e2.
                novaSila.smer = (d.x * osy.e1 - d.y * osy.e2).Jednotkovy();
                Paint();
            }
            if (stav == Stav.Usecka && zacatek != null)
            {
                // Repainting first wipes the previous rubber-band line; the preview end uses the
                // same snapping as the next click will.
                Paint();
                Vec2D a = Obraz(zacatek), b = Obraz(NovyBod(m, zacatek));
                g.DrawLine(Pens.Gray, a.x, a.y, b.x, b.y);
            }
        }

        public void MouseUp(Point bod)
        {
            StartDock = false;
            if (tahSily)
            {
                tahSily = false;
                // Signals the caller that the selected force's direction changed by dragging.
                ZmenaSil = true;
            }
        }

        public void Escape()
        {
            Zrus();
            stav = Stav.Vyber;
            Paint();
        }

        //Smaze vybrany prvek; smazany bod vezme s sebou sve pruty, vazby a sily
        public void Delete()
        {
            // A deleted point takes every bar, support and force attached to it, so no item refers
            // to a missing point.
            Vec3D p = vybrany as Vec3D;
            if (p != null)
            {
                c.Body.Remove(p);
                c.Usecky.RemoveAll(u => u.A == p || u.B == p);
                c.Vazby.RemoveAll(v => v.bod == p);
                c.Sily.RemoveAll(s => s.bod == p);
            }
            // The casts give null for the other types, so only the list matching the type of
            // vybrany loses an item.
            c.Usecky.Remove(vybrany as Usecka);
            c.Vazby.Remove(vybrany as Vazba);
            c.Sily.Remove(vybrany as Sila);
            vybrany = null;
            Paint();
        }

        public void Paint()
        {
            float k = K();
            g.Clear(SystemColors.ControlLightLight);
            // The 10 mm grid is skipped when its dots would be closer than 4 px.
            if (Status.Krok && 10 * k >= 4)
            {
                //mrizka 10 mm
                for (int i = (int)Math.Ceiling(-start.x / k / 10); start.x + 10 * i * k <= velikost.x; i++)
                {
                    // j runs from the bottom edge upwards, because model v grows opposite to
                    // screen y.
                    for (int j = (int)Math.Ceiling((start.y - velikost.y) / k / 10); start.y - 10 * j * k >= 0; j++)
                    {
                        g.FillRectangle(Brushes.Silver, start.x + 10 * i * k, start.y - 10 * j * k, 1, 1);
                    }
                }
            }
            // Light lines through start mark the u and v axes of the drawing plane.
            g.DrawLine(Pens.LightGray, 0, start.y, velikost.x, start.y);
            g.DrawLine(Pens.LightGray, start.x, 0, start.x, velikost.y);
            c.Kresli(g, osy, start, k, vybrany);
        }

        //ULOZENI: jeden prvek na radek, cisla v invariantni kulture, body cislovane od 0
        //B x y z | U a b tvar a1 b1 a2 b2 Rovnost NeurcitaRovnost Kota osa.x osa.y osa.z
        //V typ bod rovina | S typ Hodnota Kolma bod smer.x smer.y smer.z
        public void Save(string cesta)
        {
            List<string> radky = new List<string>();
            foreach (Vec3D p in c.Body)
            {
                radky.Add(Radek("B", p.x, p.y, p.z));
            }
            foreach (Usecka u in c.Usecky)
            {
                Profile f = u.profil;
                // A bar that was never dimensioned by axis is saved with axis (0,0,0).
                Vec3D o = u.KotaOsa ?? new Vec3D(0, 0, 0);
                // Points are referenced by index in Body, so all B lines must come before the
                // lines that use them.
                radky.Add(Radek("U", c.Body.IndexOf(u.A), c.Body.IndexOf(u.B), f.tvar, f.a1, f.b1, f.a2, f.b2,
                    f.Rovnost, f.NeurcitaRovnost, u.Kota, o.x, o.y, o.z));
            }
            foreach (Vazba v in c.Vazby)
            {
                radky.Add(Radek("V", v.typ, c.Body.IndexOf(v.bod), v.rovina));
            }
            foreach (Sila s in c.Sily)
            {
                radky.Add(Radek("S", s.typ, s.Hodnota, s.Kolma, c.Body.IndexOf(s.bod), s.smer.x, s.smer.y, s.smer.z));
            }
            File.WriteAllLines(cesta, radky);
        }

        /// <summary>
        /// Unknown tags are skipped; a bad number, enum name or index throws before c is replaced,
        /// so the current drawing stays intact.
        /// </summary>
        public void Load(string cesta)
        {
            Curve n = new Curve();
            foreach (string radek in File.ReadAllLines(cesta))
            {
                // Fields are split on single spaces, matching what Radek writes.
                string[] h = radek.Split(' ');
                switch (h[0])
                {
                    case "B":
                        n.Body.Add(new Vec3D(Cislo(h[1]), Cislo(h[2]), Cislo(h[3])));
                        break;
                    case "U":
                        Profile f = new Profile
                        {
                            tvar = (Profile.Tvar)Enum.Parse(typeof(Profile.Tvar), h[3]),
                            a1 = Cislo(h[4]), b1 = Cislo(h[5]), a2 = Cislo(h[6]), b2 = Cislo(h[7]),
                            Rovnost = bool.Parse(h[8]), NeurcitaRovnost = bool.Parse(h[9])
                        };
                        Usecka u = new Usecka(n.Body[int.Parse(h[1])], n.Body[int.Parse(h[2])], f);
                        u.Kota = int.Parse(h[10]);
                        u.KotaOsa = new Vec3D(Cislo(h[11]), Cislo(h[12]), Cislo(h[13]));
                        n.Usecky.Add(u);
                        break;
                    case "V":
                        n.Vazby.Add(new Vazba((Vazba.Typ)Enum.Parse(typeof(Vazba.Typ), h[1]), n.Body[int.Parse(h[2])], int.Parse(h[3])));
                        break;
                    case "S":
                        n.Sily.Add(new Sila
                        {
                            typ = (Sila.Typ)Enum.Parse(typeof(Sila.Typ), h[1]), Hodnota = Cislo(h[2]), Kolma = bool.Parse(h[3]),
                            bod = n.Body[int.Parse(h[4])], smer = new Vec3D(Cislo(h[5]), Cislo(h[6]), Cislo(h[7]))
                        });
                        break;
                }
            }
            // Zrus then drops the selection and pending items, which refer to objects of the old
            // drawing.
            c = n;
            Zrus();
            Paint();
        }

        //POMOCNE METODY

        //Pixelu na mm
        private float K()
        {
            // Pixels per mm; e.g. velikost.x = 800 and size.x = 400 give 2.
            return velikost.x / size.x;
        }

        private Vec2D Obraz(Vec3D p)
        {
            // The same mapping as Curve.Kresli, so hit testing matches what is drawn.
            return new Vec2D(start.x + K() * p.Skalar(osy.e1), start.y - K() * p.Skalar(osy.e2));
        }

        /// <summary>
        /// Novy bod pod ukazatelem m, s Krokem zarovnany na 10 mm. Souradnici n bere z bodu od, jinak 0;
        /// s Orto lezi na ose u nebo v z bodu od, podle toho, ke ktere je bliz.
        /// </summary>
        private Vec3D NovyBod(Vec2D m, Vec3D od)
        {
            // Converts the pointer to plane coordinates; e.g. start = (100,300), K = 2, m =
            // (163,241) gives u = 31.5, v = 29.5, and with Krok both round to 30.
            float u = (m.x - start.x) / K(), v = (start.y - m.y) / K(), n = 0;
            if (Status.Krok)
            {
                u = 10 * (float)Math.Round(u / 10);
                v = 10 * (float)Math.Round(v / 10);
            }
            if (od != null)
            {
                Vec2D o = osy.Promitni(od);
                // The new point keeps the depth of od along the plane normal, so a bar stays
                // parallel to the drawing plane.
                n = od.Skalar(osy.e3);
                // The larger offset from od decides the direction: a wider offset keeps u and
                // fixes v for a bar along u; a tie fixes u, giving a bar along v.
                if (Status.Orto && Math.Abs(u - o.x) > Math.Abs(v - o.y))
                {
                    v = o.y;
                }
                else if (Status.Orto)
                {
                    u = o.x;
                }
            }
            return u * osy.e1 + v * osy.e2 + n * osy.e3;
        }

        //Vyber do 8 px: sila, pak vazba, pak bod, pak prut
        private object Najdi(Vec2D m)
        {
            // Forces and supports sit on points, so they are tested first; otherwise the point
            // beneath them would always be picked.
            object nalez = c.Sily.Find(s => new Vec2D(Obraz(s.bod), m).Norm() <= 8);
            nalez = nalez ?? c.Vazby.Find(v => new Vec2D(Obraz(v.bod), m).Norm() <= 8);
            nalez = nalez ?? NajdiBod(m);
            return nalez ?? NajdiUsecku(m);
        }

        //Nejblizsi bod do 8 px
        private Vec3D NajdiBod(Vec2D m)
        {
            Vec3D nalez = null;
            float d = 8;
            foreach (Vec3D p in c.Body)
            {
                float dp = new Vec2D(Obraz(p), m).Norm();
                // Using <= lets a later point at the same distance win, and the limit shrinks so
                // the nearest point is kept.
                if (dp <= d)
                {
                    d = dp;
                    nalez = p;
                }
            }
            return nalez;
        }

        //Prvni prut do 8 px
        private Usecka NajdiUsecku(Vec2D m)
        {
            return c.Usecky.Find(u =>
            {
                Vec2D a = Obraz(u.A), ab = new Vec2D(a, Obraz(u.B)), am = new Vec2D(a, m);
                float l2 = ab.x * ab.x + ab.y * ab.y;
                // Projects m onto the segment with t clamped to [0,1]; e.g. a = (0,0), b =
                // (100,0), m = (50,6) gives t = 0.5 and distance 6, a hit. A zero-length bar is
                // measured from a.
                float t = l2 > 0 ? Math.Max(0, Math.Min(1, (am.x * ab.x + am.y * ab.y) / l2)) : 0;
                return new Vec2D(am.x - t * ab.x, am.y - t * ab.y).Norm() <= 8;
            });
        }

        private void Kotuj(Usecka u)
        {
            kotovana = u;
            // The kind of dimension comes from the current mode, so SetStav must set stav before
            // calling this.
            kotaD = stav == Stav.KotaD;
            nactiHodnotuKoty = true;
        }

        /// <summary>
        /// Kota D posune koncovy bod podel prutu na delku HodnotaKoty; kota XYZ ho posune podel osy
        /// roviny (u nebo v), na ktere je prut delsi, na rozmer HodnotaKoty.
        /// </summary>
        private void AplikujKotu()
        {
            Vec3D d = kotovana.B - kotovana.A, posun;
            if (kotaD)
            {
                kotovana.Kota = 2;
                // Rescales the bar to the given length while keeping A; e.g. d = (30,40,0),
                // HodnotaKoty = 100 gives posun = (30,40,0), so B ends at A + (60,80,0).
                posun = HodnotaKoty * d.Jednotkovy() - d;
            }
            else
            {
                // The axis with the larger projection of the bar wins, e1 on a tie; for d =
                // (30,40) in XY that is e2 with l = 40.
                Vec3D osa = Math.Abs(d.Skalar(osy.e1)) >= Math.Abs(d.Skalar(osy.e2)) ? osy.e1 : osy.e2;
                float l = d.Skalar(osa);
                kotovana.Kota = 1;
                kotovana.KotaOsa = osa;
                // The sign of l is kept, so l = 40 and 100 move B by 60 along the axis, while l =
                // -40 moves it by -60, giving -100.
                posun = ((l < 0 ? -HodnotaKoty : HodnotaKoty) - l) * osa;
            }
            Vec3D b = kotovana.B + posun;
            // B's coordinates are changed in place, so every bar, support and force sharing that
            // point moves with it.
            kotovana.B.x = b.x;
            kotovana.B.y = b.y;
            kotovana.B.z = b.z;
            kotovana = null;
        }

        /// <summary>
        /// Smer sily F: Kolma = prvni prut v jejim bode otoceny o -90 stupnu v rovine, jinak -v.
        /// Osa Mo je normala roviny n, osa Mk prvni prut v bode.
        /// </summary>
        private void NastavSmer(Sila s)
        {
            Usecka u = c.PrvniUsecka(s.bod);
            if (s.typ == Sila.Typ.Mo)
            {
                s.smer = new Vec3D(osy.e3);
            }
            else if (s.typ == Sila.Typ.Mk && u != null)
            {
                s.smer = u.Smer();
            }
            else if (s.typ == Sila.Typ.F && s.Kolma && u != null)
            {
                Vec2D d = osy.Promitni(u.Smer());
                // Rotates the projected bar direction by -90 degrees in the plane; a bar along e1
                // gives -e2, pointing down on screen.
                s.smer = (d.y * osy.e1 - d.x * osy.e2).Jednotkovy();
            }
            else
            {
                // The fallback is straight down in the view, also for Mk or a perpendicular F when
                // no bar ends at the point.
                s.smer = -1 * osy.e2;
            }
        }

        //Zrusi rozkreslenou usecku, cekajici kotu a vyber
        private void Zrus()
        {
            zacatek = null;
            kotovana = null;
            nactiHodnotuKoty = false;
            vybrany = null;
            novaSila = null;
            tahSily = false;
        }

        private static float Cislo(string s)
        {
            // The invariant culture accepts the dot decimals that Radek writes on any system
            // locale.
            return float.Parse(s, CultureInfo.InvariantCulture);
        }

        private static string Radek(params object[] hodnoty)
        {
            // Floats use the round-trip format so Load restores them exactly; enums and bools are
            // written by name, which Enum.Parse and bool.Parse read back.
            return string.Join(" ", hodnoty.Select(h => h is float ? ((float)h).ToString("R", CultureInfo.InvariantCulture) : h.ToString()));
        }
    }
}
