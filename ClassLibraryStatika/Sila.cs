namespace ClassLibraryStatika
{
    //Zatizeni: sila F [N], ohybovy moment Mo nebo kroutici moment Mk [Nm]
    public class Sila
    {
        public enum Typ { F, Mo, Mk }

        public Typ typ;
        public float Hodnota;
        public bool Kolma;

        //Umistena sila: jeji bod a jednotkovy smer (F) nebo osa (Mo, Mk)
        public Vec3D bod, smer;

        public Sila()
        {
            typ = Typ.F;
            Hodnota = 100;
            Kolma = true;
        }
    }
}
