/*
 * Checks that a Baze rotation projects 3D points to the expected 2D coordinates, then paints a
 * one-point Curve with Graf3D in both 2D and 3D modes and samples pixels of the bitmap.
 */
using System.Drawing;
using ClassLibraryStatika;
using Xunit;

namespace StatikaTests
{
    public class Graf3DTesty
    {
        [Fact]
        public void BodSePromitneTamKdeRikaBaze()
        {
            //natoceni nejdriv kolem x, pak kolem z
            Vec2D p = new Baze(new Vec3D(90, 0, 90)).Promitni(new Vec3D(0, 100, 50));
            Assert.Equal(new[] { 100f, 50f }, new[] { p.x, p.y }, new Blizko(0.001f));

            Curve c = new Curve();
            c.Body.Add(new Vec3D(0, 20, 10));
            foreach (bool je2D in new[] { true, false })
            {
                Bitmap obraz = new Bitmap(400, 200);
                // The point (0, 20, 10) projects to (20, 10); scaled by 2 around (200, 100), with
                // screen y pointing down, it lands on pixel (240, 80).
                new Graf3D(new Vec2D(400, 200), new Vec2D(200, 100), new Baze(new Vec3D(90, 0, 90)), Graphics.FromImage(obraz), c, je2D).Paint();
                //k = 2, pocatek (200, 100)
                Assert.Equal(Color.Black.ToArgb(), obraz.GetPixel(240, 80).ToArgb());
                //osa z vede nahoru
                Assert.Equal(je2D ? SystemColors.InactiveCaption.ToArgb() : Color.Gray.ToArgb(), obraz.GetPixel(200, 75).ToArgb());
            }
        }
    }
}
