/*
 * Captures screen pixels into bitmaps and rescales bitmaps. CopyChart finds the screen position of
 * a TeeChart control's top-left corner and passes that point and the control's size to CopyScreen.
 * CopyScreen copies that rectangle from the screen and, in the overloads that take a file name,
 * also saves it in the given format. resizedImage draws a bitmap into a new one scaled by separate
 * X and Y factors.
 */
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart;

namespace CPDAexplorer
{
    /// <summary>
    /// Класс для копирования графиков и создания их копий
    /// </summary>
    public class Graph
    {
        public Graph()
        {
        }

        /// <summary>
        /// The new bitmap has S's size, and CopyFromScreen copies the screen area whose top-left
        /// corner is (xCopord, yCoord) into it at (0,0). Anything shown over that area on screen
        /// ends up in the image.
        /// </summary>
        public Bitmap CopyScreen(int xCopord, int yCoord, Size S, System.Drawing.Imaging.ImageFormat Format)
		{
		   Bitmap screen_Bitmap = new Bitmap(S.Width,S.Height);
			using(Graphics graphics = Graphics.FromImage(screen_Bitmap))
            {
                graphics.CopyFromScreen(xCopord,yCoord,0,0,S);
            }
			return screen_Bitmap;
		}
        /// <param name="xCopord">координаты Х верхнего угла копируемой области</param>
        /// <param name="yCoord">координаты Y верхнего угла копируемой области</param>
        /// <param name="S">размеры фрагмента в пикселях</param>
        /// <param name="Format">расширение</param>
        /// <param name="FileName">путь</param>
        public Bitmap CopyScreen(int xCopord, int yCoord, Size S, System.Drawing.Imaging.ImageFormat Format, string FileName)
		{
		    // Makes the same capture as the overload above, then saves the bitmap to FileName in
		    // Format and still returns it to the caller.
		    Bitmap screen_Bitmap = new Bitmap(S.Width, S.Height);
		    using (Graphics graphics = Graphics.FromImage(screen_Bitmap))
		    {
		        graphics.CopyFromScreen(xCopord, yCoord, 0, 0, S);
                if (graphics!=null)
		        screen_Bitmap.Save(FileName, Format);
            }
			return screen_Bitmap;
		}
        /// <param name="Format">задает формат возвращаемого изображения.</param>
        public Bitmap CopyChart(TChart Chart, System.Drawing.Imaging.ImageFormat Format)
		{
		    Graphics graf = Chart.CreateGraphics();
		    int xcoord = 0;
			int ycoord = 0;
			// PointToScreen turns the chart's client origin (0,0) into screen coordinates, which
			// is the corner CopyScreen starts from; the chart's Size gives the width and height to
			// copy.
			xcoord=Chart.PointToScreen(new Point(0, 0)).X;
			ycoord=Chart.PointToScreen(new Point(0, 0)).Y;
			Size S = Chart.Size;
			Bitmap Result = CopyScreen(xcoord, ycoord, S, Format);
			return Result;
		}
        /// <param name="Format">задает формат возвращаемого изображения.</param>
        /// <param name="FileName">путь</param>
        public Bitmap CopyChart(TChart Chart, System.Drawing.Imaging.ImageFormat Format, string FileName)
		{
		    Graphics graf = Chart.CreateGraphics();
		    int xcoord = 0;
			int ycoord = 0;
			xcoord=Chart.PointToScreen(new Point(0, 0)).X;
			ycoord=Chart.PointToScreen(new Point(0, 0)).Y;
			Size S = Chart.Size;
			Bitmap Result = CopyScreen(xcoord, ycoord, S, Format, FileName);
			return Result;
		}
		public  static Bitmap resizedImage(Bitmap inputImage,double scalefactorX, double scalefactorY)
		{
		     // The int casts truncate the target size. For example, a 300×200 image with factors
		     // 0.5 and 1.5 gives 150×300. A factor that makes the width or height 0 makes the
		     // Bitmap constructor throw.
		     Bitmap resizedImage = new Bitmap((int)(inputImage.Width*scalefactorX),(int)(inputImage.Height*scalefactorY));
		
			using (Graphics g = Graphics.FromImage(resizedImage))
			{
				g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
				g.DrawImage(inputImage, new Rectangle(0, 0, resizedImage.Width, resizedImage.Height), 0,0,inputImage.Width,inputImage.Height, GraphicsUnit.Pixel );
			}
		
			return resizedImage;
		}

        /// <summary>
        /// Works like the overload above, but uses the caller's interpolation mode instead of High.
        /// </summary>
        public static Bitmap resizedImage(Bitmap inputImage, double scalefactorX, double scalefactorY, System.Drawing.Drawing2D.InterpolationMode Imode)
        {
            Bitmap resizedImage = new Bitmap((int)(inputImage.Width * scalefactorX), (int)(inputImage.Height * scalefactorY));

            using (Graphics g = Graphics.FromImage(resizedImage))
            {
                g.InterpolationMode = Imode;
                g.DrawImage(inputImage, new Rectangle(0, 0, resizedImage.Width, resizedImage.Height), 0, 0, inputImage.Width, inputImage.Height, GraphicsUnit.Pixel);
            }
            return resizedImage;
        }
    }
}
