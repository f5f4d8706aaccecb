/*
 * Builds the interactive preview of a window frame split into a 3 by 3 grid of panes, and keeps
 * the dialog's controls in step with the user's choices. InitializeCells creates 24 grid-edge
 * segments (12 horizontal, 12 vertical), binds each to its picture box, combo box and check box,
 * and places them on a fixed 300 by 300 drawing grid. It then calls BuildFrameRegions, which
 * groups those segments into every rectangular block of panes. RedrawPreview paints the closed
 * blocks and any uncovered single panes onto a fresh bitmap. SelectAllCells, ClearAllCells and
 * ConnectCells change segment state and then repaint and raise OnCellsChanged.
 */
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Dialog;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Datatype;
using Point = Tekla.Structures.Geometry3d.Point;
using Line = Tekla.Structures.Geometry3d.Line;
using Tekla.Structures.Dialog.UIControls;
using Polygon = Tekla.Structures.Model.Polygon;
using pelnovel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows;
#pragma warning disable 0105
using System.Drawing;
#pragma warning restore 0105

namespace CS_Generate_window_frame_Net_m054
{
    public partial class CSGeneratewindowframeNetm054Form : PluginFormBase
    {
    	/// <summary>
    	/// Horizontal edge segments indexed [column, row]: 3 segments per line across 4 lines, so
    	/// row 0 and row 3 are the outer top and bottom edges.
    	/// </summary>
    	private DrawSegment[,] HorizontalCells = new DrawSegment[3, 4];
    	/// <summary>
    	/// Vertical edge segments indexed [column, row]: 4 lines of 3 segments each, so column 0
    	/// and column 3 are the outer side edges.
    	/// </summary>
    	private DrawSegment[,] VerticalCells = new DrawSegment[4, 3];
        /// <summary>
        /// Order matters here: the six behaviors and the nine region picture boxes must exist
        /// before InitializeCells, because it copies the behaviors into each segment and
        /// BuildFrameRegions indexes regionPictureBoxes.
        /// </summary>
        public CSGeneratewindowframeNetm054Form()
        {
        	InitializeComponent();
			new UIPosition( this );
			localization = new PrivoRix( ResourceStrings.GetString( 10940 ) );
			localization.Localize( this );
			versionLabel.Text = Constants.GetProtectedVersion();
			new UIHelp( this, HelpTips, SaveLoadControl, ResourceStrings.GetString( 11078 ) );
			// Each behavior links one option control and one size control with the shared
			// size-mode control; InitializeCells later hands them to the segments whose position
			// depends on that column or row.
			columnBehavior1 = new DrawSegment.CellBehavior( columnOptionControl1, columnSizeControl1, sizeModeControl, this );
			columnBehavior2 = new DrawSegment.CellBehavior( columnOptionControl2, columnSizeControl2, sizeModeControl, this );
			columnBehavior3 = new DrawSegment.CellBehavior( columnOptionControl3, columnSizeControl3, sizeModeControl, this );
			rowBehavior1 = new DrawSegment.CellBehavior( rowOptionControl1, rowSizeControl1, sizeModeControl, this );
			rowBehavior2 = new DrawSegment.CellBehavior( rowOptionControl2, rowSizeControl2, sizeModeControl, this );
			rowBehavior3 = new DrawSegment.CellBehavior( rowOptionControl3, rowSizeControl3, sizeModeControl, this );
			DrawSegment.Mode = 1;
			// List position is the pane index, column + row * 3, which BuildFrameRegions uses to
			// give each region its picture box.
			regionPictureBoxes = new List<PictureBox>();
			regionPictureBoxes.Add( regionPictureBox1 );
			regionPictureBoxes.Add( regionPictureBox2 );
			regionPictureBoxes.Add( regionPictureBox3 );
			regionPictureBoxes.Add( regionPictureBox4 );
			regionPictureBoxes.Add( regionPictureBox5 );
			regionPictureBoxes.Add( regionPictureBox6 );
			regionPictureBoxes.Add( regionPictureBox7 );
			regionPictureBoxes.Add( regionPictureBox8 );
			regionPictureBoxes.Add( regionPictureBox9 );
			foreach( PictureBox pictureBox in regionPictureBoxes )
			{
				pictureBox.Image = null;
			}
			InitializeCells();
			// Selects each tab page except the last, from the highest index down, so the dialog
			// opens on the first page.
			for( int index = mainTabControl.TabPages.Count - 2; index >= 0; index-- )
			{
				mainTabControl.SelectedIndex = index;
			}
        }

