/*
 * Moves a brick course up or down so that it lines up with the course spacing, measured from a
 * reference height, and stays under the wall's maximum height. It also supplies point-coordinate
 * selectors and small matching helpers. AlignCourseToHeight changes the caller's start point, end
 * point and course height through ref parameters, and it reads shared plugin state from
 * structuresData and wallLimits. MaxPointX keeps its selector in a static field that it fills on
 * first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using pelnovel;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;

namespace TelbeTec
{	
	public partial class ModelPlugin : PluginBase
	{
		#region Methods
		private void AlignCourseToHeight(Point StartPoint, ref Point bricStart, ref Point bricEnd, 
			Part wallPart, bool stateVertical, double brickHeight, double brickWidth, double distanceBetweenBricks, double wallHeight, ref double mainHeight, 
			double instatcePointHeight, bool isRemoveMinHeight, double point4height)
		{
			// A zero course height falls back to the brick height, so the shifts and the modulo
			// below work with a real course height.
			if (Compare.ZR(mainHeight))
			{
				mainHeight = brickHeight;
			}

			// Snapping to the spacing runs only for a course that starts at StartPoint's height.
			if (Compare.EQ(StartPoint.Z, bricStart.Z))
			{
				double dist = Math.Abs(Math.Abs(point4height - Math.Round(StartPoint.Z, 5)));
				if (Compare.GT(structuresData.TypeDistance, 0))
				{
					dist -= distanceBetweenBricks;
				}
				// The remainder is the offset into one brick-plus-joint step. For example, brick
				// 65, joint 10 and distance 100 give 25, so the branch further down lifts both
				// points by 40.
				double remainder = dist % (brickHeight + distanceBetweenBricks);
				double dist1, dist2;
				if (Compare.EQ(remainder, brickHeight))
				{
					if (structuresData.CornerTypeBrick == Types.NCorners.ForOutside)
					{
						bricStart.Z += mainHeight + distanceBetweenBricks;
						bricEnd.Z += mainHeight + distanceBetweenBricks;
					}
				}
				else if (Compare.GT(remainder, brickHeight))
				{
					// Here the remainder falls inside the joint. For example, distance 145 gives
					// 70, so non-outside corners drop by 5, while outside corners rise by
					// mainHeight plus (10 + mainHeight - 70).
					if (structuresData.CornerTypeBrick == Types.NCorners.ForOutside)
					{
						dist2 = distanceBetweenBricks + mainHeight - remainder;
						bricStart.Z += mainHeight + dist2;
						bricEnd.Z += mainHeight + dist2;
					}
					else
					{
						dist1 = remainder - brickHeight;
						bricStart.Z -= dist1;
						bricEnd.Z -= dist1;
					}
				}
				else if (Compare.GT(remainder, 0))
				{
					dist1 = brickHeight - remainder;
					bricStart.Z += dist1;
					bricEnd.Z += dist1;
				}
				else if (Compare.ZR(remainder))
				{
					if (structuresData.CornerTypeBrick == Types.NCorners.ForOutside)
					{
						bricStart.Z += (mainHeight);
						bricEnd.Z += mainHeight;
					}
					else
					{
						bricStart.Z -= distanceBetweenBricks;
						bricEnd.Z -= distanceBetweenBricks;
					}
				}
			}

			// When the course starts above the wall's maximum height, the overshoot modulo one
			// step is trimmed from both points and from mainHeight, but only when it lies strictly
			// between zero and the brick height.
			if (Compare.GT(bricStart.Z, wallLimits.MaximumHeight))
			{
				double remover = Math.Abs(wallLimits.MaximumHeight - bricStart.Z);
				double newRemainder = Math.Round(remover % (distanceBetweenBricks + mainHeight), 5);
				if (Compare.LT(newRemainder, brickHeight))
				{
					if (Compare.GT(newRemainder, 0))
					{
						bricStart.Z -= newRemainder;
						bricEnd.Z -= newRemainder;
						mainHeight = mainHeight - newRemainder;
					}
				}
			}
		}

		/// <summary>
		/// Each of these selectors returns one coordinate (X, or Z for GetPointZ) and fits
		/// Func&lt;Point, double&gt;.
		/// </summary>
		private static double GetStartX(Point point)
		{
			return point.X;
		}

		private static double GetEndX(Point point)
		{
			return point.X;
		}

		private static double GetOriginX(Point point)
		{
			return point.X;
		}

		private static double GetPointZ(Point point)
		{
			return point.Z;
		}

		private static double GetCornerX(Point point)
		{
			return point.X;
		}

		private static double GetNodeX(Point point)
		{
			return point.X;
		}

		private static double GetAnchorX(Point point)
		{
			return point.X;
		}

		private static double GetSnapX(Point point)
		{
			return point.X;
		}

		private static double MaxPointX(List<Point> points)
		{
			if (maxXSelector2 == null)
			{
				maxXSelector2 = SelectX;
			}
			// Max throws InvalidOperationException on an empty list.
			return points.Max(maxXSelector2);
		}

		// The cached selector MaxPointX fills on its first call.
		private static Func<Point, double> maxXSelector2;

		private static double SelectX(Point point)
		{
			return point.X;
		}
		#endregion

		private sealed class ExtentBounds
		{
			public double TargetX;
			public double TargetZ;

			/// <summary>
			/// Both checks use Compare.EQ rather than ==, so they follow whatever double comparison
			/// Compare applies.
			/// </summary>
			public bool MatchesX(Point point)
			{
				return Compare.EQ(TargetX, point.X);
			}

			public bool MatchesZ(Point point)
			{
				return Compare.EQ(TargetZ, point.Z);
			}
		}

		/// <summary>
		/// Holds one layer's data so that MatchesLayer can pick out layouts by layer name.
		/// </summary>
		private sealed class BrickRowContext
		{
			public BrickLayerData LayerData;

			public bool MatchesLayer(CourseLayout layout)
			{
				return layout.LayerName.Equals(LayerData.Layer);
			}
		}

		private enum AxisDirection
		{
			None = 0,
			Lower = 1,
			Upper = 2,
			// The names the callers use. FindClosestRowIndex tells only Up (rows above), Down (rows below) and Both
			// (either side, i.e. no direction: None) apart: the vertical names go with Up/Down, the horizontal ones
			// (X, Z, Horizontal, Left, Right, Forward, Backward) take Both.
			Up = Upper,
			Top = Upper,
			Down = Lower,
			Bottom = Lower,
			/// <summary>
			/// The aliases share numeric values, so a switch cannot list, for example, Up and Upper
			/// as separate cases.
			/// </summary>
			Both = None,
			X = Both,
			Z = Both,
			Horizontal = Both,
			Left = Both,
			Right = Both,
			Forward = Both,
			Backward = Both,
		}
	}
}
