/*
 * Holds a color as four bytes that convert to and from System.Drawing.Color, builds colors from
 * hue, saturation and lightness in 0..1, and reads those back through Color.
 */
using System;
using System.Drawing;

namespace RenneNex.Utilities.ColorUtilities
{
	public class ColorRGB
	{
		public byte R;
		public byte G;
		public byte B;
		public byte A;

		/// <summary>
		/// The default is opaque white.
		/// </summary>
		public ColorRGB()
		{
			R = 255;
			G = 255;
			B = 255;
			A = 255;
		}

		public ColorRGB(Color value)
		{
			R = value.R;
			G = value.G;
			B = value.B;
			A = value.A;
		}

		public static implicit operator Color(ColorRGB rgb)
		{
			return Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
		}

		public static explicit operator ColorRGB(Color c)
		{
			return new ColorRGB(c);
		}

		public static ColorRGB FromHSL(double H, double S, double L)
		{
			return FromHSLA(H, S, L, 1d);
		}

		public static ColorRGB FromHSLA(double H, double S, double L, double A)
		{
			// Only values above 1 are clamped; a negative A, or a channel outside 0..1, makes
			// Convert.ToByte throw.
			if (A > 1d)
				A = 1d;

			double red = L;
			double green = L;
			double blue = L;
			double max = L <= 0.5 ? L * (1d + S) : L + S - L * S;
			// For L = 0, max is 0, so the hue math is skipped, which avoids dividing by zero, and
			// the channels stay at L.
			if (max > 0d)
			{
				double min = L + L - max;
				double saturation = (max - min) / max;
				// A full turn (H=1) is hue 0, red.
				H = H % 1d * 6d;
				// Splits the hue into six 60-degree sectors.
				int sextant = (int)H;
				double fraction = H - sextant;
				// For H = 0.25, S = 1 and L = 0.5: H becomes 1.5, giving sextant 1 and fraction
				// 0.5; max is 1 and min is 0, so falling is 0.5, and the result is (128, 255, 0).
				double delta = max * saturation * fraction;
				double rising = min + delta;
				double falling = max - delta;
				switch (sextant)
				{
					case 0:
						red = max;
						green = rising;
						blue = min;
						break;
					case 1:
						red = falling;
						green = max;
						blue = min;
						break;
					case 2:
						red = min;
						green = max;
						blue = rising;
						break;
					case 3:
						red = min;
						green = falling;
						blue = max;
						break;
					case 4:
						red = rising;
						green = min;
						blue = max;
						break;
					case 5:
						red = max;
						green = min;
						blue = falling;
						break;
				}
			}
			return new ColorRGB()
			{
				R = Convert.ToByte(red * 255d),
				G = Convert.ToByte(green * 255d),
				B = Convert.ToByte(blue * 255d),
				A = Convert.ToByte(A * 255d)
			};
		}

		public float H
		{
			// GetHue returns degrees, so dividing by 360 puts the hue in the same 0..1 range that
			// FromHSL takes.
			get { return ((Color)this).GetHue() / 360f; }
		}

		public float S
		{
			get { return ((Color)this).GetSaturation(); }
		}

		public float L
		{
			get { return ((Color)this).GetBrightness(); }
		}
	}
}