        /// <summary>
        /// Thin wrapper that reads a text box's attribute value as a string through the generic
        /// GetAttributeValue.
        /// </summary>
        public string GetAttributeValue2( TextBox textBox )
        {
        	return GetAttributeValue<string>( textBox );
        }

		/// <summary>
		/// Activates every inactive segment, leaving active ones untouched, then repaints and
		/// reports the change.
		/// </summary>
		private void SelectAllCells( object sender, EventArgs e )
		{
			foreach( DrawSegment cell in allCells )
			{
				if( cell.IsActive )
				{
					continue;
				}
				cell.IsActive = true;
			}
			RedrawPreview();
			OnCellsChanged( sender, e );
		}

		/// <summary>
		/// The two secondary option controls are enabled only while the third entry (index 2) of
		/// the secondary mode combo box is selected.
		/// </summary>
		private void ToggleSecondaryOptions( object sender, EventArgs e )
		{
			bool enabled = secondaryModeComboBox.SelectedIndex == 2;
			secondaryOptionControl1.Enabled = enabled;
			secondaryOptionControl2.Enabled = enabled;
		}

		/// <summary>
		/// Resets the text box to defaultValue when its text is not a positive number. For example
		/// "12.5" is kept, while "-5", "0", "abc" and an empty box all get the default.
		/// </summary>
		private void ValidateNumericInput( TextBox textBox, double defaultValue )
		{
			try
			{
				double value = double.Parse( textBox.Text );
				// Compare.LE is used instead of <= so that values equal to zero within its
				// tolerance count as zero.
				if( Compare.LE( value, 0 ) )
				{
					SetAttributeValue( textBox, defaultValue );
				}
			}
			catch
			{
				// double.Parse throws on empty or non-numeric text, which lands here and resets to
				// the default.
				SetAttributeValue( textBox, defaultValue );
			}
		}

		/// <summary>
		/// All frame text boxes, check boxes and the two frame option controls are disabled only
		/// while frame mode index 1 is selected, and enabled for any other choice.
		/// </summary>
		private void UpdateControlsEnabledState( object sender, EventArgs e )
		{
			bool enabled = frameModeComboBox.SelectedIndex != 1;
			frameTextBox1.Enabled = enabled;
			frameCheckBox1.Enabled = enabled;
			frameTextBox2.Enabled = enabled;
			frameTextBox3.Enabled = enabled;
			frameCheckBox2.Enabled = enabled;
			frameTextBox4.Enabled = enabled;
			frameCheckBox3.Enabled = enabled;
			frameTextBox5.Enabled = enabled;
			frameCheckBox4.Enabled = enabled;
			frameTextBox6.Enabled = enabled;
			frameTextBox7.Enabled = enabled;
			frameCheckBox5.Enabled = enabled;
			frameTextBox8.Enabled = enabled;
			frameCheckBox6.Enabled = enabled;
			frameTextBox9.Enabled = enabled;
			frameCheckBox7.Enabled = enabled;
			frameOptionControl1.Enabled = enabled;
			frameOptionControl2.Enabled = enabled;
		}

		/// <summary>
		/// Deactivates every active segment, leaving inactive ones untouched, then repaints and
		/// reports the change.
		/// </summary>
		private void ClearAllCells( object sender, EventArgs e )
		{
			foreach( DrawSegment cell in allCells )
			{
				if( !cell.IsActive )
				{
					continue;
				}
				cell.IsActive = false;
			}
			RedrawPreview();
			OnCellsChanged( sender, e );
		}

