using System.Windows;
using Tekla.Structures.Geometry3d;

namespace PelviNor
{
	/// <summary>
	/// Stores line coordinates and side on which the peak line was drawn
	/// </summary>
	public class PeakLines
	{
		/// <summary>
		/// Gets peak line
		/// </summary>
		public LineSegment topLine { get; private set; }

		/// <summary>
		/// Gets sides
		/// </summary>
		public string sides { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="PeakLines"/> class
		/// </summary>
		public PeakLines(LineSegment topLine, string sides)
		{
			this.topLine = topLine;
			this.sides = sides;
		}

		/// <summary>
		/// A side number is appended, after the resource separator, only when not already listed,
		/// so each side appears once.
		/// </summary>
		public void AddSide(int side)
		{
			if (!Tools.SidesContains(sides, side))
			{
				sides = sides + StringResources.GetString(15229) + side;
			}
		}
	}
}
