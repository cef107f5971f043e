using System.Drawing;

namespace ClassLibraryStatika
{
    //Prostorovy pohled na konstrukci v dolnim panelu
    public class Graf3D
    {
        private Vec2D velikost, scale;
        private Baze baze;
        private Graphics g;
        private Curve c;
        private bool je2D;

        public Graf3D(Vec2D velikost, Vec2D scale, Baze baze, Graphics g, Curve c, bool je2D)
        {
            this.velikost = velikost;
            this.scale = scale;
            this.baze = baze;
            this.g = g;
            this.c = c;
            this.je2D = je2D;
        }

        /// <summary>
        /// Osy (u 2D bez osy z), pruty, body, vazby a sily promitnute bazi, k = velikost.x / scale.x,
        /// pocatek ve stredu panelu.
        /// </summary>
        public void Paint()
        {
            float k = velikost.x / scale.x, d = 0.1f * scale.x;
            Vec2D stred = 0.5f * velikost;
            g.Clear(SystemColors.InactiveCaption);
            Vec3D[] osy = { new Vec3D(d, 0, 0), new Vec3D(0, d, 0), new Vec3D(0, 0, d) };
            string[] nazvy = { "x", "y", "z" };
            for (int i = 0; i < (je2D ? 2 : 3); i++)
            {
                PointF konec = new PointF(stred.x + k * osy[i].Skalar(baze.e1), stred.y - k * osy[i].Skalar(baze.e2));
                g.DrawLine(Pens.Gray, stred.x, stred.y, konec.X, konec.Y);
                g.DrawString(nazvy[i], SystemFonts.DefaultFont, Brushes.Gray, konec);
            }
            c.Kresli(g, baze, stred, k, null);
        }
    }
}
