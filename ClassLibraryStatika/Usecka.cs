namespace ClassLibraryStatika
{
    //Prut mezi dvema sdilenymi body A a B
    public class Usecka
    {
        public Vec3D A, B;
        public Profile profil;
        //Kota: 0 zadna, 1 kota XYZ podel osy KotaOsa, 2 kota D (delka)
        public int Kota;
        public Vec3D KotaOsa;

        public Usecka(Vec3D a, Vec3D b, Profile profil)
        {
            A = a;
            B = b;
            this.profil = profil;
        }

        public Vec3D Smer()
        {
            return (B - A).Jednotkovy();
        }
    }
}
