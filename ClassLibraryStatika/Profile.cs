using System;

namespace ClassLibraryStatika
{
    //Prurez prutu: tvar a rozmery na zacatku (a1, b1) a na konci (a2, b2), -1 = nezadano
    public class Profile
    {
        public enum Tvar { nic = -1, kruh, ctverec, obdelnik }

        public Tvar tvar;
        public float a1, b1, a2, b2;
        //Konstantni prurez; NeurcitaRovnost = jeste nevybrano
        public bool Rovnost, NeurcitaRovnost;

        public Profile()
        {
            tvar = Tvar.nic;
            a1 = b1 = a2 = b2 = -1;
            Rovnost = false;
            NeurcitaRovnost = true;
        }

        public Profile(Profile p)
        {
            tvar = p.tvar;
            a1 = p.a1;
            b1 = p.b1;
            a2 = p.a2;
            b2 = p.b2;
            Rovnost = p.Rovnost;
            NeurcitaRovnost = p.NeurcitaRovnost;
        }

        public int GetTvar()
        {
            return (int)tvar;
        }

        //PRUREZOVE CHARAKTERISTIKY v miste t od 0 (zacatek) do 1 (konec), 0 bez profilu

        //Plocha S
        public float S(float t)
        {
            float a, b;
            if (!Rozmery(t, out a, out b)) return 0;
            return tvar == Tvar.kruh ? (float)Math.PI * a * a : a * b;
        }

        //Modul v ohybu Wo
        public float Wo(float t)
        {
            float a, b;
            if (!Rozmery(t, out a, out b)) return 0;
            return tvar == Tvar.kruh ? (float)Math.PI * a * a * a / 4 : Math.Min(a, b) * a * b / 6;
        }

        //Modul v krutu Wk
        public float Wk(float t)
        {
            float a, b;
            if (!Rozmery(t, out a, out b)) return 0;
            return tvar == Tvar.kruh ? (float)Math.PI * a * a * a / 2 : 0.208f * Math.Min(a, b) * a * b;
        }

        /// <summary>
        /// Rozmery v miste t; u nekonstantniho prurezu linearne od a1, b1 k a2, b2. Kruh ma polomer a,
        /// ctverec stranu a (b = a). Vraci false, kdyz tvar nebo rozmer chybi.
        /// </summary>
        private bool Rozmery(float t, out float a, out float b)
        {
            bool konstantni = Rovnost || NeurcitaRovnost;
            a = konstantni ? a1 : a1 + (a2 - a1) * t;
            b = tvar != Tvar.obdelnik ? a : (konstantni ? b1 : b1 + (b2 - b1) * t);
            return tvar != Tvar.nic && a > 0 && b > 0;
        }
    }
}
