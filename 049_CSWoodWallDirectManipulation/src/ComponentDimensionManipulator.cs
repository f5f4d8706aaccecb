/*
 * Lets a user resize a three-point component in place. The constructor reads the component's three
 * input points and two stored attributes, and UpdateView moves them into the plane of the points.
 * It then builds a linear dimension and a segment handle along each of the two sides that start at
 * the second point. Dragging a handle or typing a dimension value keeps each dimension and handle
 * pair in step and shifts the other side with it. When a drag or a measure change ends,
 * ApplyChanges writes the three points back as new input, modifies the component and commits the
 * model.
 */
using System.Collections.Generic;
using pelnovel;
using Tekla.BIM.DirectManipulation.Services.Interaction;
using Tekla.BIM.DirectManipulation.Services.Manipulators;
using Tekla.BIM.DirectManipulation.Services.Snapping;
using Tekla.BIM.DirectManipulation.Services.Toleration;
using Tekla.Common.Geometry;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using System.Collections;
using System;

internal class ComponentDimensionManipulator : Manipulator
{
	private Component component;
	private Point firstPoint;
	private Point secondPoint;
	private Point thirdPoint;
	private double height;
	private double length;
	/// <summary>
	/// Each side's dimension and handle carry a bool Tag, false for the first side and true for the
	/// third; the drag and measure handlers cast Tag to pick the partner side.
	/// </summary>
	private LinearDimensionManipulator thirdDimension;
	private LinearDimensionManipulator firstDimension;
	private ISegmentHandle thirdHandle;
	private ISegmentHandle firstHandle;
	/// <summary>
	/// Set in UpdateView and read by OnMeasureChangeOngoing, so UpdateView must run before any
	/// measure change.
	/// </summary>
	private CoordinateSystem planeCoordinateSystem;
	private SetPlane setPlane;
	private Model model;

	/// <summary>
	/// Reads the first three input items in order as the first, second and third points, so the
	/// component needs at least three point inputs. Height and length start at Constants.DEF and
	/// keep that value unless GetAttribute writes one.
	/// </summary>
	internal ComponentDimensionManipulator(Component selectedComponent) : base(null)
	{
		model = new Model();
		component = selectedComponent;
		IEnumerator enumerator = component.GetComponentInput().GetEnumerator();
		enumerator.MoveNext();
		firstPoint = ((InputItem)enumerator.Current).GetData() as Point;
		enumerator.MoveNext();
		secondPoint = ((InputItem)enumerator.Current).GetData() as Point;
		enumerator.MoveNext();
		thirdPoint = ((InputItem)enumerator.Current).GetData() as Point;
		height = Constants.DEF;
		selectedComponent.GetAttribute(StringResources.GetEntry(19096), ref height);
		length = Constants.DEF;
		selectedComponent.GetAttribute(StringResources.GetEntry(19175), ref length); 
	}

	protected override void OnInitialize()
	{
	}

