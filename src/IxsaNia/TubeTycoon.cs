/*
 * Shortens a float for display by its size: below 1000 the rounded whole number, below 10000 the
 * digits with a space after the first, and above that the leading digits of the rounded text with
 * a point and a K, M or Mld suffix, cutting later digits without rounding.
 */
namespace IxsaNia
{
	public class TubeTycoon
	{
		public static string ZamianaStrukturyLiczby(float zmien)
		{
			string result;
			if (zmien < 1000f)
			{
				result = string.Empty + zmien.ToString("f0");
			}
			else if (zmien < 10000f)
			{
				string text = string.Empty + zmien.ToString("f0");
				// Digits are picked by position from the rounded text, so 4321 gives "4 321".
				result = string.Concat(new object[]
				{
					text[0],
					' ',
					text[1],
					text[2],
					text[3]
				});
			}
			else if (zmien < 1000000f)
			{
				if (zmien < 100000f)
				{
					string text2 = string.Empty + zmien.ToString("f0");
					// Example: 45678 gives "45.6 K"; the 7 and 8 are dropped, not rounded.
					result = string.Concat(new object[]
					{
						text2[0],
						string.Empty,
						text2[1],
						'.',
						text2[2],
						" K"
					});
				}
				else
				{
					string text3 = string.Empty + zmien.ToString("f0");
					result = string.Concat(new object[]
					{
						text3[0],
						string.Empty,
						text3[1],
						string.Empty,
						text3[2],
						'.',
						text3[3],
						" K"
					});
				}
			}
			else if (zmien < 10000000f)
			{
				string text4 = string.Empty + zmien.ToString("f0");
				// Example: 4567890 gives "4.56 M", keeping two digits after the point.
				result = string.Concat(new object[]
				{
					text4[0],
					'.',
					text4[1],
					string.Empty,
					text4[2],
					" M"
				});
			}
			else if (zmien < 100000000f)
			{
				string text5 = string.Empty + zmien.ToString("f0");
				result = string.Concat(new object[]
				{
					text5[0],
					string.Empty,
					text5[1],
					'.',
					text5[2],
					" M"
				});
			}
			else if (zmien < 1000000000f)
			{
				string text6 = string.Empty + zmien.ToString("f0");
				result = string.Concat(new object[]
				{
					text6[0],
					string.Empty,
					text6[1],
					string.Empty,
					text6[2],
					'.',
					text6[3],
					" M"
				});
			}
			else if (zmien < 1E+10f)
			{
				string text7 = string.Empty + zmien.ToString("f0");
				result = string.Concat(new object[]
				{
					text7[0],
					'.',
					text7[1],
					string.Empty,
					text7[2],
					" Mld"
				});
			}
			else if (zmien < 1E+11f)
			{
				string text8 = string.Empty + zmien.ToString("f0");
				result = string.Concat(new object[]
				{
					text8[0],
					string.Empty,
					text8[1],
					'.',
					text8[2],
					" Mld"
				});
			}
			else
			{
				// Values from 1E+11 up, infinity, and NaN (which fails every comparison) all land
				// here.
				result = ">100 Mld";
			}
			return result;
		}
	}
}
