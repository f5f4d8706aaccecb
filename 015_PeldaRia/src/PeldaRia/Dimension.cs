/*
 * Turns a length into the text a drawing dimension would show for it. It inserts a temporary
 * straight dimension into the view, reads back its unformatted value, trims it and deletes the
 * dimension again. GetDistanceValue parses that text back into a number and falls back to the raw
 * input when parsing fails. The dimension attributes are loaded once from the stored name and
 * cached for every later call.
 */
namespace PeldaRia
{
	using System;

	using Tekla.Structures.Drawing;
	using Tekla.Structures.Drawing.UI;

	using pelnovel;

	using StraightDimensionSet = Tekla.Structures.Drawing.StraightDimensionSet;
	using StraightDimension = Tekla.Structures.Drawing.StraightDimension;
	using Point = Tekla.Structures.Geometry3d.Point;

	
	public class Dimension
	{
		/// <summary>
		/// Read only on the first access to GetDimensionAttributes, so it must be set before the
		/// first conversion; later changes have no effect because the attributes stay cached.
		/// </summary>
		private string dimensionName;
		private Tekla.Structures.Drawing.View view;
		private StraightDimensionSet.StraightDimensionSetAttributes dimensionAttributes;

		//Constructor
		public Dimension()
		{
		}

		#region Getters / Setters
		public string DimensionName
		{
			set { this.dimensionName = value; }
		}

		public Tekla.Structures.Drawing.View View
		{
			get { return this.view; }
			set { this.view = value; }
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Loads the set attributes by name on first access and keeps them. If loading throws,
		/// default attributes built with a null model object are cached instead, so every later
		/// access returns that same instance.
		/// </summary>
		private StraightDimensionSet.StraightDimensionSetAttributes GetDimensionAttributes
		{
			get
			{
				//Get dimension attributes
				if (dimensionAttributes == null)
				{
					ModelObject selectedModelObject = null;
					try
					{
						//Straight dimension attributes - contain all dimension attributes
						StraightDimension.StraightDimensionAttributes dimensionAttr = new StraightDimension.StraightDimensionAttributes();
						dimensionAttr.LoadAttributes(this.dimensionName);

						//If dimension name has StraightDimensionSetAttributes use it
						this.dimensionAttributes = new StraightDimensionSet.StraightDimensionSetAttributes(selectedModelObject);
						this.dimensionAttributes.LoadAttributes(this.dimensionName);
					}
					catch //If there is no StraightDimensionSetAttributes give a default value
					{
						this.dimensionAttributes = new StraightDimensionSet.StraightDimensionSetAttributes(selectedModelObject);
					}
				}
				return this.dimensionAttributes;
			}
		}

		#endregion
		#region Public methods

		/// <summary>
		/// The en-US culture makes '.' the decimal separator. If the text is not a parseable
		/// number, the original distance is returned unchanged.
		/// </summary>
		public double GetDistanceValue(double distance)
		{
			double value;
			System.Globalization.CultureInfo cult = new System.Globalization.CultureInfo("en-US");
			string dist = GetDistanceString(distance);
			try
			{
				double d = Convert.ToDouble(dist, cult);
				value = d;
			}
			catch
			{
				value = distance;
			}
			return value;
		}

        public string GetDistanceString(double distance)
		{
			string s;
			// Both branches end in break, so the body runs exactly once.
			do
			{
				double vect = distance;
				// Zero returns "0" without creating any dimension, so View is not needed in this
				// case.
				if (Compare.EQ(vect, 0))
				{
					s = "0";
					break;
				}
				else
				{
					Point point = new Point(0.0, 0.0, 0.0);
					Point point1 = new Point(vect, 0.0, 0.0);
					bool flag = false;
					// The sign is remembered here so it can be put back onto the trimmed text.
					if (vect < 0)
					{
						flag = true;
					}
					// The temporary dimension runs from the origin to (distance, 0, 0) in View
					// with a Y-axis direction vector, so View must be set before this runs.
					StraightDimension straightDimension = new StraightDimension(this.View, point, point1, new Tekla.Structures.Geometry3d.Vector(0.0, 1.0, 0.0), 0.0, this.GetDimensionAttributes);
					straightDimension.Insert();
					Tekla.Structures.Drawing.ContainerElement value = straightDimension.Value;
					s = value.GetUnformattedString();
					// Text of four characters or fewer counts as zero. Longer text loses two
					// characters at each end; a 10-character string keeps Substring(2, 6), its
					// middle six.
					if (s.Length <= 4)
					{
						s = "0";
					}
					else
					{
						s = s.Substring(2, s.Length - 4);
						if (flag)
						{
							s = string.Concat("-", s);
						}
					}
					// The helper dimension is removed so the drawing is left as it was.
					straightDimension.Delete();
					break;
				}
			}
			while (true);
			return s;
		}
		#endregion
	}
}
