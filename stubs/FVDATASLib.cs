// Stand-in for the Zenlano library's data objects (FVDATASLib), which can't be had here: the rectangle that the
// ROI control, the gray filter and the display take, its corners as double.
namespace FVDATASLib
{
	public interface FvRectangle
	{
		double xs { get; set; }
		double ys { get; set; }
		double xe { get; set; }
		double ye { get; set; }
	}

	public class FvRectangleClass : FvRectangle
	{
		public double xs { get; set; }
		public double ys { get; set; }
		public double xe { get; set; }
		public double ye { get; set; }
	}
}
