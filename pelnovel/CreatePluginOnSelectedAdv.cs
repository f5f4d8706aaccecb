namespace pelnovel {
using System.ComponentModel;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

/// <summary>
/// CreatePluginOnSelected that also gives each instance an input point, added before the selected
/// object. With UseOffset the point is the OffsetDirection corner of the part's box (left/right =
/// least/greatest X, bottom/top = least/greatest Y, least Z, in the current work plane) moved by
/// OffsetX/Y/Z; an object that is not a part is measured from the position instead. Without it the
/// first instance gets PositionX/Y/Z and each next one is StepOverDistance further along X: forward
/// from a left corner, backward from a right one.
/// </summary>
public class CreatePluginOnSelectedAdv : CreatePluginOnSelected {
	public enum Corner {
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight
	}

	[Category("pelnovel")]
	[Description("Input point X")]
	public double PositionX { get; set; }

	[Category("pelnovel")]
	[Description("Input point Y")]
	public double PositionY { get; set; }

	[Category("pelnovel")]
	[Description("Input point Z")]
	public double PositionZ { get; set; }

	[Category("pelnovel")]
	[Description("Offset X from the corner")]
	public double OffsetX { get; set; }

	[Category("pelnovel")]
	[Description("Offset Y from the corner")]
	public double OffsetY { get; set; }

	[Category("pelnovel")]
	[Description("Offset Z from the corner")]
	public double OffsetZ { get; set; }

	[Category("pelnovel")]
	[DefaultValue(false)]
	[Description("Input point from the object's corner and the offsets")]
	public bool UseOffset { get; set; }

	[Category("pelnovel")]
	[Description("Distance between the input points of successive instances")]
	public double StepOverDistance { get; set; }

	[Category("pelnovel")]
	[Description("Corner the offsets start from and the steps lead away from")]
	public Corner OffsetDirection { get; set; }

	protected override ComponentInput CreateInput(Tekla.Structures.Model.ModelObject modelObject, int index) {
		bool right = this.OffsetDirection == Corner.TopRight || this.OffsetDirection == Corner.BottomRight;
		Point point = new Point(this.PositionX, this.PositionY, this.PositionZ);
		if (this.UseOffset) {
			Part part = modelObject as Part;
			if (part != null) {
				Solid solid = part.GetSolid();
				bool top = this.OffsetDirection == Corner.TopLeft || this.OffsetDirection == Corner.TopRight;
				point = new Point(right ? solid.MaximumPoint.X : solid.MinimumPoint.X, top ? solid.MaximumPoint.Y : solid.MinimumPoint.Y, solid.MinimumPoint.Z);
			}
			point = point + new Point(this.OffsetX, this.OffsetY, this.OffsetZ);
		} else {
			point.X += (right ? -index : index) * this.StepOverDistance;
		}
		ComponentInput componentInput = new ComponentInput();
		componentInput.AddOneInputPosition(point);
		componentInput.AddInputObject(modelObject);
		return componentInput;
	}
}
}