		/// <summary>
		/// Paints the whole preview anew. Every closed region is drawn with a numbered image and
		/// also gets that image in its picture box. Then each single pane not contained in a closed
		/// region is drawn plain. The label shows how many regions are closed.
		/// </summary>
		private void RedrawPreview()
		{
			foreach( PictureBox pictureBox in regionPictureBoxes )
			{
				pictureBox.Image = null;
			}
			int count = 0;
			// The resource manager reads the numbered region images embedded with this form.
			ComponentResourceManager resources = new ComponentResourceManager( typeof( CSGeneratewindowframeNetm054Form ) );
			System.Drawing.Size size = previewPictureBox.Size;
			// A new bitmap matching the preview box's current size is created on every redraw, so
			// the picture follows resizing.
			Bitmap bitmap = new Bitmap( size.Width, previewPictureBox.Size.Height );
			previewPictureBox.Image = bitmap;
			Graphics graphics = Graphics.FromImage( bitmap );
			graphics.Clear( previewPanel.BackColor );
			List<FrameDrawer> closedRegions = new List<FrameDrawer>();
			// Regions are visited in BuildFrameRegions order, so closed regions are numbered 1, 2,
			// 3 in that order. The same resource key, built from the running count, is used both
			// for the region's own image and for drawing it.
			foreach( FrameDrawer region in frameRegions )
			{
				if( region.IsClosed() )
				{
					count++;
					region.SetImage( (Image)resources.GetObject( ResourceStrings.GetString( 11075 ) + count.ToString() + ResourceStrings.GetString( 11123 ) ) );
					region.DrawFrame( graphics, (Image)resources.GetObject( ResourceStrings.GetString( 11075 ) + count.ToString() + ResourceStrings.GetString( 11123 ) ) );
					closedRegions.Add( region );
				}
			}
			// With nothing closed, the nine single panes, which BuildFrameRegions puts at indexes
			// 0 to 8, are drawn without images.
			if( count == 0 )
			{
				frameRegions[0].DrawFrame( graphics, null );
				frameRegions[1].DrawFrame( graphics, null );
				frameRegions[2].DrawFrame( graphics, null );
				frameRegions[3].DrawFrame( graphics, null );
				frameRegions[4].DrawFrame( graphics, null );
				frameRegions[5].DrawFrame( graphics, null );
				frameRegions[6].DrawFrame( graphics, null );
				frameRegions[7].DrawFrame( graphics, null );
				frameRegions[8].DrawFrame( graphics, null );
			}
			else
			{
				// A single pane is skipped once any closed region contains all of it. For example,
				// with only the 2 by 2 block at top left closed, panes 0, 1, 3 and 4 are skipped
				// and the other five are drawn.
				for( int index = 0; index < 9; index++ )
				{
					bool contained = false;
					foreach( FrameDrawer closedRegion in closedRegions )
					{
						contained = closedRegion.ContainsAll( frameRegions[index] );
						if( contained )
						{
							break;
						}
					}
					if( !contained )
					{
						frameRegions[index].DrawFrame( graphics, null );
					}
				}
			}
			// Resets the picture box image and disposes the Graphics once drawing is done; the
			// bitmap itself stays in use as the picture box image.
			regionCountLabel.Text = localization.GetText( ResourceStrings.GetString( 11130 ) ) + count.ToString();
			previewPictureBox.Image = bitmap;
			graphics.Dispose();
		}

		/// <summary>
		/// allCells index i holds segment number i + 1: indexes 0 to 11 are horizontal segments (3
		/// per row), and 12 to 23 are vertical segments (4 per row).
		/// </summary>
		private void ConnectCells( object sender, EventArgs e )
		{
			// These seven indexes are the rightmost horizontal segment of each row and the
			// vertical segments on the right outer line. If any of them is active, the layout is
			// treated as three panes wide.
			if( allCells[2].IsActive || allCells[5].IsActive || allCells[8].IsActive || allCells[11].IsActive || allCells[15].IsActive || allCells[19].IsActive || allCells[23].IsActive )
			{
				// Three-wide case: each horizontal row pairs its first segment with its third,
				// each vertical row pairs the left outer line with the right outer line, and the
				// two inner verticals of each row are paired too.
				DrawSegment.Connect( allCells[0], allCells[2] );
				DrawSegment.Connect( allCells[3], allCells[5] );
				DrawSegment.Connect( allCells[6], allCells[8] );
				DrawSegment.Connect( allCells[9], allCells[11] );
				DrawSegment.Connect( allCells[12], allCells[15] );
				DrawSegment.Connect( allCells[16], allCells[19] );
				DrawSegment.Connect( allCells[20], allCells[23] );
				DrawSegment.Connect( allCells[13], allCells[14] );
				DrawSegment.Connect( allCells[17], allCells[18] );
				DrawSegment.Connect( allCells[21], allCells[22] );
			}
			else
			{
				// Two-wide case: each horizontal row pairs its first two segments, and each
				// vertical row pairs the left outer line with the second inner line.
				DrawSegment.Connect( allCells[0], allCells[1] );
				DrawSegment.Connect( allCells[3], allCells[4] );
				DrawSegment.Connect( allCells[6], allCells[7] );
				DrawSegment.Connect( allCells[9], allCells[10] );
				DrawSegment.Connect( allCells[12], allCells[14] );
				DrawSegment.Connect( allCells[16], allCells[18] );
				DrawSegment.Connect( allCells[20], allCells[22] );
			}
			RedrawPreview();
			OnCellsChanged( sender, e );
		}

