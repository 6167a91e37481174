using System;

namespace BiDCDCConvertor
{
    /// <summary>
    /// Complex number for the Bode scan: the DFT pair of a sample and the loop response built
    /// from it.
    /// </summary>
    public class Complex
    {
        private double real;
        private double image;

        public Complex(double real, double image)
        {
            this.real = real;
            this.image = image;
        }

        public Complex(double real) : this(real, 0)
        {
        }

        public static Complex operator +(Complex a, Complex b)
        {
            return new Complex(a.real + b.real, a.image + b.image);
        }

        public static Complex operator /(Complex a, Complex b)
        {
            double d = b.real * b.real + b.image * b.image;
            return new Complex((a.real * b.real + a.image * b.image) / d, (a.image * b.real - a.real * b.image) / d);
        }

        public double GetRealPart()
        {
            return real;
        }

        public double GetImagePart()
        {
            return image;
        }

        public double GetModul()
        {
            return Math.Sqrt(real * real + image * image);
        }

        /// <summary>
        /// Angle in radians, from -π to π.
        /// </summary>
        public double GetAngle()
        {
            return Math.Atan2(image, real);
        }
    }
}
