/*
 * Collects beams from a Tekla model, groups them by profile string and assembly position, and
 * turns each beam's bolts and boolean cuts into operations placed along its length. It then writes
 * one .din text file per group. Export runs these phases in order on a BackgroundWorker: read the
 * operation name lists, build groups from the given beams, add beams from the given assemblies,
 * and print. The name lists are filled first and read later by DetermineOperationType, and
 * beamAssemblyNumbers is filled while grouping and read while adding assembly beams. All X
 * positions are read while ConstructElrenoBeam holds a beam-aligned plane open through SetPlane.
 * Cancellation is polled between phases and per beam.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

using pelnovel;

namespace MelmeNo
{
	/// <summary>
	/// Holds one export run. The constructor only stores collaborators and creates empty
	/// collections. Export is the entry point, and each instance is meant for a single call, since
	/// the name lists and beamAssemblyNumbers are only appended to.
	/// </summary>
	public class ElrenoExport
	{
		#region Class members

		private Model model;

		// ModelObjects
		private List<Beam> beams;
		private List<Assembly> assemblies;
		/// <summary>
		/// Maps each beam GUID to the assembly position it was grouped under in GetElrenoData.
		/// AddLooseParts skips a beam whose GUID maps to the same position, so it is not exported
		/// twice.
		/// </summary>
		private Dictionary<string, string> beamAssemblyNumbers;

		// Worker thread
		private BackgroundWorker backgroundWorker;

		// Form
		private MainDialog mainDialog;
		/// <summary>
		/// Supplies every user setting read here: name strings per operation type, tool sizes and
		/// minimum overlaps, label positions, the name source (part name or UDA), output names,
		/// crimp and loose-beam switches, orientation name and output folder.
		/// </summary>
		private MainDialog.DialogData dialogData;

		// Localization
		private PrivoRix localizationCS;

		// List of names of boolean parts that we are interested in
		private List<String> beamOperationNames;

		// Log
		private Log log;

		// Filter
		private Filter filter;

		// List of names of operations
		private List<String> dimpleNames;
		private List<String> swangedimpleslotNames;
		private List<String> lipcutNames;
		private List<String> utilityserviceholeNames;
		private List<String> flangecutleftNames;
		private List<String> flangecutrightNames;
		private List<String> notchcutNames;
		private List<String> swageNames;
		private List<String> chamferNames;
		private List<String> bolthole11Names;
		private List<String> bolt38flangeholeNames;
		private List<String> crimpNames;
		private List<String> indexholeNames;
		private List<String> fourholeNames;
		private List<String> servicehole11Names;
		private List<String> fourboltNames;
		private List<String> stackerNames;
		/// <summary>
		/// Per-type name lists, indexed so that lists[i] holds the names that map to
		/// ElrenoOperationType value i.
		/// </summary>
		private List<List<String>> lists;
		#endregion

		/// <summary>
		/// Besides storing its arguments, the constructor fixes the order of lists.
		/// DetermineOperationType casts a list's index to ElrenoOperationType, so that order must
		/// not change independently of the enum.
		/// </summary>
		public ElrenoExport( Model model, List<Beam> beams, List<Assembly> assemblies, BackgroundWorker backgroundWorker, MainDialog mainDialog, MainDialog.DialogData dialogData, PrivoRix localizationCS, Log log, Filter filter )
		{
			this.model = model;
			this.beams = beams;
			this.assemblies = assemblies;
			this.backgroundWorker = backgroundWorker;
			this.mainDialog = mainDialog;
			this.dialogData = dialogData;
			this.localizationCS = localizationCS;
			this.log = log;
			this.filter = filter;

			this.beamOperationNames = new List<String>();

			this.dimpleNames = new List<String>();
			this.swangedimpleslotNames = new List<String>();
			this.lipcutNames = new List<String>();
			this.utilityserviceholeNames = new List<String>();
			this.flangecutleftNames = new List<String>();
			this.flangecutrightNames = new List<String>();
			this.notchcutNames = new List<String>();
			this.swageNames = new List<String>();
			this.chamferNames = new List<String>();
			this.bolthole11Names = new List<String>();
			this.bolt38flangeholeNames = new List<String>();
			this.crimpNames = new List<String>();
			this.indexholeNames = new List<String>();
			this.fourholeNames = new List<String>();
			this.servicehole11Names = new List<String>();
			this.fourboltNames = new List<String>();
			this.stackerNames = new List<String>();

			// The order below is dimple, chamfer, swage, lip cut, bolt hole, service hole, utility
			// hole, index hole, right and left flange cut, notch, crimp, flange bolt hole, swange
			// slot, four hole, four bolt, stacker. It matches the order PickUpOperationNames uses
			// with PredefinedOperationNames.
			this.lists = new List<List<string>>();
			this.lists.Add(this.dimpleNames);
			this.lists.Add(this.chamferNames);
			this.lists.Add(this.swageNames);
			this.lists.Add(this.lipcutNames);
			this.lists.Add(this.bolthole11Names);
			this.lists.Add(this.servicehole11Names);
			this.lists.Add(this.utilityserviceholeNames);
			this.lists.Add(this.indexholeNames);
			this.lists.Add(this.flangecutrightNames);
			this.lists.Add(this.flangecutleftNames);
			this.lists.Add(this.notchcutNames);
			this.lists.Add(this.crimpNames);
			this.lists.Add(this.bolt38flangeholeNames);
			this.lists.Add(this.swangedimpleslotNames);
			this.lists.Add(this.fourholeNames);
			this.lists.Add(this.fourboltNames);
			this.lists.Add(this.stackerNames);

			this.beamAssemblyNumbers = new Dictionary<string, string>();
		}

		/// <summary>
		/// Export needs its phases in this order. PickUpOperationNames must run before any beam is
		/// built, because AddSlotOperations and AddHoleOperations test names against
		/// beamOperationNames. GetElrenoData must precede AddLooseParts, because it fills
		/// beamAssemblyNumbers. Progress is reset to 0 and set to 100 around each phase.
		/// </summary>
		public void Export()
		{
			// The culture is cloned and given "." as decimal separator, so every double appended
			// to a StringBuilder later (lengths, positions, thickness) is written with a dot
			// whatever the user's regional settings are.
			CultureInfo currentCI = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
			NumberFormatInfo numberFormatInfo = currentCI.NumberFormat;
			numberFormatInfo.NumberDecimalSeparator = ".";
			Thread.CurrentThread.CurrentCulture = currentCI;

			// The beam list is handed to the application filter before any other step reads it.
			this.filter.ModelObjectsByFilterFromApp(this.beams);

			this.mainDialog.SetStatusText(localizationCS.GetText("FormStatusTextOperationsNames"));
			this.backgroundWorker.ReportProgress(0);
			this.PickUpOperationNames();
			this.backgroundWorker.ReportProgress(100);

			// A cancel during name pickup skips everything else. A cancel during GetElrenoData
			// still reaches AddLooseParts, whose loop checks IsCanceled and so adds no more beams,
			// and printing is then skipped.
			if (!this.IsCanceled())
			{
				this.mainDialog.SetStatusText(localizationCS.GetText("FormStatusTextBeamsElreno"));
				this.backgroundWorker.ReportProgress(0);
				List<ElrenoData> elrenoData = this.GetElrenoData();
				this.backgroundWorker.ReportProgress(100);

				this.backgroundWorker.ReportProgress(0);
				this.AddLooseParts(elrenoData);
				this.backgroundWorker.ReportProgress(100);

				if (!this.IsCanceled())
				{
					this.mainDialog.SetStatusText(localizationCS.GetText("FormStatusTextPrinting"));
					this.backgroundWorker.ReportProgress(0);
					this.PrintPlanTextFile(elrenoData);
					this.backgroundWorker.ReportProgress(100);
				}
			}
		}

		private bool IsCanceled()
		{
			return this.backgroundWorker.CancellationPending;
		}

		#region GetElrenoData functions

		/// <summary>
		/// Walks the given beams in order and builds or reuses the group (ElrenoData) that matches
		/// the beam's profile string and top-assembly position. A new group takes the assembly main
		/// part's GUID. Stops early when cancellation is requested and returns the groups built so
		/// far.
		/// </summary>
		private List<ElrenoData> GetElrenoData()
		{
			Beam beam;
			List<ElrenoData> elrenoData = new List<ElrenoData>();

			for (int i = 0; i < this.beams.Count; i++)
			{
				if (this.IsCanceled())
				{
					break;
				}

				beam = this.beams[i];

				string assemblyNumber = String.Empty;

				// Groups beams by top assembly: one ElrenoData per profile string and assembly
				// position. The main part's X axis is used later to tell beams from stachions.
				Assembly subassembly = AssemblyOperations.GetTopAssembly(beam.GetAssembly());
				// The assembly is selected before its report property is read, so ASSEMBLY_POS
				// comes from the model's current data.
				subassembly.Select();
				subassembly.GetReportProperty("ASSEMBLY_POS", ref assemblyNumber);
				// The main part's X axis is the reference direction that ConstructElrenoBeam
				// measures each beam against to decide beam or stachion.
				Vector mainBeamOrientation = subassembly.GetMainPart().GetCoordinateSystem().AxisX;

				ElrenoData subassemblyData;
				// Groups are matched by exact string equality on both profile and assembly number.
				// "C150" and "c150" make separate groups.
				if (elrenoData.Exists(data => (data.Profile.Equals(beam.Profile.ProfileString) && data.AssemblyNumber.Equals(assemblyNumber))))
				{
					subassemblyData = elrenoData.Find(data => (data.Profile.Equals(beam.Profile.ProfileString) && data.AssemblyNumber.Equals(assemblyNumber)));
				}
				else
				{
					subassemblyData = this.ConstructElrenoData(beam, assemblyNumber, subassembly.GetMainPart().Identifier.GUID.ToString());
					elrenoData.Add( subassemblyData );
				}

				if ( subassemblyData.FindSameBeam(beam, this.log, this.localizationCS, this.model, this.dialogData.OrientationName) )
				{
					ElrenoBeam elrenoBeam = this.ConstructElrenoBeam(beam, mainBeamOrientation);
					subassemblyData.Beams.Add( elrenoBeam );
				}

				// Dictionary.Add throws if the same beam GUID occurs twice in beams, so each beam
				// is expected only once in the list.
				this.beamAssemblyNumbers.Add(beam.Identifier.GUID.ToString(), assemblyNumber);
				// Progress is the share of beams done. Example: with 4 beams, the second gives
				// round(100.0 / 4 * 2) = 50.
				int progressPercentage = (int)Math.Round(100.0 / this.beams.Count * (this.beams.FindIndex(b => b.Equals(beam)) + 1));
				this.backgroundWorker.ReportProgress(progressPercentage);
			}
				return elrenoData;
		}
		#region ElrenoData functions

		/// <summary>
		/// Reads the profile dimensions from the catalog. The library profile is tried first and
		/// the parametric profile only if that fails. When neither Select succeeds, an error is
		/// logged and the group is still created with flange width and web height of 0.
		/// </summary>
		private ElrenoData ConstructElrenoData(Beam mainBeam, string assemblyNumber, string beamGUID)
		{
			ParametricProfileItem pPItem = new ParametricProfileItem();
			LibraryProfileItem lPItem = new LibraryProfileItem();

			double flangeWidth = 0.0;
			double webHeight = 0.0;

			if (lPItem.Select(mainBeam.Profile.ProfileString))
			{
				flangeWidth = this.GetProfileItemHalfFlangeWidth(lPItem.aProfileItemParameters, mainBeam.Profile.ProfileString);
				webHeight = this.GetProfileItemWebHeight(lPItem.aProfileItemParameters, mainBeam.Profile.ProfileString);
			}
			else if (pPItem.Select(mainBeam.Profile.ProfileString))
			{
				flangeWidth = this.GetProfileItemHalfFlangeWidth(pPItem.aProfileItemParameters, mainBeam.Profile.ProfileString);
				webHeight = this.GetProfileItemWebHeight(pPItem.aProfileItemParameters, mainBeam.Profile.ProfileString);
			}
			else
			{
				this.log.AddEvent(Log.EventType.ERROR, mainBeam.Identifier.GUID.ToString(), this.localizationCS.GetText("Error_CouldNotObtainProfile"), String.Empty, String.Empty, String.Empty, String.Empty);
			}

			return new ElrenoData(mainBeam.Profile.ProfileString, flangeWidth, webHeight, assemblyNumber, beamGUID);
		}

		/// <summary>
		/// Linear search for the parameter with symbol "h". It returns the first match, or 0.0 with
		/// a logged error when the profile has no "h".
		/// </summary>
		private double GetProfileItemWebHeight(System.Collections.ArrayList profileItems, string profileString)
		{
			double localValue = 0.0;

			bool success = false;
			int i = 0;
			while (i < profileItems.Count && !success)
			{
				ProfileItemParameter profileItem = profileItems[i] as ProfileItemParameter;
				if (profileItem.Symbol.Equals("h"))
				{
					localValue = profileItem.Value;
					success = true;
				}

				i++;
			}

			if (!success)
			{
				this.log.AddEvent(Log.EventType.ERROR, String.Empty, this.localizationCS.GetText("Error_CouldNotReadProfile") + ": " + profileString, String.Empty, String.Empty, String.Empty, String.Empty);
			}

			return localValue;
		}

		/// <summary>
		/// Two passes: the "d" parameter wins if present, and "b" is searched only when no "d" was
		/// found. Example: a profile with h, b and d returns d. A profile with h and b returns b.
		/// With neither, the method returns 0.0 and logs an error.
		/// </summary>
		private double GetProfileItemHalfFlangeWidth(System.Collections.ArrayList profileItems, string profileString)
		{
			double localValue = 0.0;

			bool success = false;
			int i = 0;

			while (i < profileItems.Count && !success)
			{
				ProfileItemParameter profileItem = profileItems[i] as ProfileItemParameter;
				if (profileItem.Symbol.Equals("d"))
				{
					localValue = profileItem.Value;
					success = true;
				}

				i++;
			}

			i = 0;
			while (i < profileItems.Count && !success)
			{
				ProfileItemParameter profileItem = profileItems[i] as ProfileItemParameter;

				if (profileItem.Symbol.Equals("b"))
				{
					localValue = profileItem.Value;
					success = true;
				}

				i++;
			}

			if (!success)
			{
				this.log.AddEvent(Log.EventType.ERROR, String.Empty, this.localizationCS.GetText("Error_CouldNotReadProfile") + ": " + profileString, String.Empty, String.Empty, String.Empty, String.Empty);
			}

			return localValue;
		}

		#endregion

		#endregion

		#region ConstructElrenoBeam functions

		/// <summary>
		/// Builds the exported form of one beam. It moves the beam's coordinate system to the lower
		/// corner of its raw solid and opens that as the working plane, so every later X value is a
		/// distance from the beam start. It then adds the label, hole and slot operations, sorts
		/// them, removes duplicates and overlapping slots, closes the plane and sets the
		/// orientation.
		/// </summary>
		private ElrenoBeam ConstructElrenoBeam(Beam beam, Vector orientationVector)
		{
			String initialPosition = String.Empty;

			SetPlane ruler = new SetPlane(this.model);

			CoordinateSystem beamCS = beam.GetCoordinateSystem();
			// The corner is computed in the beam's own coordinate system, so it is the minimum
			// corner of the solid along the beam's axes.
			Point startCorner = this.CalculateBoundingPoint(beam);

			// Move CS to start corner of beam (bounding box)
			beamCS.Origin = startCorner;

			// Determine beam type with respect to main frame orientation
			beam.Select();
			Vector currentOrientationVector = beamCS.AxisX;

			// The angle is between the main part's X axis and this beam's X axis, in degrees.
			double angle = orientationVector.GetAngleBetween(currentOrientationVector) * Constants.RAD_TO_DEG;

			ElrenoBeam.BeamType type = ElrenoBeam.BeamType.BEAM;
			// Example: an angle of 90 gives STACHION. Angles of 30 or 180 (parallel or reversed)
			// stay BEAM. The bounds are exclusive, so exactly 45 or 135 stays BEAM.
			if ((45.0 < angle && angle < 135.0) || (225.0 < angle && angle < 315.0))
			{
				type = ElrenoBeam.BeamType.STACHION;
			}

			// From here until ruler.End the working plane is the beam's system with its origin at
			// the solid's start corner. Solid, bolt and boolean X values below are measured along
			// the beam from that corner.
			ruler.Begin(beamCS);

			beam.Select();
			Solid mainSolid = beam.GetSolid(Solid.SolidCreationTypeEnum.RAW);
			// Length is the X extent of the raw solid in the beam plane, not the distance between
			// the start and end points.
			double length = mainSolid.MaximumPoint.X - mainSolid.MinimumPoint.X;

			beam.GetReportProperty("POSITION", ref initialPosition);

			ElrenoBeam elrenoBeam = new ElrenoBeam(beam, length, initialPosition, this.model, this.log, this.localizationCS, type);
			log.AddEvent(Log.EventType.INFO, beam.Identifier.GUID.ToString(), localizationCS.GetText("Info_MainStartMessage"), String.Empty);

			// The label goes in first, so it is already in the list when sorting and duplicate
			// removal run.
			this.AddMainOperations(elrenoBeam);

			elrenoBeam.Beam.Select();

			// A failure in hole or slot extraction is logged. The beam is still exported with
			// whatever operations were added before the error.
			try
			{
				this.AddHoleOperations(elrenoBeam);
			}
			catch (Exception e)
			{
				this.log.AddEvent(Log.EventType.ERROR, elrenoBeam.Beam.Identifier.GUID.ToString(), e.Message,
					String.Empty, elrenoBeam.Beam.Identifier.GUID.ToString(), elrenoBeam.Beam.Name, elrenoBeam.Beam.Profile.ProfileString);
			}

			try
			{
				this.AddSlotOperations(elrenoBeam);
			}
			catch (Exception e)
			{
				this.log.AddEvent(Log.EventType.ERROR, elrenoBeam.Beam.Identifier.GUID.ToString(), e.Message,
					String.Empty, elrenoBeam.Beam.Identifier.GUID.ToString(), elrenoBeam.Beam.Name, elrenoBeam.Beam.Profile.ProfileString);
			}

			// Sorting comes before RemoveDuplicates, so the first kept copy of each duplicate is
			// the first in sorted order. The overlap removal then works on the reduced list.
			elrenoBeam.SortOperations();
			this.RemoveDuplicates(elrenoBeam.Operations);

			// Find slot overlap
			this.RemoveOverlappingSlot(elrenoBeam.Operations);

			// The plane is closed before SetBeamOrientationFromFrame, so that call runs outside
			// the beam-local plane.
			ruler.End();

			elrenoBeam.SetBeamOrientationFromFrame(this.dialogData.OrientationName, true);
			return elrenoBeam;
		}

		/// <summary>
		/// Opens the beam's own coordinate system as a temporary plane, reads the minimum point of
		/// the raw solid there and closes the plane again. ConstructElrenoBeam uses the result as
		/// the new origin.
		/// </summary>
		private Point CalculateBoundingPoint(Beam beam)
		{
			SetPlane ruler = new SetPlane(model);

			CoordinateSystem originalCS = beam.GetCoordinateSystem();
			
			ruler.Begin(originalCS);

			beam.Select();
			Point startCorner = beam.GetSolid(Solid.SolidCreationTypeEnum.RAW).MinimumPoint;
			ruler.AddPoints(new Point[] { startCorner });

			ruler.End();

			return startCorner;
		}
		#region AddMainOperations functions

		/// <summary>
		/// Adds at most one LABEL operation, at the label position the dialog sets for this beam
		/// type. A position of 0 or less turns the label off for that type.
		/// </summary>
		private void AddMainOperations(ElrenoBeam elrenoBeam)
		{
			switch (elrenoBeam.Type)
			{
				case ElrenoBeam.BeamType.BEAM:
					if (Compare.GT(this.dialogData.BeamLabelPosition, 0.0))
					{
						ElrenoOperation mainLabelOp = new ElrenoOperation(ElrenoConstants.ElrenoOperationType.LABEL, this.dialogData.BeamLabelPosition, "LABEL");
						elrenoBeam.Operations.Add(mainLabelOp);

						log.AddEvent(Log.EventType.INFO, String.Empty,
							" " + this.localizationCS.GetText("Operation_Label") +
							" " + Math.Round(mainLabelOp.Position, 1),
							String.Empty, elrenoBeam.Beam.Identifier.GUID.ToString(), elrenoBeam.Beam.Name, elrenoBeam.Beam.Profile.ProfileString);
					}
				break;
				case ElrenoBeam.BeamType.STACHION:
					if (elrenoBeam.Type == ElrenoBeam.BeamType.STACHION &&
					Compare.GT(this.dialogData.StachionLabelPosition, 0.0))
					{
						ElrenoOperation mainLabelOp = new ElrenoOperation(ElrenoConstants.ElrenoOperationType.LABEL, this.dialogData.StachionLabelPosition, "LABEL");
						elrenoBeam.Operations.Add(mainLabelOp);

						log.AddEvent(Log.EventType.INFO, String.Empty,
							" " + this.localizationCS.GetText("Operation_Label") +
							" " + Math.Round(mainLabelOp.Position, 1),
							String.Empty, elrenoBeam.Beam.Identifier.GUID.ToString(), elrenoBeam.Beam.Name, elrenoBeam.Beam.Profile.ProfileString);
					}
				break;
			}
		}
		#endregion

		#region RemoveDuplicates functions

		/// <summary>
		/// Keeps the first operation for each pair of operation type and position, with positions
		/// matched by Compare.EQ, and keeps their order. The list is rebuilt in place, so
		/// ElrenoBeam.Operations stays the same object. Example: two BOLT_HOLE entries at 120.0
		/// become one, while a BOLT_HOLE and a DIMPLE at 120.0 both stay.
		/// </summary>
		private void RemoveDuplicates(List<ElrenoOperation> elrenoOperations)
		{
			List<ElrenoOperation> uniqueOperations = new List<ElrenoOperation>();

			foreach (ElrenoOperation elrenoOperation in elrenoOperations)
			{
				if (uniqueOperations.FindAll(uniqueOp => (
					(uniqueOp.OperationType == elrenoOperation.OperationType) &&
					Compare.EQ(uniqueOp.Position, elrenoOperation.Position))).Count == 0)
				{
					uniqueOperations.Add(elrenoOperation);
				}
			}

			elrenoOperations.Clear();
			elrenoOperations.AddRange(uniqueOperations);
		}
		#endregion

		#region RemoveOverlappingSlot functions

		/// <summary>
		/// Splits the SWANGE_DIMPLE_SLOT operations into those with an operative part (slots from
		/// boolean cuts) and those without one. The second group comes from bolt groups, whose
		/// operations carry no part. Dimple-against-slot removal runs before slot-against-slot
		/// removal.
		/// </summary>
		private void RemoveOverlappingSlot(List<ElrenoOperation> elrenoOperations)
		{
			List<ElrenoOperation> elrenoOperationsSwanges = elrenoOperations.FindAll(elrenoOp => (
				((elrenoOp.OperationType == ElrenoConstants.ElrenoOperationType.SWANGE_DIMPLE_SLOT) &&
				(elrenoOp.OperativePart != null))));
			List<ElrenoOperation> elrenoOperationsDimples = elrenoOperations.FindAll(elrenoOp => (
				((elrenoOp.OperationType == ElrenoConstants.ElrenoOperationType.SWANGE_DIMPLE_SLOT) &&
				(elrenoOp.OperativePart == null))));

			this.RemoveOverlappingOperations(elrenoOperations, elrenoOperationsSwanges, elrenoOperationsDimples);
			this.RemoveMutualOverlappingOperations(elrenoOperations, elrenoOperationsSwanges);
		}

		/// <summary>
		/// Compares each slot with the earlier slots in the list by their X ranges. If the later
		/// slot lies inside an earlier one, the earlier one is removed from both lists and i is
		/// decremented, because the later slot has moved down one index. If the later slot strictly
		/// encloses an earlier one, the later slot is removed and the inner scan stops.
		/// </summary>
		private void RemoveMutualOverlappingOperations(List<ElrenoOperation> elrenoOperations, List<ElrenoOperation> elrenoOperationsSwanges)
		{
			for (int i = elrenoOperationsSwanges.Count - 1; i >= 0; i--)
			{
				Part swangeElrenoOperativePart = elrenoOperationsSwanges[i].OperativePart;
				swangeElrenoOperativePart.Select();
				// X extents are read while the beam plane from ConstructElrenoBeam is active, so
				// they are distances along the beam.
				double swangeElrenoOperativePartMax = swangeElrenoOperativePart.GetSolid().MaximumPoint.X;
				double swangeElrenoOperativePartMin = swangeElrenoOperativePart.GetSolid().MinimumPoint.X;

				bool found = false;
				int k = i - 1;
				while (k >= 0 && !found)
				{
					Part notchedPart = elrenoOperationsSwanges[k].OperativePart;
					notchedPart.Select();

					double notchedPartMax = notchedPart.GetSolid().MaximumPoint.X;
					double notchedPartMin = notchedPart.GetSolid().MinimumPoint.X;

					if (Compare.LE(swangeElrenoOperativePartMax, notchedPartMax) && Compare.GE(swangeElrenoOperativePartMax, notchedPartMin) &&
						Compare.LE(swangeElrenoOperativePartMin, notchedPartMax) && Compare.GE(swangeElrenoOperativePartMin, notchedPartMin))
					{
						elrenoOperations.Remove(elrenoOperationsSwanges[k]);
						elrenoOperationsSwanges.Remove(elrenoOperationsSwanges[k]);
						i--;
					}
					else if (Compare.GT(swangeElrenoOperativePartMax, notchedPartMax) &&
						Compare.GT(swangeElrenoOperativePartMax, notchedPartMin) &&
						Compare.LT(swangeElrenoOperativePartMin, notchedPartMax) &&
						Compare.LT(swangeElrenoOperativePartMin, notchedPartMin))
					{
						elrenoOperations.Remove(elrenoOperationsSwanges[i]);
						elrenoOperationsSwanges.Remove(elrenoOperationsSwanges[i]);
						found = true;
					}

					k--;
				}
			}
		}

		/// <summary>
		/// Removes every slot whose X range, bounds included, contains the position of any
		/// bolt-made SWANGE_DIMPLE_SLOT operation. Example: a dimple at 300 removes a slot spanning
		/// 280 to 320. The slot list is walked backwards so that a removal does not skip the next
		/// slot.
		/// </summary>
		private void RemoveOverlappingOperations(List<ElrenoOperation> elrenoOperations, List<ElrenoOperation> elrenoOperationsSwanges, List<ElrenoOperation> elrenoOperationsDimples)
		{
			foreach (ElrenoOperation dimpleElrenoOperation in elrenoOperationsDimples)
			{
				for (int i = elrenoOperationsSwanges.Count - 1; i >= 0; i--)
				{
					Part swangeElrenoOperativePart = elrenoOperationsSwanges[i].OperativePart;
					swangeElrenoOperativePart.Select();
					double swangeElrenoOperativePartMax = swangeElrenoOperativePart.GetSolid().MaximumPoint.X;
					double swangeElrenoOperativePartMin = swangeElrenoOperativePart.GetSolid().MinimumPoint.X;

					if ((Compare.LE(dimpleElrenoOperation.Position, swangeElrenoOperativePartMax)) &&
						(Compare.GE(dimpleElrenoOperation.Position, swangeElrenoOperativePartMin)))
					{
						elrenoOperations.Remove(elrenoOperationsSwanges[i]);
						elrenoOperationsSwanges.Remove(elrenoOperationsSwanges[i]);
					}
				}
			}
		}
		#endregion

		#region AddSlotOperations functions

		/// <summary>
		/// Turns each boolean cut of the beam into operations. The name comes from the operative
		/// part's name or from the boolean's UDA. A known name that is longer than one tool stroke
		/// becomes a row of overlapping operations, and any other known name becomes one operation
		/// at a computed position. Non-boolean children of the enumerator are ignored.
		/// </summary>
		private void AddSlotOperations(ElrenoBeam elrenoBeam)
		{
			// BooleanPart operations extraction
			ModelObjectEnumerator booleans = elrenoBeam.Beam.GetBooleans();
			while (booleans.MoveNext())
			{
				BooleanPart booleanPart = booleans.Current as BooleanPart;
				if (booleanPart != null)
				{
					Part operativePart = booleanPart.OperativePart;
					operativePart.Select();

					ElrenoConstants.ElrenoOperationType opType;
					string currOpName = this.SelectUserOrDefaultOperationName(booleanPart, operativePart);
					if (this.beamOperationNames.Contains(currOpName))
					{
						opType = this.DetermineOperationType(currOpName, 0);
						// CheckOperationSize is true only for swage, lip cut and notch cut cuts
						// longer than their tool, so every other type always goes to the
						// single-operation branch.
						if (this.CheckOperationSize(opType, operativePart))
						{
							this.AddOverlappingOperations(elrenoBeam, opType, operativePart, currOpName, booleanPart);
						}
						else
						{
							double overlapWidth;
							// A false result means the cut lies fully before or after the beam in
							// X, or its centre is not strictly inside the beam. The cut is then
							// logged and skipped.
							bool success = this.GetOperationOverlapParameters(elrenoBeam.Beam, operativePart, opType, out overlapWidth);
							
							if (success)
							{
								this.AddSingleOperation(elrenoBeam, opType, operativePart, currOpName, booleanPart, overlapWidth);
							}
							else
							{
								this.log.AddEvent(Log.EventType.ERROR, booleanPart.Identifier.GUID.ToString(), this.localizationCS.GetText("Error_InvalidParameterSet"),
									String.Empty, elrenoBeam.Beam.Identifier.GUID.ToString(), elrenoBeam.Beam.Name, elrenoBeam.Beam.Profile.ProfileString);
							}
						}
					}
					else if (!String.IsNullOrWhiteSpace(currOpName))
					{
						if (this.dialogData.SourceType == ElrenoConstants.SourceOfOperationName.BOOLEAN_PART_UDA)
						{
							this.log.AddEvent(Log.EventType.ERROR, booleanPart.Identifier.GUID.ToString(), this.localizationCS.GetText("Error_NameNotFound"),
								String.Empty, elrenoBeam.Beam.Identifier.GUID.ToString(), elrenoBeam.Beam.Name, elrenoBeam.Beam.Profile.ProfileString); 
						}
					}
				}
			}
		}

		/// <summary>
		/// Covers a cut longer than one tool with evenly spaced strokes. The first stroke starts at
		/// the cut start, the last ends at the cut end, and neighbours overlap by at least
		/// overlapMinimum. The arithmetic assumes singleOperationSize is larger than
		/// overlapMinimum.
		/// </summary>
		private void AddOverlappingOperations(ElrenoBeam elrenoBeam, ElrenoConstants.ElrenoOperationType opType, Part operativePart, string currOpName, BooleanPart booleanPart)
		{
			double overlapMinimum, singleOperationSize;
			this.GetOverlappingParameters(opType, out overlapMinimum, out singleOperationSize);

			operativePart.Select();
			double operationWidth = operativePart.GetSolid().MaximumPoint.X;
			double operationStart = operativePart.GetSolid().MinimumPoint.X;

			// Adjust for lip cuts
			if (opType == ElrenoConstants.ElrenoOperationType.LIP_CUT)
			{
				ExcludeBoundingPoints(operativePart, out operationWidth, out operationStart);
			}

			// Despite its name, operationWidth holds the maximum X of the cut, so this difference
			// is the cut length.
			double slotLength = operationWidth - operationStart;
			// Example: a length of 200, tool 50 and minimum overlap 10 give ceil((200 + 10 - 100)
			// / 40 + 2) = ceil(4.75) = 5 strokes.
			int operationCount = (int)Math.Ceiling((slotLength + overlapMinimum - 2.0 * singleOperationSize) / (singleOperationSize - overlapMinimum) + 2.0);
			// Continuing the example, the total spare overlap is 3 * 40 + 100 - 200 = 20, and the
			// overlap per joint is 10 + (20 - 10) / 4 = 12.5.
			double totalOverlap = (operationCount - 2) * (singleOperationSize - overlapMinimum) + 2.0 * singleOperationSize - slotLength;
			double overlap = overlapMinimum + (totalOverlap - overlapMinimum) / (operationCount - 1);

			for (int i = 0; i < operationCount; i++)
			{
				// Positions are stroke centres. In the example the step is 50 - 12.5 = 37.5,
				// giving 25, 62.5, 100, 137.5 and 175 from the cut start, so the last stroke ends
				// exactly at 200.
				double opPosition = operationStart + ((singleOperationSize - overlap) * i + singleOperationSize / 2.0);
				this.AddSingleOperation( elrenoBeam, opType, operativePart, currOpName, booleanPart, opPosition );
			}
		}

		/// <summary>
		/// Returns the dialog's tool size and minimum overlap for swage, lip cut and notch cut. Any
		/// other type gets a fixed overlap of 1 and a size of 50.
		/// </summary>
		private void GetOverlappingParameters(ElrenoConstants.ElrenoOperationType opType, out double overlapMinimum, out double singleOperationSize)
		{
			switch (opType)
			{
				case ElrenoConstants.ElrenoOperationType.SWAGE:
					overlapMinimum = this.dialogData.SwageMinOverlap;
					singleOperationSize = this.dialogData.SwageSize;
					break;
				case ElrenoConstants.ElrenoOperationType.LIP_CUT:
					overlapMinimum = this.dialogData.LipCutMinOverlap;
					singleOperationSize = this.dialogData.LipCutSize;
					break;
				case ElrenoConstants.ElrenoOperationType.NOTCH_CUT:
					overlapMinimum = this.dialogData.NotchCutMinOverlap;
					singleOperationSize = this.dialogData.NotchCutSize;
					break;
				default:
					overlapMinimum = 1.0;
					singleOperationSize = 50.0;
					break;
			}
		}

		/// <summary>
		/// True only when the cut's X length is greater than the dialog tool size for swage, lip
		/// cut or notch cut. All other types return false. For lip cuts the length comes from the
		/// widest face rather than the whole solid.
		/// </summary>
		private bool CheckOperationSize(ElrenoConstants.ElrenoOperationType opType, Part operativePart)
		{
			bool found = false;

			operativePart.Select();
			double operationWidth = operativePart.GetSolid().MaximumPoint.X;
			double operationStart = operativePart.GetSolid().MinimumPoint.X;

			// Adjust for lip cuts
			if (opType == ElrenoConstants.ElrenoOperationType.LIP_CUT)
			{
				ExcludeBoundingPoints(operativePart, out operationWidth, out operationStart);
			}
			
			double slotLength = operationWidth - operationStart;
			switch (opType)
			{
				case ElrenoConstants.ElrenoOperationType.SWAGE:
					if (Compare.GT(slotLength, dialogData.SwageSize))
						found = true;
				break;
				case ElrenoConstants.ElrenoOperationType.LIP_CUT:
					if (Compare.GT(slotLength, dialogData.LipCutSize))
					{
						found = true;
					}
				break;
				case ElrenoConstants.ElrenoOperationType.NOTCH_CUT:
					if (Compare.GT(slotLength, dialogData.NotchCutSize))
					{
						found = true;
					}
				break;
			}

			return found;
		}

		/// <summary>
		/// OutputNames is indexed by the operation type's enum value. A blank entry falls back to
		/// the name that matched, so the printed name is the user's output name for that type or
		/// else the recognised name itself.
		/// </summary>
		private string SelectOutputName(string currOpName, ElrenoConstants.ElrenoOperationType opType)
		{
			string parsedString = this.dialogData.OutputNames[(int)opType];

			if ( String.IsNullOrWhiteSpace( parsedString ) )
			{
				parsedString = currOpName;
			}

			return parsedString;
		}

		/// <summary>
		/// In part-name mode the operative part's name is upper-cased to match the stored names.
		/// The UDA value is returned as read, so it matches only when its casing is already that of
		/// the stored names. A missing UDA leaves the empty string.
		/// </summary>
		private string SelectUserOrDefaultOperationName(BooleanPart bp, Part operativePart)
		{
			string currOpName = String.Empty;

			if (this.dialogData.SourceType == ElrenoConstants.SourceOfOperationName.BOOLEAN_PART_NAME)
			{
				currOpName = operativePart.Name.ToUpper();
			}
			else
			{
				bp.GetUserProperty(this.dialogData.NameOfUDA, ref currOpName);
			}

			return currOpName;
		}

		/// <summary>
		/// Finds the position of a single operation and reports whether it lies on the beam.
		/// Chamfers snap to the nearer beam end. A swage, notch or lip cut shorter than its tool is
		/// centred and then pushed back inside the beam ends. Any other cut is placed at its
		/// centre, and it must overlap the beam and have its centre strictly inside.
		/// </summary>
		private bool GetOperationOverlapParameters(Beam mainBeam, Part operativePart, ElrenoConstants.ElrenoOperationType opType, out double overlapWidth)
		{
			bool success = true;

			// All X values here are in the beam-local plane set by ConstructElrenoBeam.
			double mainBeamMaxX = mainBeam.GetSolid(Solid.SolidCreationTypeEnum.RAW).MaximumPoint.X;
			double mainBeamMinX = mainBeam.GetSolid(Solid.SolidCreationTypeEnum.RAW).MinimumPoint.X;

			double operativePartWidth = operativePart.GetSolid(Solid.SolidCreationTypeEnum.RAW).MaximumPoint.X;
			double operativePartStart = operativePart.GetSolid(Solid.SolidCreationTypeEnum.RAW).MinimumPoint.X;

			// Adjust for lip cuts
			if (opType == ElrenoConstants.ElrenoOperationType.LIP_CUT)
			{
				ExcludeBoundingPoints(operativePart, out operativePartWidth, out operativePartStart);
			}

			if (opType == ElrenoConstants.ElrenoOperationType.CHAMFER)
			{
				// Chamfer is center line operation, set in middle
				overlapWidth = (operativePartWidth - operativePartStart) / 2 + operativePartStart;
				// Example: a beam from 0 to 1000 has its middle at 500, so a chamfer centred at
				// 900 is placed at 1000 and one centred at 200 at 0.
				double mainBeamOverlapMiddle = (mainBeamMaxX - mainBeamMinX) / 2 + mainBeamMinX;

				if (Compare.GT(overlapWidth, mainBeamOverlapMiddle))
				{
					overlapWidth = mainBeamMaxX;
				}
				else
				{
					overlapWidth = mainBeamMinX;
				}
				success = true;
				return success;
			}

			// These short-cut branches return success without the behind and in-front checks
			// below, so they always yield a position.
			if (opType == ElrenoConstants.ElrenoOperationType.SWAGE && Compare.GT(dialogData.SwageSize, operativePartWidth - operativePartStart))
			{
				overlapWidth = this.GetAllignmentAndCutOutOfBounds(dialogData.SwageSize, operativePartWidth, operativePartStart, mainBeamMaxX, mainBeamMinX);
				return success;
			}

			if ( opType == ElrenoConstants.ElrenoOperationType.NOTCH_CUT && Compare.GT( dialogData.NotchCutSize, operativePartWidth - operativePartStart ) )
			{
				overlapWidth = this.GetAllignmentAndCutOutOfBounds( dialogData.NotchCutSize, operativePartWidth, operativePartStart, mainBeamMaxX, mainBeamMinX );
				return success;
			}

			if ( opType == ElrenoConstants.ElrenoOperationType.LIP_CUT && Compare.GT( dialogData.LipCutSize, operativePartWidth - operativePartStart ) )
			{
				overlapWidth = this.GetAllignmentAndCutOutOfBounds( dialogData.LipCutSize, operativePartWidth, operativePartStart, mainBeamMaxX, mainBeamMinX );
				return success;
			}

			if ( Compare.GE( operativePartStart, mainBeamMaxX ) )
			{
				// Operation behind
				success = false;
			}

			if ( Compare.LE( operativePartWidth, mainBeamMinX ) )
			{
				// Operation in front
				success = false;
			}

			overlapWidth = 0.0;
			if (success)
			{
				overlapWidth = ( operativePartWidth - operativePartStart ) / 2 + operativePartStart;

				if ( Compare.LE( overlapWidth, mainBeamMinX ) || Compare.GE( overlapWidth, mainBeamMaxX ) )
				{
					success = false;
				}
			}

			return success;
		}
		/// <summary>
		/// Centres the tool on the cut and shifts it so that the tool stays inside the beam ends.
		/// Example: a tool of 50 on a cut from 0 to 20 of a 0 to 1000 beam has centre 10, and 10 -
		/// 25 &lt; 0, so it returns 0 + 25 = 25. A cut from 990 to 1000 has 995 + 25 &gt; 1000, so
		/// it returns 1000 - 25 = 975.
		/// </summary>
		private double GetAllignmentAndCutOutOfBounds(double opSize, double operativePartWidth, double operativePartStart, double mainBeamMaxX, double mainBeamMinX)
		{
			double overlapWidth = ( operativePartWidth - operativePartStart ) / 2 + operativePartStart;

			if (Compare.GT(overlapWidth + opSize/2, mainBeamMaxX))
			{
				return operativePartWidth - opSize / 2;
			}

			if ( Compare.LT( overlapWidth - opSize/2, mainBeamMinX ) )
			{
				return operativePartStart + opSize / 2;
			}

			return overlapWidth;
		}
		/// <summary>
		/// Appends one operation that keeps a reference to the operative part.
		/// RemoveOverlappingSlot depends on that part to read slot extents. The INFO log entry is
		/// tied to the boolean's GUID.
		/// </summary>
		private void AddSingleOperation(ElrenoBeam elrenoBeam, ElrenoConstants.ElrenoOperationType opType, Part operativePart, string currOpName, BooleanPart booleanPart, double opPosition)
		{
			string elrenoOpName = this.SelectOutputName(currOpName, opType);

			ElrenoOperation newOp = new ElrenoOperation(opType, opPosition, elrenoOpName, operativePart);
			elrenoBeam.Operations.Add(newOp);
			log.AddEvent(Log.EventType.INFO, booleanPart.Identifier.GUID.ToString(),
							 " " + this.localizationCS.GetText(ElrenoConstants.OperationLocalizationNames[(int)opType]),
							 String.Empty, elrenoBeam.Beam.Identifier.GUID.ToString(), elrenoBeam.Beam.Name, elrenoBeam.Beam.Profile.ProfileString);
		}

		/// <summary>
		/// Finds the face whose Average is largest and returns the maximum and minimum X of that
		/// face's loop as the cut's end and start. A lip cut is then measured on one face instead
		/// of the full solid's bounding box.
		/// </summary>
		private void ExcludeBoundingPoints(Part operativePart, out double operationWidth, out double operationStart)
		{
			List<FaceToScan> faces = FaceToScan.GetFacesFromSolid(operativePart.GetSolid());
			double max = faces.Max(x => x.Average);
			FaceToScan widest = faces.Find(f => Compare.EQ(f.Average, max));
			operationWidth = widest.FaceLoop.Max(h => h.X);
			operationStart = widest.FaceLoop.Min(h => h.X);
		}
		#endregion

		#region AddHoleOperations functions

		/// <summary>
		/// Turns each bolt group of the beam into one operation per bolt. In UDA mode the group's
		/// UDA names the operation type. In part-name mode every group becomes BOLT_HOLE with the
		/// name "BOLT_HOLE".
		/// </summary>
		private void AddHoleOperations(ElrenoBeam elrenoBeam)
		{
			foreach (BoltGroup boltGroup in elrenoBeam.Beam.GetBolts())
			{
				boltGroup.Select();

				if (this.dialogData.SourceType == ElrenoConstants.SourceOfOperationName.BOOLEAN_PART_UDA)
				{
					string currOpName = String.Empty;
					boltGroup.GetUserProperty(this.dialogData.NameOfUDA, ref currOpName);

					if (this.beamOperationNames.Contains(currOpName))
					{
						ElrenoConstants.ElrenoOperationType opType = this.DetermineOperationType(currOpName, 0);

						this.AddHoleOperation(elrenoBeam, opType, boltGroup, currOpName);
					}
					else if (!String.IsNullOrWhiteSpace(currOpName))
					{
						if (this.dialogData.SourceType == ElrenoConstants.SourceOfOperationName.BOOLEAN_PART_UDA)
						{
							this.log.AddEvent(Log.EventType.ERROR, boltGroup.Identifier.GUID.ToString(), this.localizationCS.GetText("Error_NameNotFound"),
								String.Empty, elrenoBeam.Beam.Identifier.GUID.ToString(), elrenoBeam.Beam.Name, elrenoBeam.Beam.Profile.ProfileString); 
						}
					}
				}
				else
				{
					AddHoleOperation(elrenoBeam, ElrenoConstants.ElrenoOperationType.BOLT_HOLE, boltGroup, "BOLT_HOLE");
				}
			}
		}

		/// <summary>
		/// Each bolt position's X, read inside the beam plane, becomes the operation position. The
		/// output name is looked up for every bolt, with the same result each time.
		/// </summary>
		private void AddHoleOperation(ElrenoBeam elrenoBeam, ElrenoConstants.ElrenoOperationType opType, BoltGroup boltGroup, string currOpName)
		{
			foreach (Point p in boltGroup.BoltPositions)
			{
				string elrenoOpName = this.SelectOutputName(currOpName, opType);
				ElrenoOperation newOp = new ElrenoOperation(opType, p.X, elrenoOpName);
				elrenoBeam.Operations.Add(newOp);

				log.AddEvent(Log.EventType.INFO, boltGroup.Identifier.GUID.ToString(),
							 " " + this.localizationCS.GetText(ElrenoConstants.OperationLocalizationNames[(int)opType]),
							 String.Empty, elrenoBeam.Beam.Identifier.GUID.ToString(), elrenoBeam.Beam.Name, elrenoBeam.Beam.Profile.ProfileString);
			}
		}

		#endregion

		#region DetermineOperationType
		/// <summary>
		/// Fills the per-type name lists in enum order. Entry k of PredefinedOperationNames is the
		/// default name for type k, and the step value 1 to 17 only drives the progress bar.
		/// Categories earlier in this sequence claim a name first, because later calls skip names
		/// already in beamOperationNames.
		/// </summary>
		private void PickUpOperationNames()
		{
			this.dimpleNames.AddRange(this.GetOperationNameList(this.dialogData.DimpleNames, ElrenoConstants.PredefinedOperationNames[0], 1));
			this.chamferNames.AddRange(this.GetOperationNameList(this.dialogData.ChamferNames, ElrenoConstants.PredefinedOperationNames[1], 2));
			this.swageNames.AddRange(this.GetOperationNameList(this.dialogData.SwageNames, ElrenoConstants.PredefinedOperationNames[2], 3));

			this.lipcutNames.AddRange(this.GetOperationNameList(this.dialogData.LipCutNames, ElrenoConstants.PredefinedOperationNames[3], 4));
			this.bolthole11Names.AddRange(this.GetOperationNameList(this.dialogData.BoltHoleNames, ElrenoConstants.PredefinedOperationNames[4], 5));
			this.servicehole11Names.AddRange(this.GetOperationNameList(this.dialogData.ServiceHoleNames, ElrenoConstants.PredefinedOperationNames[5], 6));
			this.utilityserviceholeNames.AddRange(this.GetOperationNameList(this.dialogData.UtilityServiceHoleNames, ElrenoConstants.PredefinedOperationNames[6], 7));
			this.indexholeNames.AddRange(this.GetOperationNameList(this.dialogData.IndexHoleNames, ElrenoConstants.PredefinedOperationNames[7], 8));
			this.flangecutrightNames.AddRange(this.GetOperationNameList(this.dialogData.RightFlangeCutNames, ElrenoConstants.PredefinedOperationNames[8], 9));
			this.flangecutleftNames.AddRange(this.GetOperationNameList(this.dialogData.LeftFlangeCutNames, ElrenoConstants.PredefinedOperationNames[9], 10));
			this.notchcutNames.AddRange(this.GetOperationNameList(this.dialogData.NotchCutNames, ElrenoConstants.PredefinedOperationNames[10], 11));
			this.crimpNames.AddRange(this.GetOperationNameList(this.dialogData.CrimpNames, ElrenoConstants.PredefinedOperationNames[11], 12));
			this.bolt38flangeholeNames.AddRange(this.GetOperationNameList(this.dialogData.FlangeBoltHoleNames, ElrenoConstants.PredefinedOperationNames[12], 13));
			this.swangedimpleslotNames.AddRange(this.GetOperationNameList(this.dialogData.SwangeDimpleSlotNames, ElrenoConstants.PredefinedOperationNames[13], 14));
			this.fourholeNames.AddRange(this.GetOperationNameList(this.dialogData.FourHoleNames, ElrenoConstants.PredefinedOperationNames[14], 15));
			this.fourboltNames.AddRange(this.GetOperationNameList(this.dialogData.FourBoltNames, ElrenoConstants.PredefinedOperationNames[15], 16));
			this.stackerNames.AddRange(this.GetOperationNameList(this.dialogData.StackerNames, ElrenoConstants.PredefinedOperationNames[16], 17));

		}

		/// <summary>
		/// Splits the dialog string on single spaces and upper-cases each token. It drops empty
		/// tokens (from repeated spaces), predefined names and names already taken by an earlier
		/// type, then appends the default name last. The result therefore always has at least one
		/// entry. Example: "ab  Cd ab" gives AB, CD, AB followed by the default, because duplicates
		/// inside one string are only checked against the shared list, which is not updated until
		/// the end.
		/// </summary>
		private List<string> GetOperationNameList(string opString, string defaultOpName, int step)
		{
			List<string> names = new List<string>();
			string[] tmp = opString.Split(' ');

			foreach (String isolatedOpString in tmp)
			{
				if (!String.IsNullOrEmpty(isolatedOpString) &&
					!ElrenoConstants.PredefinedOperationNames.Contains(isolatedOpString.ToUpper()) &&
					!this.beamOperationNames.Contains(isolatedOpString.ToUpper()))
				{
					names.Add(isolatedOpString.ToUpper());
				}
			}

			names.Add(defaultOpName);
			this.beamOperationNames.AddRange(names);

			// Example: if PredefinedOperationNames holds 17 names, step 3 reports round(100.0 / 17
			// * 3) = 18.
			int progressPercentage = (int)Math.Round(100.0 / ElrenoConstants.PredefinedOperationNames.Count * step);
			this.backgroundWorker.ReportProgress(progressPercentage);

			return names;
		}

		/// <summary>
		/// Index i matches both the position in lists and the ElrenoOperationType value, so the
		/// order in which the constructor fills lists must follow the enum order. The caller must
		/// pass a name from beamOperationNames. An unknown name runs off the end of lists and
		/// throws.
		/// </summary>
		private ElrenoConstants.ElrenoOperationType DetermineOperationType(string currOpName, int i)
		{
			bool found = this.lists[i].Contains(currOpName);
			while (!found)
			{
				i++;
				return this.DetermineOperationType(currOpName, i);
			}

			return (ElrenoConstants.ElrenoOperationType)i;
		}

		#endregion
		#endregion

		#region AddLooseParts functions

		/// <summary>
		/// Adds the beams of each given assembly and its sub-assemblies to the groups, using the
		/// assembly's own position and main-part axis. An assembly with a single beam is skipped
		/// with a warning when SkipLooseBeams is set. Beams found here are not added to
		/// beamAssemblyNumbers.
		/// </summary>
		private void AddLooseParts(List<ElrenoData> elrenoData)
		{
			foreach (Assembly assembly in this.assemblies)
			{
				if (assembly == null)
				{
					continue;
				}

				assembly.Select();
				Vector mainBeamOrientation = assembly.GetMainPart().GetCoordinateSystem().AxisX;

				List<Beam> assemblyBeams = new List<Beam>();
				AssemblyOperations.GoThroughAllAssembliesBeamsOnly(assembly, assemblyBeams);
				// The collected beams go through the same application filter as the main beam
				// list.
				this.filter.ModelObjectsByFilterFromApp(assemblyBeams);

				string assemblyNumber = String.Empty;
				assembly.GetReportProperty("ASSEMBLY_POS", ref assemblyNumber);

				// With SkipLooseBeams off, single-beam assemblies are exported too. With it on,
				// only assemblies with two or more beams after filtering are.
				if (assemblyBeams.Count > 1 || !this.dialogData.SkipLooseBeams)
				{
					for (int i = 0; i < assemblyBeams.Count && !this.IsCanceled(); i++)
					{
						Beam beam = assemblyBeams[i];
						string beamGUID = beam.Identifier.GUID.ToString();

						// Skips beams already exported under the same assembly number by
						// GetElrenoData.
						if (this.beamAssemblyNumbers.ContainsKey(beamGUID) && this.beamAssemblyNumbers[beamGUID].Equals(assemblyNumber))
						{
							continue;
						}

						ElrenoData assemblyData;
						if (elrenoData.Exists(data => (data.Profile.Equals(beam.Profile.ProfileString) && data.AssemblyNumber.Equals(assemblyNumber))))
						{
							assemblyData = elrenoData.Find(data => (data.Profile.Equals(beam.Profile.ProfileString) && data.AssemblyNumber.Equals(assemblyNumber)));
						}
						else
						{
							assemblyData = this.ConstructElrenoData(beam, assemblyNumber, assembly.GetMainPart().Identifier.GUID.ToString());
							elrenoData.Add(assemblyData);
						}

						if (assemblyData.FindSameBeam(beam, this.log, this.localizationCS, this.model, this.dialogData.OrientationName))
						{
							ElrenoBeam elrenoBeam = this.ConstructElrenoBeam(beam, mainBeamOrientation);
							assemblyData.Beams.Add(elrenoBeam);
						}
					}
				}
				else
				{
					this.log.AddEvent(Log.EventType.WARNING, assembly.Identifier.GUID.ToString(), this.localizationCS.GetText("Warning_LooseBeamSkipped"),
						String.Empty, String.Empty, String.Empty, String.Empty);
				}

				int progressPercentage = (int)Math.Round(100.0 / (assembly.GetSecondaries().Count + 1) * (this.assemblies.FindIndex(item => item.Equals(assembly)) + 1));
				this.backgroundWorker.ReportProgress(progressPercentage);
			}
		}
		#endregion

		#region PrintPlanTextFile functions

		/// <summary>
		/// Writes one .din file per group into the dialog's folder, named from project number,
		/// assembly position and profile. With SkipLooseBeams on, loose beams are first removed
		/// from every group and then groups left empty are dropped, so no empty file is written. A
		/// failed write is logged and the loop goes on with the next group.
		/// </summary>
		private void PrintPlanTextFile(List<ElrenoData> elrenoData)
		{
			string project = this.GetProjectField(model.GetProjectInfo().ProjectNumber);
			string customer = this.GetProjectField(model.GetProjectInfo().Builder);
			this.EnsureFileExists();

			if (this.dialogData.SkipLooseBeams)
			{
				elrenoData.ForEach(data => this.RemoveLooseBeams(data));

				// FindAll returns a copy, so removing from elrenoData while iterating it is
				// allowed here.
				foreach (ElrenoData data in elrenoData.FindAll(data => (data.Beams.Count == 0)))
				{
					elrenoData.Remove(data);
				}
			}

			foreach (ElrenoData pD in elrenoData)
			{
				// Beams are sorted before printing. The first beam after sorting is the one
				// PrintLineForEachBeam exempts from crimps.
				pD.SortBeams();

				StringBuilder tmp = new StringBuilder();
				tmp.Append(project);
				tmp.Append("_");
				tmp.Append(pD.AssemblyNumber);
				tmp.Append("_");
				tmp.Append(pD.Profile);

				StringBuilder sb = new StringBuilder();
				sb.Append(this.dialogData.FilePath);
				sb.Append("\\");
				// Example: project "P1", assembly "A/3" and profile "C150" give "P1_A/3_C150". The
				// slash is not a valid file name character, so the file becomes "P1_A-3_C150.din".
				sb.Append(this.EnsureValidFilename(tmp.ToString()));
				sb.Append(".din");
				string filePath = sb.ToString();

				sb = new StringBuilder();
				sb.AppendLine("910_ML090_v2b");
				sb.Append("IDENT_PROFILE:");
				sb.Append(pD.Profile);
				sb.Append(" (input)\n");

				// Thickness is rounded to one decimal, so 1.234 prints as 1.2, with a dot because
				// of the culture set in Export.
				sb.AppendFormat("IDENT_THICKNESS: {0} (input)", Math.Round(pD.Thickness, 1));
				sb.AppendLine();

				this.PrintLineForEachBeam(sb, pD, project, customer);

				try
				{
					// A write failure is logged. That group's file is missing.
					System.IO.File.WriteAllText(filePath, sb.ToString());
				}
				catch ( Exception ex )
				{
					this.log.AddEvent(Log.EventType.ERROR, String.Empty, ex.Message + ": " + filePath, String.Empty);
				}

				int progressPercentage = (int)Math.Round(100.0 / elrenoData.Count * (elrenoData.FindIndex(pD.Equals) + 1));
				this.backgroundWorker.ReportProgress(progressPercentage);
			}
		}

		/// <summary>
		/// Appends one MEMBER_DATA line per beam, followed by its OPERATION lines. With
		/// GenerateCrimps on, each beam other than the group's first (matched by GUID) gets crimp
		/// operations. Its output name comes from the first crimp name, which PickUpOperationNames
		/// guarantees exists.
		/// </summary>
		private void PrintLineForEachBeam(StringBuilder sb, ElrenoData pD, string project, string customer)
		{
			foreach (ElrenoBeam pB in pD.Beams)
			{
				pB.Beam.Select();

				if ( this.dialogData.GenerateCrimps )
				{
					if (!pB.Beam.Identifier.GUID.ToString().Equals(pD.Beams[0].Beam.Identifier.GUID.ToString()))
					{
						pB.CrimpOperations( this.SelectOutputName( this.crimpNames[0], ElrenoConstants.ElrenoOperationType.CRIMP ), this.localizationCS );
					}
				}

				// The fields are separated by semicolons. Position number and orientation are
				// written together without a separator. The flange value is the rounded flange
				// width multiplied by the beam's KoeficientHI.
				sb.Append("MEMBER_DATA:");
				sb.Append(project);
				sb.Append(";");
				sb.Append(customer);
				sb.Append(";");
				sb.AppendFormat("{0}", Math.Round(pD.Thickness, 1));
				sb.Append(";");
				sb.Append(pD.Profile);
				sb.Append(";");
				sb.Append(pD.AssemblyNumber);
				sb.Append(";");
				sb.Append(pB.Quantity);
				sb.Append(";");
				sb.Append(Math.Round(pB.Length, 1));
				sb.Append(";");
				sb.Append(pB.PositionNumber);
				sb.Append(pB.Orientation);
				sb.Append(";input;inventor;ve;ml090;nc2;Pozicija:;Vreme:;(c) Tekla ");
				// Start and end coordinates are read after the beam plane has been closed, rounded
				// to one decimal.
				sb.Append(Math.Round(pB.Beam.StartPoint.X, 1));
				sb.Append(";");
				sb.Append(Math.Round(pB.Beam.StartPoint.Y, 1));
				sb.Append(";");
				sb.Append(Math.Round(pB.Beam.EndPoint.X, 1));
				sb.Append(";");
				sb.Append(Math.Round(pB.Beam.EndPoint.Y, 1));
				sb.Append(";");
				sb.Append(Math.Round(pD.FlangeWidth, 1) * pB.KoeficientHI);
				sb.AppendLine();

				this.PrintOperations(sb, pB);
			}
		}

		/// <summary>
		/// Writes the operations in their current list order, including any crimps added just
		/// before. Example: a label at 300 prints "OPERATION:LABEL;300;" followed by the beam's
		/// position number and orientation. Other types print only name and rounded position.
		/// </summary>
		private void PrintOperations(StringBuilder sb, ElrenoBeam elrenoBeam)
		{
			foreach (ElrenoOperation op in elrenoBeam.Operations)
			{
				sb.Append("OPERATION:").Append(op.Name).Append(";");
				sb.AppendFormat("{0}", Math.Round(op.Position, 1));

				if (op.OperationType == ElrenoConstants.ElrenoOperationType.LABEL)
				{
					sb.Append(";");
					sb.Append(elrenoBeam.PositionNumber);
					sb.Append(elrenoBeam.Orientation);
				}

				sb.AppendLine();
			}
		}

		/// <summary>
		/// Replaces each character that Path.GetInvalidFileNameChars lists with '-'. A warning is
		/// logged once per distinct invalid character found in the input name, and the replaced
		/// name is returned.
		/// </summary>
		private string EnsureValidFilename(string fileName)
		{
			string validFileName = fileName;
			char[] invalidFileNameChars = Path.GetInvalidFileNameChars();

			foreach (char currInvalidChar in invalidFileNameChars)
			{
				if (fileName.Contains(currInvalidChar))
				{
					validFileName = validFileName.Replace(currInvalidChar, '-');
					this.log.AddEvent(Log.EventType.WARNING, String.Empty, this.localizationCS.GetText("Warning_ReplaceIllegalChar").Replace("_CHAR_", currInvalidChar.ToString()) + ": " + fileName, String.Empty);
				}
			}

			return validFileName;
		}

		/// <summary>
		/// Creates the output folder, and any missing parent folders, before files are written into
		/// it.
		/// </summary>
		private void EnsureFileExists()
		{
			if (!Directory.Exists(this.dialogData.FilePath))
			{
				Directory.CreateDirectory(this.dialogData.FilePath);
			}
		}

		/// <summary>
		/// Turns a null or whitespace-only project field into an empty string, so the file name and
		/// MEMBER_DATA lines get an empty field instead of blanks.
		/// </summary>
		private string GetProjectField(string projectField)
		{
			if ( String.IsNullOrWhiteSpace( projectField ) )
			{
				projectField = String.Empty;
			}

			return projectField;
		}
		#endregion

		#region Additional functions
		/// <summary>
		/// Wraps ElrenoData.RemoveLooseBeams with this run's localization and log, so it can be
		/// passed to List.ForEach.
		/// </summary>
		private void RemoveLooseBeams(ElrenoData data)
		{
			data.RemoveLooseBeams(this.localizationCS, this.log);
		}
		#endregion
	}
}
