/*
 * Applies a 3x3 convolution kernel to a bitmap one pixel at a time. ConvolutionMatrix holds the
 * weights, a divisor and an added offset, and Convolution3x3 writes its results into a clone of
 * the source. ReadListsResult is an unrelated holder for a success flag and error text.
 */
using System.Drawing;

namespace ConvertPowerpointToEXE4dots
{
	public class ReadListsResult
	{
		public bool Success = true;
		public string err = "";
	}


	/// <summary>
	/// ConvolutionMatrix Class
	/// </summary>
	public class ConvolutionMatrix
	{
		public double[,] Matrix;
		public int MatrixSize = 3;
		public double Factor = 1;
		/// <summary>
		/// With the default Factor 1, every output channel is the weighted sum plus one.
		/// </summary>
		public double Offset = 1;

		public ConvolutionMatrix(int size)
		{
			MatrixSize = size;
			Matrix = new double[size, size];
		}
		/// <summary>
		/// set all the matrix values to this value 
		/// </summary>
		/// <param name="value"></param>
		public void SetAll(double value)
		{
			for (int i = 0; i < MatrixSize; i++)
			{
				for (int j = 0; j < MatrixSize; j++)
				{
					Matrix[i, j] = value;
				}
			}
		}
	}
	/// <summary>
	/// ConvolutionHelper Class
	/// </summary>
	public class ConvolutionHelper
	{
		/// <summary>
		/// Reads only from b, so filtered pixels never feed later neighbourhoods. The one-pixel
		/// border keeps its colours, and images under 3 pixels wide or high come back unchanged.
		/// </summary>
		public static Bitmap Convolution3x3(Bitmap b, ConvolutionMatrix m)
		{
			Bitmap newImg = (Bitmap)b.Clone();
			Color[,] pixel = new Color[3, 3];
			int A, R, G, B;

			for (int y = 0; y < b.Height - 2; y++)
			{
				for (int x = 0; x < b.Width - 2; x++)
				{
					// pixel[i, j] is the pixel at (x + i, y + j), so the first kernel index is
					// horizontal, and only the top-left 3x3 of a larger matrix is used.
					pixel[0, 0] = b.GetPixel(x, y);
					pixel[0, 1] = b.GetPixel(x, y + 1);
					pixel[0, 2] = b.GetPixel(x, y + 2);
					pixel[1, 0] = b.GetPixel(x + 1, y);
					pixel[1, 1] = b.GetPixel(x + 1, y + 1);
					pixel[1, 2] = b.GetPixel(x + 1, y + 2);
					pixel[2, 0] = b.GetPixel(x + 2, y);
					pixel[2, 1] = b.GetPixel(x + 2, y + 1);
					pixel[2, 2] = b.GetPixel(x + 2, y + 2);

					// Alpha is copied from the centre pixel, not convolved.
					A = pixel[1, 1].A;

					// With SetAll(1), Factor 9, Offset 0 and nine neighbours of R = 90, 810 / 9
					// gives 90. The result is truncated and clamped to 0..255.
					R = (int)(((pixel[0, 0].R * m.Matrix[0, 0]) + (pixel[1, 0].R * m.Matrix[1, 0]) +
						(pixel[2, 0].R * m.Matrix[2, 0]) + (pixel[0, 1].R * m.Matrix[0, 1]) +
						(pixel[1, 1].R * m.Matrix[1, 1]) + (pixel[2, 1].R * m.Matrix[2, 1]) +
						(pixel[0, 2].R * m.Matrix[0, 2]) + (pixel[1, 2].R * m.Matrix[1, 2]) +
						(pixel[2, 2].R * m.Matrix[2, 2])) / m.Factor + m.Offset);
					if (R < 0) { R = 0; } else if (R > 255) { R = 255; }

					G = (int)(((pixel[0, 0].G * m.Matrix[0, 0]) + (pixel[1, 0].G * m.Matrix[1, 0]) +
						(pixel[2, 0].G * m.Matrix[2, 0]) + (pixel[0, 1].G * m.Matrix[0, 1]) +
						(pixel[1, 1].G * m.Matrix[1, 1]) + (pixel[2, 1].G * m.Matrix[2, 1]) +
						(pixel[0, 2].G * m.Matrix[0, 2]) + (pixel[1, 2].G * m.Matrix[1, 2]) +
						(pixel[2, 2].G * m.Matrix[2, 2])) / m.Factor + m.Offset);
					if (G < 0) { G = 0; } else if (G > 255) { G = 255; }

					B = (int)(((pixel[0, 0].B * m.Matrix[0, 0]) + (pixel[1, 0].B * m.Matrix[1, 0]) +
						(pixel[2, 0].B * m.Matrix[2, 0]) + (pixel[0, 1].B * m.Matrix[0, 1]) +
						(pixel[1, 1].B * m.Matrix[1, 1]) + (pixel[2, 1].B * m.Matrix[2, 1]) +
						(pixel[0, 2].B * m.Matrix[0, 2]) + (pixel[1, 2].B * m.Matrix[1, 2]) +
						(pixel[2, 2].B * m.Matrix[2, 2])) / m.Factor + m.Offset);
					if (B < 0) { B = 0; } else if (B > 255) { B = 255; }

					newImg.SetPixel(x + 1, y + 1, Color.FromArgb(A, R, G, B));
				}
			}
			return newImg;
		}

	}
}
