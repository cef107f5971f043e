/*
 * Builds the program's real main form, shows it and drives it by reflection, reading private
 * fields by name and invoking private event handlers with the form as sender. The mouse helpers
 * turn plane millimetres into panel pixels from the editor's private start and velikost fields.
 * The assembly attribute makes xUnit run the tests one at a time.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryStatika;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace StatikaTests
{
    //Formular tak, jak ho sestavi program, a volani jeho obsluh udalosti
    class Formular : IDisposable
    {
        public Statika.Statika F = new Statika.Statika();

        public Formular()
        {
            F.Show();
        }

        public T Pole<T>(string nazev)
        {
            // A misspelled field name makes GetField return null, so GetValue throws; a wrong T
            // throws on the cast.
            return (T)typeof(Statika.Statika).GetField(nazev, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(F);
        }

        public Graf2D Graf
        {
            get { return Pole<Graf2D>("graf2D"); }
        }

        public Curve Vykres
        {
            get { return Graf.GetCurve(); }
        }

        public void Volej(string obsluha, EventArgs e = null)
        {
            // The argument must match the handler's parameter type or Invoke throws; null becomes
            // EventArgs.Empty.
            typeof(Statika.Statika).GetMethod(obsluha, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(F, new object[] { F, e ?? EventArgs.Empty });
        }

        //Klik na polozku rozbalovaciho tlacitka
        public void Vyber(string obsluha, string polozka)
        {
            Volej(obsluha, new ToolStripItemClickedEventArgs(Pole<ToolStripItem>(polozka)));
        }

        public void Klavesa(Keys k)
        {
            Volej("Statika_KeyDown", new KeyEventArgs(k));
        }

        //Mys v bode (u, v) roviny v mm
        public void Mys(string obsluha, float u, float v)
        {
            Vec2D start = PoleGrafu("start");
            // Pixels per millimetre: if velikost.x equals Size.x, k = 1 and u = 50 lands 50 pixels
            // right of start.
            float k = PoleGrafu("velikost").x / Graf.Size.x;
            // v is subtracted because screen y grows downward, and both coordinates are rounded to
            // whole pixels.
            Volej(obsluha, new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(start.x + k * u), (int)Math.Round(start.y - k * v), 0));
        }

        private Vec2D PoleGrafu(string nazev)
        {
            return (Vec2D)typeof(Graf2D).GetField(nazev, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Graf);
        }

        public void Klik(float u, float v)
        {
            Mys("panelSt2D_MouseDown", u, v);
            Mys("panelSt2D_MouseUp", u, v);
        }

        public void Prut(float u1, float v1, float u2, float v2)
        {
            Volej("tSB2Usecka_Click");
            Klik(u1, v1);
            Klik(u2, v2);
        }

        public void Dispose()
        {
            F.Dispose();
        }
    }
}