	protected override void UpdateView()
	{
		try
		{
			// Clearing the interactor, graphics and manipulator manager first keeps repeated
			// UpdateView calls from stacking old handles and dimensions.
			HandleInteractor.Clear();
			GraphicsContext.Clear();
			ManipulatorManager.Clear();
			setPlane = new SetPlane(model);
			// SetPlane gets copies so the stored fields keep their global values; vector runs from
			// the second point toward the first, and vector2 toward the third.
			Vector vector = new Vector(firstPoint - secondPoint);
			Vector vector2 = new Vector(thirdPoint - secondPoint);
			Point point = new Point(firstPoint);
			Point point2 = new Point(secondPoint);
			Point point3 = new Point(thirdPoint);
			setPlane.AddPoints(point, point2, point3);
			setPlane.BeginZ(new Point(secondPoint), vector, vector2);
			// A stored length moves the first point to that distance along local X,
			// e.g. 4000 puts it 4000 from the corner.
			if (Compare.NE(length, Constants.DEF))
			{
				point.X = length;
			}
			// Same override for height on the third point's local Z, e.g. a stored height of 2500
			// sets the third point's Z to 2500.
			if (Compare.NE(height, Constants.DEF))
			{
				point3.Z = height;
			}
			Point origin = new Point(0.0, 1000.0, 0.0);
			setPlane.End();
			Vector vector3 = new Vector(secondPoint - origin);
			// Built from the untransformed second point and vector; OnMeasureChangeOngoing
			// compares points along X and Z of this system.
			planeCoordinateSystem = new CoordinateSystem(new Point(secondPoint), vector, vector3);
			CreateManipulators(point, point2, point3);
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// For each side that starts at the second point, creates a dimension offset away from the
	/// other side and a move handle centred on the side. firstDimension runs from the second point
	/// to the first, and thirdDimension from the second point to the third; ApplyChanges reads
	/// these ends back in that order.
	/// </summary>
	private void CreateManipulators(Point first, Point second, Point third)
	{
		double x = first.X;
		double y = first.Y;
		double z = first.Z;
		double x2 = second.X;
		double y2 = second.Y;
		double z2 = second.Z;
		double x3 = third.X;
		double y3 = third.Y;
		double z3 = third.Z;
		Vector3 firstLocation = new Vector3(x, y, z);
		Vector3 secondLocation = new Vector3(x2, y2, z2);
		Vector3 thirdLocation = new Vector3(x3, y3, z3);
		Vector thirdVector = new Vector(second - third);
		thirdVector.Normalize();
		UnitVector3 thirdDirection = new UnitVector3(thirdVector.X, thirdVector.Y, thirdVector.Z);
		Vector firstVector = new Vector(second - first);
		firstVector.Normalize();
		UnitVector3 firstDirection = new UnitVector3(firstVector.X, firstVector.Y, firstVector.Z);
		LinearDimensionManipulator linearDimensionManipulator = ManipulatorFactory.CreateLinearDimensionManipulator(ManipulatorManager, null, secondLocation, firstLocation, thirdDirection);
		firstDimension = linearDimensionManipulator;
		ConfigureDimension(linearDimensionManipulator, false);
		linearDimensionManipulator = ManipulatorFactory.CreateLinearDimensionManipulator(ManipulatorManager, null, secondLocation, thirdLocation, firstDirection);
		thirdDimension = linearDimensionManipulator;
		ConfigureDimension(linearDimensionManipulator, true);
		Segment3 segment = new Segment3(secondLocation, firstLocation);
		Line3 line = new Line3(secondLocation, firstDirection);
		ISegmentHandle iSegmentHandle = HandleInteractor.CreateSegmentHandle(segment, HandleLocationType.Center, HandleTargetType.Move);
		firstHandle = iSegmentHandle;
		ConfigureHandle(iSegmentHandle, line, false);
		segment = new Segment3(secondLocation, thirdLocation);
		line = new Line3(secondLocation, thirdDirection);
		iSegmentHandle = HandleInteractor.CreateSegmentHandle(segment, HandleLocationType.Center, HandleTargetType.Move);
		thirdHandle = iSegmentHandle;
		ConfigureHandle(iSegmentHandle, line, true);
	}

	/// <summary>
	/// Registers both drag events and bounds snapping with a toleration plane built from the side's
	/// direction and origin; Tag records which side the handle belongs to.
	/// </summary>
	private void ConfigureHandle(ISegmentHandle handle, Line3 line, bool isThirdSide)
	{
		handle.DragConfiguration.Snapping.SetTolerationBehavior(new Plane3(line.Direction, line.Origin));
		handle.Tag = isThirdSide;
		handle.Events.DragEnded += OnHandleDragEnded;
		handle.Events.DragOngoing += OnHandleDragOngoing;
		handle.DragConfiguration.Snapping.SnapStep = SnapStepType.AlongObject;
		handle.DragConfiguration.DrawDragDistance = true;
		handle.DragConfiguration.DrawTolerationBehavior = true;
		handle.KeepsSelection = false;
	}

	/// <summary>
	/// The interactor moves the dragged handle; this handler moves the partner handle by the same
	/// delta and then resets both dimensions from the handle segments, so the shown values follow
	/// the drag.
	/// </summary>
	private void OnHandleDragOngoing(ITranslationHandle handle, HandleDragEventArgs eventArgs)
	{
		bool isThirdSide = (bool)handle.Tag;
		if (isThirdSide)
		{
			firstHandle.Segment = new Segment3(firstHandle.Segment.NegativeEnd + eventArgs.DeltaTranslation, firstHandle.Segment.PositiveEnd + eventArgs.DeltaTranslation);
			firstDimension.StartPoint.Location = new Vector3(firstHandle.Segment.NegativeEnd.X, firstHandle.Segment.NegativeEnd.Y, firstHandle.Segment.NegativeEnd.Z);
			firstDimension.EndPoint.Location = new Vector3(firstHandle.Segment.PositiveEnd.X, firstHandle.Segment.PositiveEnd.Y, firstHandle.Segment.PositiveEnd.Z);
			thirdDimension.StartPoint.Location = new Vector3(thirdHandle.Segment.NegativeEnd.X, thirdHandle.Segment.NegativeEnd.Y, thirdHandle.Segment.NegativeEnd.Z);
			thirdDimension.EndPoint.Location = new Vector3(thirdHandle.Segment.PositiveEnd.X, thirdHandle.Segment.PositiveEnd.Y, thirdHandle.Segment.PositiveEnd.Z);
		}
		else
		{
			thirdHandle.Segment = new Segment3(thirdHandle.Segment.NegativeEnd + eventArgs.DeltaTranslation, thirdHandle.Segment.PositiveEnd + eventArgs.DeltaTranslation);
			thirdDimension.StartPoint.Location = new Vector3(thirdHandle.Segment.NegativeEnd.X, thirdHandle.Segment.NegativeEnd.Y, thirdHandle.Segment.NegativeEnd.Z);
			thirdDimension.EndPoint.Location = new Vector3(thirdHandle.Segment.PositiveEnd.X, thirdHandle.Segment.PositiveEnd.Y, thirdHandle.Segment.PositiveEnd.Z);
			firstDimension.StartPoint.Location = new Vector3(firstHandle.Segment.NegativeEnd.X, firstHandle.Segment.NegativeEnd.Y, firstHandle.Segment.NegativeEnd.Z);
			firstDimension.EndPoint.Location = new Vector3(firstHandle.Segment.PositiveEnd.X, firstHandle.Segment.PositiveEnd.Y, firstHandle.Segment.PositiveEnd.Z);
		}
	}

	/// <summary>
	/// The model is written only when a drag ends, so an ongoing drag changes only the display.
	/// </summary>
	private void OnHandleDragEnded(ITranslationHandle handle, HandleDragEndedEventArgs eventArgs)
	{
		ApplyChanges();
	}

	/// <summary>
	/// Tag mirrors the handle Tags so OnMeasureChangeOngoing can tell which side was edited.
	/// </summary>
	private void ConfigureDimension(LinearDimensionManipulator dimension, bool isThirdSide)
	{
		dimension.MeasureChanged += OnMeasureChanged;
		dimension.MeasureChangeOngoing += OnMeasureChangeOngoing;
		dimension.Configuration.SnapStep = SnapStepType.AlongObject;
		dimension.MinOffset = 10.0;
		dimension.MaxOffsetThreshold = 5.0;
		dimension.MaxOffset = 100.0;
		dimension.Tag = isThirdSide;
	}

	/// <summary>
	/// Resets the edited side's handle to the new span, then moves the partner side to start at the
	/// edited dimension's start. In plane coordinates, the partner end moves by the change of the
	/// start along Z for the third side, or along X for the first side. For example, a first-side
	/// start at X 300 against a partner start at X 0 moves the partner end 300 along X.
	/// </summary>
	private void OnMeasureChangeOngoing(DimensionManipulatorBase dimension)
	{
		Point point = new Point(dimension.StartPoint.Location.X, dimension.StartPoint.Location.Y, dimension.StartPoint.Location.Z);
		Point point2 = new Point(dimension.EndPoint.Location.X, dimension.EndPoint.Location.Y, dimension.EndPoint.Location.Z);
		// Defaults to the third side and is switched to the first side only when the edited
		// dimension is the third one.
		LinearDimensionManipulator otherDimension = thirdDimension;
		ISegmentHandle otherHandle;
		bool isThirdSide = (bool)dimension.Tag;
		if (isThirdSide)
		{
			thirdHandle.Segment = new Segment3(dimension.StartPoint.Location, dimension.EndPoint.Location);
			otherHandle = firstHandle;
			otherDimension = firstDimension;
		}
		else
		{
			firstHandle.Segment = new Segment3(dimension.StartPoint.Location, dimension.EndPoint.Location);
			otherHandle = thirdHandle;
		}
		Point otherStart = new Point(otherDimension.StartPoint.Location.X, otherDimension.StartPoint.Location.Y, otherDimension.StartPoint.Location.Z);
		Point otherEnd = new Point(otherDimension.EndPoint.Location.X, otherDimension.EndPoint.Location.Y, otherDimension.EndPoint.Location.Z);
		// The four points are taken into planeCoordinateSystem between Begin and End, so the
		// offsets below are computed in that plane.
		setPlane.AddPoints(point, point2, otherStart, otherEnd);
		setPlane.Begin(planeCoordinateSystem);
		if (isThirdSide)
		{
			double num2 = point.Z - otherStart.Z;
			otherEnd.Z = otherEnd.Z + num2;
		}
		else
		{
			double num3 = point.X - otherStart.X;
			otherEnd.X = otherEnd.X + num3;
		}
		setPlane.End();
		// The start comes from the edited dimension, so both sides share one corner point.
		otherDimension.StartPoint.Location = new Vector3(point.X, point.Y, point.Z);
		otherDimension.EndPoint.Location = new Vector3(otherEnd.X, otherEnd.Y, otherEnd.Z);
		otherHandle.Segment = new Segment3(otherDimension.StartPoint.Location, otherDimension.EndPoint.Location);
	}

	private void OnMeasureChanged(DimensionManipulatorBase dimension)
	{
		ApplyChanges();
	}

	/// <summary>
	/// Resetting both attributes to Constants.DEF stops the next UpdateView from overriding the new
	/// positions with the old length and height. The new input keeps the constructor's order of
	/// first, second and third point; Modify applies it and CommitChanges pushes it to the model.
	/// </summary>
	private void ApplyChanges()
	{
		component.SetAttribute(StringResources.GetEntry(19096), Constants.DEF);
		component.SetAttribute(StringResources.GetEntry(19175), Constants.DEF);
		ComponentInput input = new ComponentInput();
		input.AddOneInputPosition(new Point(firstDimension.EndPoint.Location.X, firstDimension.EndPoint.Location.Y, firstDimension.EndPoint.Location.Z));
		input.AddOneInputPosition(new Point(firstDimension.StartPoint.Location.X, firstDimension.StartPoint.Location.Y, firstDimension.StartPoint.Location.Z));
		input.AddOneInputPosition(new Point(thirdDimension.EndPoint.Location.X, thirdDimension.EndPoint.Location.Y, thirdDimension.EndPoint.Location.Z));
		component.SetComponentInput(input);
		component.Modify();
		model.CommitChanges();
	} 
}