		/// <summary>
		/// Computes the signed area from the sum of (x2 - x1) * (y2 + y1) over every edge,
		/// including the closing edge from the last point back to the first. A positive sum means
		/// clockwise with Y pointing up. For example, the square (0,0), (0,1), (1,1), (1,0) sums to
		/// 0 + 2 + 0 + 0 = 2, so it is clockwise.
		/// </summary>
		private bool IsClockwise( Polygon polygon )
		{
			int current;
			int next;
			double sum = 0;
			for( current = 0, next = current + 1; current < polygon.Points.Count; current++, next++ )
			{
				// When next passes the last point it wraps to index 0, which closes the polygon.
				if( next >= polygon.Points.Count )
				{
					next -= polygon.Points.Count;
				}
				Point currentPoint = polygon.Points[current] as Point;
				Point nextPoint = polygon.Points[next] as Point;
				sum += (nextPoint.X - currentPoint.X) * (nextPoint.Y + currentPoint.Y);
			}
			// An empty polygon sums to 0 and returns false. Compare.GT also treats sums within its
			// tolerance of zero as not clockwise.
			return Compare.GT( sum, 0 );
		}


		/// <summary>
		/// Owner-draw handler: draws the image at the item's index at the top-left corner of the
		/// item's bounds, on top of the standard background and focus rectangle.
		/// </summary>
		private void DrawImageListItem( object sender, DrawItemEventArgs e )
		{
			e.DrawBackground();
			e.DrawFocusRectangle();
			// Index -1 means there is no item to draw, so only the background and focus rectangle
			// are painted.
			if( e.Index <= -1 )
			{
				return;
			}
			if( frameTypeImageList.Images.Count < e.Index )
			{
				return;
			}
			e.Graphics.DrawImage( frameTypeImageList.Images[e.Index], new PointF( e.Bounds.X, e.Bounds.Y ) );
			return;
		}

