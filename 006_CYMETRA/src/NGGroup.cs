/*
 * A Windows Forms panel control that paints itself as a box with chopped corners, an optional
 * title band and an outline, coloured by State and Highlight. Each resize sets the control's
 * Region to the chopped-corner path and invalidates it, so the visible outline follows the size.
 * OnPaint draws into an off-screen buffer in a fixed order: base fill, shape fill, title band
 * (only when Text is non-empty), then outline. The buffer is then either rendered and disposed
 * here, or handed to the delegate set through SetPaintDelegate. Small chooses the title font and
 * height that both the title band and the left edge line use.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CYMETRA
{
	public class NGGroup : Control
	{
		/// <summary>
		/// Public static colours that are not read inside this class; FormBackColor has the same
		/// RGB value as CtrlBrush.
		/// </summary>
		public static Color FormBackColor  = Color.FromArgb( 156, 186, 206 );
		public static Color LabelBackColor = Color.FromArgb( 180, 197, 207 );

		/// <summary>
		/// Reassigned at the start of every OnPaint from Small, then read by SetupTitle and
		/// SetupShadow, so these values only hold for the paint in progress.
		/// </summary>
		Font TitleFont;
		int TitleHeight;
		CtrlState m_State;
		bool m_bHighlight;

		private Font BigTitleFont    = new Font( "Tahoma", 10 );
		private Font SmallTitleFont  = new Font( "Tahoma", 8 );
		private const int BigTitleHeight = 20;
		private const int SmallTitleHeight = 12;

		private SolidBrush CtrlBrush = new SolidBrush( Color.FromArgb( 156, 186, 206 ) );
		private SolidBrush CtrlHighlightBrush = new SolidBrush( Color.FromArgb( 206, 216, 223 ) );
		private SolidBrush TitleBrush = new SolidBrush( Color.FromArgb( 50, 156, 206 ) );
		private SolidBrush TitleBrushI2 = new SolidBrush( Color.FromArgb( 206, 216, 223 ) );
		private SolidBrush TitleFontI2Brush = new SolidBrush( Color.FromArgb( 148, 171, 185 ) );
		private SolidBrush ExtrBrush = new SolidBrush( Color.FromArgb( 163, 145, 166 ) );
		private Pen ShadowPen = new Pen( Color.FromArgb( 0, 118, 150 ) );
		private Pen TitlePen = new Pen( Color.FromArgb( 120, 156, 176 ) );
		private Pen TitlePenI2 = new Pen( Color.FromArgb( 163, 187, 198 ) );
		private Pen ExtrPen = new Pen( Color.FromArgb( 163, 145, 166 ) );
		private bool m_Small = false;

		public delegate void PaintDelegate( PaintEventArgs pe, System.Drawing.BufferedGraphics buffer );
		PaintDelegate paintDel;

		public NGGroup()
		{
			InitializeComponent();
			// Double buffering on top of the manual BufferedGraphics in OnPaint keeps painting
			// from flickering.
			SetStyle( ControlStyles.OptimizedDoubleBuffer, true );
		}


		/// <summary>
		/// Passing null brings back the default path in OnPaint, because the type test there is
		/// false for null.
		/// </summary>
		public void SetPaintDelegate( PaintDelegate del ) { paintDel = del; }

		/// <summary>
		/// None of these setters invalidates the control, so a new Highlight, Small or State value
		/// only shows on the next paint.
		/// </summary>
		public bool Highlight
		{
			get { return m_bHighlight; }
			set { m_bHighlight = value; }
		}
		public bool Small
		{
			get { return m_Small; }
			set { m_Small = value; }
		}

		public CtrlState State
		{
			get { return m_State; }
			set { m_State = value; }
		}


		protected override void OnPaint( PaintEventArgs e )
		{
			BufferedGraphicsContext currentContext; 
			BufferedGraphics myBuffer;

			// Gets a reference to the current BufferedGraphicsContext
			currentContext = BufferedGraphicsManager.Current;

			// Creates a BufferedGraphics instance associated with this Control, and with
			// dimensions the same size as the drawing surface of this Control.
			myBuffer = currentContext.Allocate( e.Graphics, this.DisplayRectangle );

			base.OnPaint( e );

			// The whole rectangle is filled first, so the corner pixels outside the chopped path
			// still get the base colour in the buffer.
			myBuffer.Graphics.FillRectangle( CtrlBrush, this.DisplayRectangle );

			Graphics OffscreenDC = myBuffer.Graphics;

			if( Small )
			{
				TitleHeight = SmallTitleHeight;
				TitleFont = SmallTitleFont;
			}
			else
			{
				TitleHeight = BigTitleHeight;
				TitleFont = BigTitleFont;
			}
			// Order matters: the title band is drawn over the shape fill, and the outline is drawn
			// last so nothing covers it.
			FillRRectangle( OffscreenDC );
			if( !String.IsNullOrEmpty( Text ) )
				SetupTitle( OffscreenDC );
			SetupShadow( OffscreenDC );

			// When a delegate is set, the buffer is neither rendered nor disposed here, so showing
			// and releasing it is left to the delegate.
			if( paintDel is PaintDelegate )
			{
				paintDel( e, myBuffer );
			}
			else
			{
				// Renders the contents of the buffer to the specified drawing surface.
				myBuffer.Render( e.Graphics );

				myBuffer.Dispose();
			}
		}

		private void SetupShadow( Graphics g )
		{
			// Below 4 pixels the chamfer offsets used below would overlap, so no outline is drawn.
			if( ClientRectangle.Width < 4 || ClientRectangle.Height < 4 )
				return;
			Pen pen;
			Pen shadowpen;
			DashStyle ds;

			// Inactive uses two solid pens, Extracted uses one dotted pen for every segment, and
			// every other state uses one solid pen.
			switch( State )
			{
				case CtrlState.Inactive:
					pen = TitlePen;
					shadowpen = ShadowPen;
					ds = DashStyle.Solid;
					break;
				case CtrlState.Extracted:
					pen = ExtrPen;
					shadowpen = ExtrPen;
					ds = DashStyle.Dot;
					break;
				default:
					pen = TitlePenI2;
					shadowpen = TitlePenI2;
					ds = DashStyle.Solid;
					break;
			}

			// DashStyle is written to the shared pen field. It is set again on every call, so a
			// dotted ExtrPen does not carry over to the other pens.
			pen.DashStyle = ds;
			// Left edge from the bottom of the title band down, then a short diagonal; for
			// example, with Height 100 and TitleHeight 20 it runs from (0,20) to (0,96), then to
			// (2,98).
			g.DrawLine( pen, ClientRectangle.X, TitleHeight, ClientRectangle.X, ClientRectangle.Height - 4 );
			g.DrawLine( pen, ClientRectangle.X, ClientRectangle.Height - 4, ClientRectangle.X + 2, ClientRectangle.Height - 2 );

			// Bottom edge, bottom-right diagonal, then right edge upwards; for example, with Width
			// 200 and Height 100: (0,98) to (196,98), then to (200,94), then x=199 from 94 up to
			// 4.
			g.DrawLine( shadowpen, ClientRectangle.X, ClientRectangle.Y + ClientRectangle.Height - 2,
				ClientRectangle.X + ClientRectangle.Width - 4, ClientRectangle.Y + ClientRectangle.Height - 2 );
			g.DrawLine( shadowpen, ClientRectangle.X + ClientRectangle.Width - 4, ClientRectangle.Y + ClientRectangle.Height - 2,
				ClientRectangle.X + ClientRectangle.Width, ClientRectangle.Y + ClientRectangle.Height - 2 - 4 );
			g.DrawLine( shadowpen, ClientRectangle.X + ClientRectangle.Width - 1, ClientRectangle.Y + ClientRectangle.Height - 2 - 4,
				ClientRectangle.X + ClientRectangle.Width - 1, ClientRectangle.Y + 4 );
			return;
		}



		private void SetupTitle( Graphics g )
		{
			// Six points make a band with 3-pixel chopped top corners and a flat bottom at
			// TitleHeight.
			Point[] polyPoints = new Point[6];
			Rectangle rc = ClientRectangle;
			if( ClientRectangle.Width < 4 || ClientRectangle.Height < 4 )
				return;

			polyPoints[0].X = 3;
			polyPoints[0].Y = 0;
			polyPoints[1].X = rc.Right - 3;
			polyPoints[1].Y = 0;
			polyPoints[2].X = rc.Right;
			polyPoints[2].Y = 3;
			polyPoints[3].X = rc.Right;
			polyPoints[3].Y = rc.Top + TitleHeight;
			polyPoints[4].X = 0;
			polyPoints[4].Y = rc.Top + TitleHeight;
			polyPoints[5].X = 0;
			polyPoints[5].Y = rc.Top + 3;

			GraphicsPath Path = new GraphicsPath();
			Path.AddPolygon( polyPoints );

			// Inactive2 and Extracted get their own fill colours; Active, Inactive and any other
			// state share TitleBrush.
			switch( State )
			{
				case CtrlState.Inactive2:
					g.FillPath( TitleBrushI2, Path );
					break;
				case CtrlState.Extracted:
					g.FillPath( ExtrBrush, Path );
					break;
				default:
					g.FillPath( TitleBrush, Path );
					break;
			}

			// The text is centred both ways within a band that spans the full width and is
			// TitleHeight tall.
			RectangleF rectangleF1 = new RectangleF( rc.X, rc.Y, rc.Width, TitleHeight );
			StringFormat stringFormat1 = new StringFormat();
			stringFormat1.Alignment = StringAlignment.Center;
			stringFormat1.LineAlignment = StringAlignment.Center;

			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

			// Active text is yellow and Inactive text is white; every other state uses the muted
			// TitleFontI2Brush.
			switch( State )
			{
				case CtrlState.Active:
					g.DrawString( Text, TitleFont, Brushes.Yellow, rectangleF1, stringFormat1 );
					break;
				case CtrlState.Inactive:
					g.DrawString( Text, TitleFont, Brushes.White, rectangleF1, stringFormat1 );
					break;
				default:
					g.DrawString( Text, TitleFont, TitleFontI2Brush, rectangleF1, stringFormat1 );
					break;
			}
		}

		// Defines the image of a ctrl as rectangular with chopped corners
		internal GraphicsPath GPath
		{
			// A new path is built on each read, so every caller gets its own instance. Below 4
			// pixels a plain rectangle is returned. Otherwise it is an octagon with top corners
			// cut by 3 and bottom corners cut by 4; for a 200x100 client area:
			// (3,0),(197,0),(200,3),(200,96),(196,100),(4,100),(0,96),(0,3).
			get
			{
				Point[] polyPoints = new Point[8];
				Rectangle rc = ClientRectangle;
				if( rc.Height < 4 || rc.Width < 4 )
				{
					GraphicsPath path1 = new GraphicsPath();
					path1.AddRectangle( rc );
					return path1;
				}

				polyPoints[0].X = 3;
				polyPoints[0].Y = 0;
				polyPoints[1].X = rc.Right - 3;
				polyPoints[1].Y = 0;
				polyPoints[2].X = rc.Right;
				polyPoints[2].Y = 3;
				polyPoints[3].X = rc.Right;
				polyPoints[3].Y = rc.Bottom - 4;
				polyPoints[4].X = rc.Right - 4;
				polyPoints[4].Y = rc.Bottom;
				polyPoints[5].X = 4;
				polyPoints[5].Y = rc.Bottom;
				polyPoints[6].X = 0;
				polyPoints[6].Y = rc.Bottom - 4;
				polyPoints[7].X = 0;
				polyPoints[7].Y = rc.Top + 3;

				GraphicsPath path2 = new GraphicsPath();
				path2.AddPolygon( polyPoints );
				return path2;
			}
		}

		private void FillRRectangle( Graphics g )
		{
			// The shape fill is drawn over the base fill, so only the chopped-corner area takes
			// the highlight colour.
			if( Highlight )
				g.FillPath( CtrlHighlightBrush, GPath );
			else
				g.FillPath( CtrlBrush, GPath );
		}

		private void NGGroup_Resize( object sender, EventArgs e )
		{
			// Clipping the control to the chopped-corner shape hides the corner pixels, and
			// Invalidate repaints the control at its new size.
			this.Region = new Region( GPath );
			this.Invalidate();
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// NGGroup
			// 
			this.Resize += new System.EventHandler( this.NGGroup_Resize );
			this.ResumeLayout( false );

		}

		/// <summary>
		/// Releases the fonts, brushes and pens created in the field initialisers, which belong to
		/// this instance.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				BigTitleFont.Dispose();
				SmallTitleFont.Dispose();
				CtrlBrush.Dispose();
				CtrlHighlightBrush.Dispose();
				TitleBrush.Dispose();
				TitleBrushI2.Dispose();
				TitleFontI2Brush.Dispose();
				ExtrBrush.Dispose();
				ShadowPen.Dispose();
				TitlePen.Dispose();
				TitlePenI2.Dispose();
				ExtrPen.Dispose();
			}
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		private System.ComponentModel.IContainer components = null;
	}
}
