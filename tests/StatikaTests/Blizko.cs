/*
 * Treats two floats as equal when they differ by at most the given absolute tolerance.
 */
using System;
using System.Collections.Generic;

namespace StatikaTests
{
    //Porovnani cisel s toleranci
    class Blizko : IEqualityComparer<float>
    {
        private float tolerance;

        public Blizko(float tolerance)
        {
            this.tolerance = tolerance;
        }

        public bool Equals(float a, float b)
        {
            return Math.Abs(a - b) <= tolerance;
        }

        /// <summary>
        /// A constant hash keeps near-equal values in one bucket.
        /// </summary>
        public int GetHashCode(float a)
        {
            return 0;
        }
    }
}