		/// <summary>
		/// Builds every rectangular block of the 3 by 3 pane grid, 36 in total. Each block has a
		/// border, which walks the outline along the top, right, bottom and then left, and an inner
		/// list of the segments that split it. Each block is shown in the picture box of its pane
		/// with the highest row and column, column + row * 3.
		/// </summary>
		private void BuildFrameRegions()
		{
			frameRegions = new List<FrameDrawer>();
			// Horizontal strips one row tall and span + 1 panes wide: 9 single panes first
			// (indexes 0 to 8, ordered row by row), then 6 two-wide strips, then 3 three-wide
			// strips. For example, span 1, row 0, column 1 gives border H[1,0], H[2,0], V[3,0],
			// H[2,1], H[1,1], V[1,0], inner V[2,0], and picture box 2.
			for( int span = 0; span < 3; span++ )
			{
				for( int row = 0; row < 3; row++ )
				{
					for( int column = 0; column < 3 - span; column++ )
					{
						List<DrawSegment> border = new List<DrawSegment>();
						border.Add( HorizontalCells[column, row] );
						if( span > 0 )
						{
							border.Add( HorizontalCells[column + 1, row] );
						}
						if( span > 1 )
						{
							border.Add( HorizontalCells[column + 2, row] );
						}
						border.Add( VerticalCells[column + 1 + span, row] );
						if( span > 1 )
						{
							border.Add( HorizontalCells[column + 2, row + 1] );
						}
						if( span > 0 )
						{
							border.Add( HorizontalCells[column + 1, row + 1] );
						}
						border.Add( HorizontalCells[column, row + 1] );
						border.Add( VerticalCells[column, row] );
						List<DrawSegment> inner = new List<DrawSegment>();
						if( span > 0 )
						{
							inner.Add( VerticalCells[column + 1, row] );
						}
						if( span > 1 )
						{
							inner.Add( VerticalCells[column + 2, row] );
						}
						frameRegions.Add( new FrameDrawer( border, inner, regionPictureBoxes[column + row * 3 + span] ) );
					}
				}
			}
			// Vertical strips one pane wide and span + 2 panes tall: 6 two-tall strips, then 3
			// three-tall strips. Their inner segments are the horizontal segments crossing the
			// strip.
			for( int span = 0; span < 2; span++ )
			{
				for( int column = 0; column < 3; column++ )
				{
					for( int row = 0; row < 2 - span; row++ )
					{
						List<DrawSegment> border = new List<DrawSegment>();
						border.Add( VerticalCells[column, row] );
						border.Add( VerticalCells[column, row + 1] );
						if( span > 0 )
						{
							border.Add( VerticalCells[column, row + 2] );
						}
						border.Add( HorizontalCells[column, row + 2 + span] );
						if( span > 0 )
						{
							border.Add( VerticalCells[column + 1, row + 2] );
						}
						border.Add( VerticalCells[column + 1, row + 1] );
						border.Add( VerticalCells[column + 1, row] );
						border.Add( HorizontalCells[column, row] );
						List<DrawSegment> inner = new List<DrawSegment>();
						inner.Add( HorizontalCells[column, row + 1] );
						if( span > 0 )
						{
							inner.Add( HorizontalCells[column, row + 2] );
						}
						frameRegions.Add( new FrameDrawer( border, inner, regionPictureBoxes[column + row * 3 + 3 + span * 3] ) );
					}
				}
			}
			// The four 2 by 2 blocks. Their inner segments are the two horizontal and the two
			// vertical segments that form the central cross.
			for( int row = 0; row < 2; row++ )
			{
				for( int column = 0; column < 2; column++ )
				{
					List<DrawSegment> border = new List<DrawSegment>();
					border.Add( HorizontalCells[column, row] );
					border.Add( HorizontalCells[column + 1, row] );
					border.Add( VerticalCells[column + 2, row] );
					border.Add( VerticalCells[column + 2, row + 1] );
					border.Add( HorizontalCells[column + 1, row + 2] );
					border.Add( HorizontalCells[column, row + 2] );
					border.Add( VerticalCells[column, row + 1] );
					border.Add( VerticalCells[column, row] );
					List<DrawSegment> inner = new List<DrawSegment>();
					inner.Add( HorizontalCells[column, row + 1] );
					inner.Add( HorizontalCells[column + 1, row + 1] );
					inner.Add( VerticalCells[column + 1, row] );
					inner.Add( VerticalCells[column + 1, row + 1] );
					frameRegions.Add( new FrameDrawer( border, inner, regionPictureBoxes[column + row * 3 + 4] ) );
				}
			}
			// Full-width blocks two rows tall, in picture boxes 5 and 8.
			for( int row = 0; row < 2; row++ )
			{
				List<DrawSegment> border = new List<DrawSegment>();
				border.Add( HorizontalCells[0, row] );
				border.Add( HorizontalCells[1, row] );
				border.Add( HorizontalCells[2, row] );
				border.Add( VerticalCells[3, row] );
				border.Add( VerticalCells[3, row + 1] );
				border.Add( HorizontalCells[2, row + 2] );
				border.Add( HorizontalCells[1, row + 2] );
				border.Add( HorizontalCells[0, row + 2] );
				border.Add( VerticalCells[0, row + 1] );
				border.Add( VerticalCells[0, row] );
				List<DrawSegment> inner = new List<DrawSegment>();
				inner.Add( HorizontalCells[0, row + 1] );
				inner.Add( HorizontalCells[1, row + 1] );
				inner.Add( HorizontalCells[2, row + 1] );
				inner.Add( VerticalCells[1, row] );
				inner.Add( VerticalCells[1, row + 1] );
				inner.Add( VerticalCells[2, row] );
				inner.Add( VerticalCells[2, row + 1] );
				frameRegions.Add( new FrameDrawer( border, inner, regionPictureBoxes[row * 3 + 5] ) );
			}
			// Full-height blocks two columns wide, in picture boxes 7 and 8.
			for( int column = 0; column < 2; column++ )
			{
				List<DrawSegment> border = new List<DrawSegment>();
				border.Add( VerticalCells[column, 0] );
				border.Add( VerticalCells[column, 1] );
				border.Add( VerticalCells[column, 2] );
				border.Add( HorizontalCells[column, 3] );
				border.Add( HorizontalCells[column + 1, 3] );
				border.Add( VerticalCells[column + 2, 2] );
				border.Add( VerticalCells[column + 2, 1] );
				border.Add( VerticalCells[column + 2, 0] );
				border.Add( HorizontalCells[column + 1, 0] );
				border.Add( HorizontalCells[column, 0] );
				List<DrawSegment> inner = new List<DrawSegment>();
				inner.Add( VerticalCells[column + 1, 0] );
				inner.Add( VerticalCells[column + 1, 1] );
				inner.Add( VerticalCells[column + 1, 2] );
				inner.Add( HorizontalCells[column, 1] );
				inner.Add( HorizontalCells[column + 1, 1] );
				inner.Add( HorizontalCells[column, 2] );
				inner.Add( HorizontalCells[column + 1, 2] );
				frameRegions.Add( new FrameDrawer( border, inner, regionPictureBoxes[column + 7] ) );
			}
			// The whole window: the 12 outer segments form the border, the 12 interior segments
			// are inner, and it is shown in picture box 8.
			List<DrawSegment> outerBorder = new List<DrawSegment>();
			outerBorder.Add( HorizontalCells[0, 0] );
			outerBorder.Add( HorizontalCells[1, 0] );
			outerBorder.Add( HorizontalCells[2, 0] );
			outerBorder.Add( VerticalCells[3, 0] );
			outerBorder.Add( VerticalCells[3, 1] );
			outerBorder.Add( VerticalCells[3, 2] );
			outerBorder.Add( HorizontalCells[2, 3] );
			outerBorder.Add( HorizontalCells[1, 3] );
			outerBorder.Add( HorizontalCells[0, 3] );
			outerBorder.Add( VerticalCells[0, 2] );
			outerBorder.Add( VerticalCells[0, 1] );
			outerBorder.Add( VerticalCells[0, 0] );
			List<DrawSegment> allInner = new List<DrawSegment>();
			allInner.Add( HorizontalCells[0, 1] );
			allInner.Add( HorizontalCells[1, 1] );
			allInner.Add( HorizontalCells[2, 1] );
			allInner.Add( HorizontalCells[0, 2] );
			allInner.Add( HorizontalCells[1, 2] );
			allInner.Add( HorizontalCells[2, 2] );
			allInner.Add( VerticalCells[1, 0] );
			allInner.Add( VerticalCells[1, 1] );
			allInner.Add( VerticalCells[1, 2] );
			allInner.Add( VerticalCells[2, 0] );
			allInner.Add( VerticalCells[2, 1] );
			allInner.Add( VerticalCells[2, 2] );
			frameRegions.Add( new FrameDrawer( outerBorder, allInner, regionPictureBoxes[8] ) );
		}

