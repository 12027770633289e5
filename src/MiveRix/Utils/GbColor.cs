/*
 * Defines a fixed palette of named System.Drawing colors as static readonly fields. The struct
 * carries no instance data, so the colors are read through the type name.
 */
using System.Drawing;

namespace MiveRix.Utils
{
    public struct GbColor
    {
        public static readonly Color Bianco = Color.White;
        
        /// <summary>
        /// FromArgb with three arguments sets red, green and blue and leaves alpha at 255, so every
        /// custom color here is fully opaque.
        /// </summary>
        public static readonly Color Arancioncino = Color.FromArgb(255, 224, 192);
        public static readonly Color MarroneFormula =Color.FromArgb(255, 231, 206);
        public static readonly Color CelesteQuery = Color.FromArgb(235, 255, 255);
        public static readonly Color GialloInput = Color.FromArgb(255, 254, 216);
        public static readonly Color Grigino = Color.FromArgb(240, 240, 240);

        public static readonly Color GrigioChiarissimo = Color.WhiteSmoke;

        /// <summary>
        /// Colore grigio scuro
        /// </summary>
        public static readonly Color GrigioScuro = Color.FromArgb(100, 100, 100);

        public static readonly Color VerdeScuro = Color.Green;
        public static readonly Color VerdeSperanza = Color.FromArgb(144, 238, 144);
        public static readonly Color VerdeTabella = Color.FromArgb(192, 255, 185);

        public static readonly Color RossoChiaro = Color.Salmon;

    }
}