		/// <summary>
		/// Creates all 24 segments and fills allCells so that allCells[i] is segment number i + 1.
		/// It then assigns their drawing coordinates and finally builds the regions, which requires
		/// every grid slot to be filled.
		/// </summary>
		private void InitializeCells()
		{
			allCells = new List<DrawSegment>();
			List<DrawSegment.CellBehavior> oneColumnBehaviors = new List<DrawSegment.CellBehavior>();
			List<DrawSegment.CellBehavior> twoColumnBehaviors = new List<DrawSegment.CellBehavior>();
			List<DrawSegment.CellBehavior> threeColumnBehaviors = new List<DrawSegment.CellBehavior>();
			List<DrawSegment.CellBehavior> oneRowBehaviors = new List<DrawSegment.CellBehavior>();
			List<DrawSegment.CellBehavior> twoRowBehaviors = new List<DrawSegment.CellBehavior>();
			List<DrawSegment.CellBehavior> threeRowBehaviors = new List<DrawSegment.CellBehavior>();
			oneColumnBehaviors.Add( columnBehavior1 );
			twoColumnBehaviors.Add( columnBehavior1 );
			twoColumnBehaviors.Add( columnBehavior2 );
			threeColumnBehaviors.Add( columnBehavior1 );
			threeColumnBehaviors.Add( columnBehavior2 );
			threeColumnBehaviors.Add( columnBehavior3 );
			oneRowBehaviors.Add( rowBehavior1 );
			twoRowBehaviors.Add( rowBehavior1 );
			twoRowBehaviors.Add( rowBehavior2 );
			threeRowBehaviors.Add( rowBehavior1 );
			threeRowBehaviors.Add( rowBehavior2 );
			threeRowBehaviors.Add( rowBehavior3 );
			// Four triggers share one control. Each one is attached below to particular interior
			// segments.
			DrawSegment.CellTrigger trigger1 = new DrawSegment.CellTrigger( triggerControl1, triggerValueControl1, triggerSharedControl, this );
			DrawSegment.CellTrigger trigger2 = new DrawSegment.CellTrigger( triggerControl2, triggerValueControl2, triggerSharedControl, this );
			DrawSegment.CellTrigger trigger3 = new DrawSegment.CellTrigger( triggerControl3, triggerValueControl3, triggerSharedControl, this );
			DrawSegment.CellTrigger trigger4 = new DrawSegment.CellTrigger( triggerControl4, triggerValueControl4, triggerSharedControl, this );
			for( int row = 0; row < 4; row++ )
			{
				for( int column = 0; column < 3; column++ )
				{
					int cellNumber = column + row * 3 + 1;
					// Controls.Find searches nested containers too. Indexing [0] throws if no
					// control with the built name exists, so every segment number needs its
					// picture box, combo box and check box on the form.
					PictureBox pictureBox = Controls.Find( ResourceStrings.GetString( 11029 ) + cellNumber.ToString(), true )[0] as PictureBox;
					ComboBox comboBox = Controls.Find( ResourceStrings.GetString( 11029 ) + cellNumber.ToString() + ResourceStrings.GetString( 11036 ), true )[0] as ComboBox;
					CheckBox checkBox = Controls.Find( ResourceStrings.GetString( 11029 ) + cellNumber.ToString() + ResourceStrings.GetString( 11012 ), true )[0] as CheckBox;
					List<DrawSegment.CellBehavior> behaviors = new List<DrawSegment.CellBehavior>();
					List<DrawSegment.CellTrigger> triggers = new List<DrawSegment.CellTrigger>();
					// Horizontal segments 4 to 6 (row 1) use triggers 3 and 4, and segments 7 to 9
					// (row 2) use triggers 1 and 2. The middle segment of each row gets both.
					if( cellNumber == 4 )
					{
						triggers.Add( trigger3 );
					}
					else if( cellNumber == 5 )
					{
						triggers.Add( trigger3 );
						triggers.Add( trigger4 );
					}
					else if( cellNumber == 6 )
					{
						triggers.Add( trigger4 );
					}
					else if( cellNumber == 7 )
					{
						triggers.Add( trigger1 );
					}
					else if( cellNumber == 8 )
					{
						triggers.Add( trigger1 );
						triggers.Add( trigger2 );
					}
					else if( cellNumber == 9 )
					{
						triggers.Add( trigger2 );
					}
					// Column behaviors add up: column c gets column behaviors 1 through c + 1. For
					// example, H[2,0] gets all three.
					if( column == 0 )
					{
						behaviors.AddRange( oneColumnBehaviors );
					}
					else if( column == 1 )
					{
						behaviors.AddRange( twoColumnBehaviors );
					}
					else if( column == 2 )
					{
						behaviors.AddRange( threeColumnBehaviors );
					}
					// Rows 0 and 1 add no row behavior; row 2 adds row behavior 2, and row 3 adds
					// row behaviors 2 and 3.
					if( row == 2 )
					{
						behaviors.Add( rowBehavior2 );
					}
					else if( row == 3 )
					{
						behaviors.Add( rowBehavior2 );
						behaviors.Add( rowBehavior3 );
					}
					HorizontalCells[column, row] = new DrawSegment( pictureBox, behaviors, comboBox, checkBox, cellsHostControl, triggers, cellOptionsControl, this );
					allCells.Add( HorizontalCells[column, row] );
				}
			}
			// Vertical segments get cumulative row behaviors by row: row r gets behaviors 1
			// through r + 1. Column 2 adds column behavior 2, and column 3 adds column behaviors 2
			// and 3.
			for( int row = 0; row < 3; row++ )
			{
				for( int column = 0; column < 4; column++ )
				{
					List<DrawSegment.CellBehavior> behaviors = new List<DrawSegment.CellBehavior>();
					if( row == 0 )
					{
						behaviors.AddRange( oneRowBehaviors );
					}
					else if( row == 1 )
					{
						behaviors.AddRange( twoRowBehaviors );
					}
					else if( row == 2 )
					{
						behaviors.AddRange( threeRowBehaviors );
					}
					if( column == 2 )
					{
						behaviors.Add( columnBehavior2 );
					}
					else if( column == 3 )
					{
						behaviors.Add( columnBehavior2 );
						behaviors.Add( columnBehavior3 );
					}
					// Numbered 13 to 24 row by row, so they follow the 12 horizontal segments in
					// allCells.
					int cellNumber = column + row * 4 + 13;
					PictureBox pictureBox = Controls.Find( ResourceStrings.GetString( 11029 ) + cellNumber.ToString(), true )[0] as PictureBox;
					ComboBox comboBox = Controls.Find( ResourceStrings.GetString( 11029 ) + cellNumber.ToString() + ResourceStrings.GetString( 11036 ), true )[0] as ComboBox;
					CheckBox checkBox = Controls.Find( ResourceStrings.GetString( 11029 ) + cellNumber.ToString() + ResourceStrings.GetString( 11012 ), true )[0] as CheckBox;
					List<DrawSegment.CellTrigger> triggers = new List<DrawSegment.CellTrigger>();
					// Only the two inner vertical lines (columns 1 and 2) get triggers. The middle
					// row gets two each, and the top and bottom rows get one each.
					if( cellNumber == 14 )
					{
						triggers.Add( trigger3 );
					}
					else if( cellNumber == 15 )
					{
						triggers.Add( trigger4 );
					}
					else if( cellNumber == 18 )
					{
						triggers.Add( trigger1 );
						triggers.Add( trigger3 );
					}
					else if( cellNumber == 19 )
					{
						triggers.Add( trigger2 );
						triggers.Add( trigger4 );
					}
					else if( cellNumber == 22 )
					{
						triggers.Add( trigger1 );
					}
					else if( cellNumber == 23 )
					{
						triggers.Add( trigger2 );
					}
					VerticalCells[column, row] = new DrawSegment( pictureBox, behaviors, comboBox, checkBox, cellsHostControl, triggers, cellOptionsControl, this );
					allCells.Add( VerticalCells[column, row] );
				}
			}
			// Grid nodes named point{column}{row}: x = 50 + 100 * column and y = 350 - 100 * row,
			// giving three 100-unit panes across and down.
			Point point00 = new Point( 50, 350, 0 );
			Point point10 = new Point( 150, 350, 0 );
			Point point20 = new Point( 250, 350, 0 );
			Point point30 = new Point( 350, 350, 0 );
			Point point01 = new Point( 50, 250, 0 );
			Point point11 = new Point( 150, 250, 0 );
			Point point21 = new Point( 250, 250, 0 );
			Point point31 = new Point( 350, 250, 0 );
			Point point02 = new Point( 50, 150, 0 );
			Point point12 = new Point( 150, 150, 0 );
			Point point22 = new Point( 250, 150, 0 );
			Point point32 = new Point( 350, 150, 0 );
			Point point03 = new Point( 50, 50, 0 );
			Point point13 = new Point( 150, 50, 0 );
			Point point23 = new Point( 250, 50, 0 );
			Point point33 = new Point( 350, 50, 0 );
			// Each endpoint is a new Point copied from the node, so segments that meet at a node
			// do not share one object.
			HorizontalCells[0, 0].StartPoint = new Point( point00 );
			HorizontalCells[0, 0].EndPoint = new Point( point10 );
			HorizontalCells[1, 0].StartPoint = new Point( point10 );
			HorizontalCells[1, 0].EndPoint = new Point( point20 );
			HorizontalCells[2, 0].StartPoint = new Point( point20 );
			HorizontalCells[2, 0].EndPoint = new Point( point30 );
			HorizontalCells[0, 1].StartPoint = new Point( point01 );
			HorizontalCells[0, 1].EndPoint = new Point( point11 );
			HorizontalCells[1, 1].StartPoint = new Point( point11 );
			HorizontalCells[1, 1].EndPoint = new Point( point21 );
			HorizontalCells[2, 1].StartPoint = new Point( point21 );
			HorizontalCells[2, 1].EndPoint = new Point( point31 );
			HorizontalCells[0, 2].StartPoint = new Point( point02 );
			HorizontalCells[0, 2].EndPoint = new Point( point12 );
			HorizontalCells[1, 2].StartPoint = new Point( point12 );
			HorizontalCells[1, 2].EndPoint = new Point( point22 );
			HorizontalCells[2, 2].StartPoint = new Point( point22 );
			HorizontalCells[2, 2].EndPoint = new Point( point32 );
			HorizontalCells[0, 3].StartPoint = new Point( point03 );
			HorizontalCells[0, 3].EndPoint = new Point( point13 );
			HorizontalCells[1, 3].StartPoint = new Point( point13 );
			HorizontalCells[1, 3].EndPoint = new Point( point23 );
			HorizontalCells[2, 3].StartPoint = new Point( point23 );
			HorizontalCells[2, 3].EndPoint = new Point( point33 );
			VerticalCells[0, 0].StartPoint = new Point( point00 );
			VerticalCells[0, 0].EndPoint = new Point( point01 );
			VerticalCells[0, 1].StartPoint = new Point( point01 );
			VerticalCells[0, 1].EndPoint = new Point( point02 );
			VerticalCells[0, 2].StartPoint = new Point( point02 );
			VerticalCells[0, 2].EndPoint = new Point( point03 );
			VerticalCells[1, 0].StartPoint = new Point( point10 );
			VerticalCells[1, 0].EndPoint = new Point( point11 );
			VerticalCells[1, 1].StartPoint = new Point( point11 );
			VerticalCells[1, 1].EndPoint = new Point( point12 );
			VerticalCells[1, 2].StartPoint = new Point( point12 );
			VerticalCells[1, 2].EndPoint = new Point( point13 );
			VerticalCells[2, 0].StartPoint = new Point( point20 );
			VerticalCells[2, 0].EndPoint = new Point( point21 );
			VerticalCells[2, 1].StartPoint = new Point( point21 );
			VerticalCells[2, 1].EndPoint = new Point( point22 );
			VerticalCells[2, 2].StartPoint = new Point( point22 );
			VerticalCells[2, 2].EndPoint = new Point( point23 );
			VerticalCells[3, 0].StartPoint = new Point( point30 );
			VerticalCells[3, 0].EndPoint = new Point( point31 );
			VerticalCells[3, 1].StartPoint = new Point( point31 );
			VerticalCells[3, 1].EndPoint = new Point( point32 );
			VerticalCells[3, 2].StartPoint = new Point( point32 );
			VerticalCells[3, 2].EndPoint = new Point( point33 );
			// Regions are built only after every slot of both arrays has been set.
			BuildFrameRegions();
		}
    }
}
