/*
 * Lets the user draw on a canvas in several modes: freehand pen or eraser, text notes, rectangle,
 * ellipse, triangle, straight line and arrow. It keeps freehand drawing in sync with other clients
 * through JCDoodleAction objects. Mouse down creates the element for the current mode, mouse move
 * reshapes it or appends points while the left button is held, and mouse up or leave ends the
 * gesture. For freehand strokes, ending the gesture also raises DoodleActionCreatedByMyself with
 * the stroke's points. Within this control, only freehand strokes and clears produce outgoing
 * actions. Outgoing points and widths are normalized against DoodleCanvas.Width and Height, which
 * are set on load and by SetDoodleCanvasSize. Incoming paint, erase and clear actions are turned
 * back into canvas children by HandleReceivedDoodleAction, HandleDrawAction and
 * LoadDrawActionCaches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using JCSDK;
using SelmeVex.Src.CustomControls.Notation;

namespace SelmeVex.Src.Doodle
{
    public partial class DoodleControl : UserControl
    {
        /// <summary>
        /// Every mouse handler reads this mode afresh, so changing it in the middle of a drag
        /// changes which branch handles the move and the release.
        /// </summary>
        public enum AnnotationModes
        {
            None,
            PaintAnyLine,
            AddText,
            Rectangle,
            Circle,
            Triangle,
            Line,
            Arrow,
        }

        /// <summary>
        /// Action type codes written into outgoing JCDoodleAction objects and compared against
        /// incoming ones. Erase strokes are drawn in white on both the sending and receiving side.
        /// </summary>
        private const int ActionTypeClear = 259;
        private const int ActionTypePaint = 260;
        private const int ActionTypeErase = 261;

        /// <summary>
        /// Brush settings apply to freehand strokes, graphics settings to rectangles, ellipses,
        /// triangles, lines and arrows, and font settings to new text annotations. Each is read
        /// when an element is created, so a change does not restyle what is already drawn.
        /// </summary>
        private Color _currentBrushColor = (Color)ColorConverter.ConvertFromString("#FF3A00");
        private Color _currentFontColor = Colors.Black;
        private Color _currentGraphicsColor = (Color)ColorConverter.ConvertFromString("#FF3A00");
        private double _currentBrushThickness = 3;
        private double _currentGraphicsThickness = 3;
        private double _currentFontSize = 18;
        /// <summary>
        /// Anchor and current pointer position of the active shape gesture. _mEndPoint is refreshed
        /// on every mouse move, whether or not a button is pressed.
        /// </summary>
        private Point _mStartPoint;
        private Point _mEndPoint;
        /// <summary>
        /// Shape being dragged out. It is set on mouse down in its mode and set back to null on
        /// mouse up, or on leave with the button released; after that, moves no longer touch it.
        /// </summary>
        private Path _rectangle;
        private Ellipse _ellipse;
        private Path _triangles;
        private Line _straightLine;
        private Path _arrow;
        /// <summary>
        /// Becomes true only after a left click on an annotation whose creator is the local user.
        /// While it is true, mouse moves update _targetLocation.
        /// </summary>
        private bool _isInDrag = false;
        /// <summary>
        /// Read by AddThicknessAndColor when a text annotation's styles are built.
        /// </summary>
        public bool IsItalic = false;
        public bool IsBold = false;
        private FrameworkElement _clickedTextBlock = null;
        private Point _targetLocation;
        /// <summary>
        /// Source of annotation ids. It is incremented for each new text annotation and reset to
        /// zero by CleanScreen.
        /// </summary>
        private int _annotationCount = 0;
        public bool Eraser { get; set; }

        public AnnotationModes AnnotationMode = AnnotationModes.PaintAnyLine;
        public Color CurrentBrushColor
        {
            get
            {
                return _currentBrushColor;
            }

            set
            {
                _currentBrushColor = value;
            }
        }
        public Color CurrentFontColor {
            get
            {
                return _currentFontColor;

            }
            set
            {
                _currentFontColor = value;
            }
        }
        public Color CurrentGraphicsColor
        {
            get
            {
                return _currentGraphicsColor;
            }

            set
            {
                _currentGraphicsColor = value;
            }
        }

        public double CurrentBrushThickness {
            get {
                return _currentBrushThickness;
            }
            set {
                _currentBrushThickness = value;
            }
        }
        public double CurrentGraphicsThickness
        {
            get
            {
                return _currentGraphicsThickness;
            }
            set
            {
                _currentGraphicsThickness = value;
            }
        }
        public double CurrentFontSize {
            get
            {
                return _currentFontSize;
            }
            set
            {
                _currentFontSize = value;
            }
        }

        /// <summary>
        /// Raised with each action built here: paint or erase chunks from SendDrawAction and clear
        /// actions from CleanScreen. Nothing is sent when no handler is attached.
        /// </summary>
        public event DoodleAction DoodleActionCreatedByMyself;

        /// <summary>
        /// Angle between the arrow shaft and each barb, used as radians by Math.Cos and Math.Sin;
        /// 70.0 / 180.0 is about 0.389.
        /// </summary>
        private double _mArrowAngle = 70.0 / 180.0;
        /// <summary>
        /// Barb length. It stays -1 until the first mouse down in Arrow mode sets it from the
        /// graphics thickness.
        /// </summary>
        private double _mArrowLengh = -1;


        /// <summary>
        /// Text annotations created by this control, in creation order. The list is used to toggle
        /// edit mode and is emptied by CleanScreen.
        /// </summary>
        private readonly List<Annotation> Annotations = new List<Annotation>();

        /// <summary>
        /// Uses the current font size and font color.
        /// </summary>
        private Style AddThicknessAndColor(Style style, Type type)
        {
            return AddThicknessAndColor(style, type, (float)CurrentFontSize, CurrentFontColor);
        }

        /// <summary>
        /// Derives a style from the given resource style, adding font size and foreground color,
        /// plus bold or italic when those flags are set. Spacing scales with size. For size 18, a
        /// TextBox gets padding 6,3.6,6,3.6, while any other type gets margin 12,9,12,9.
        /// </summary>
        private Style AddThicknessAndColor(Style style, Type type,
                float size, Color color)
        {
            var newStyle = new Style(type, style);
            newStyle.Setters.Add(new Setter(Control.FontSizeProperty, (double)size));
            newStyle.Setters.Add(new Setter(Control.ForegroundProperty, new SolidColorBrush(color)));
            if (IsBold)
                newStyle.Setters.Add(new Setter(Control.FontWeightProperty, FontWeights.Bold));
            if(IsItalic)
                newStyle.Setters.Add(new Setter(Control.FontStyleProperty, FontStyles.Italic));
            var padding = new Thickness(size/3, size/5, size/3, size/5);
            var margin = new Thickness(size/1.5, size/2, size/1.5, size/2);
            if(type == typeof(TextBox))
                newStyle.Setters.Add(new Setter(Control.PaddingProperty, padding));
            else
                newStyle.Setters.Add(new Setter(FrameworkElement.MarginProperty, margin));
            return newStyle;
        }

        public DoodleControl()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Sizes the canvas to the control's laid-out size. The point and width conversions below
        /// divide by these values.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            DoodleCanvas.Width = this.ActualWidth;
            DoodleCanvas.Height = this.ActualHeight;
        }

        /// <summary>
        /// Every annotation opens for editing when AddText is passed, and closes for any other
        /// mode.
        /// </summary>
        public void ChangeAllTextBoxEdit(AnnotationModes s)
        {
            if (s == AnnotationModes.AddText)
            {
                Annotations.ForEach(a => a.OpenEdit());
            }
            else
            {

                Annotations.ForEach(a => a.CloseEdit());
            }
        }

        /// <summary>
        /// Annotation being typed in; cleared once it loses focus.
        /// </summary>
        private Annotation currentAnnotation;
        public void CancelCurrentTextBoxFocus()
        {
            if (currentAnnotation != null && currentAnnotation.IsEdit)
            {
                currentAnnotation.LoseFocus();
                currentAnnotation = null;
            }
        }

        /// <summary>
        /// Wraps one polyline segment in a closed figure, so the last point is joined back to
        /// startPoint.
        /// </summary>
        private PathGeometry GetPathGeometry(PolyLineSegment polyLineSegment,Point startPoint)
        {
            PathSegmentCollection pathSegmentCollection = new PathSegmentCollection();
            pathSegmentCollection.Add(polyLineSegment);

            PathFigure pathFigure = new PathFigure(startPoint, pathSegmentCollection, true);
            PathFigureCollection pathFigureCollection = new PathFigureCollection();
            pathFigureCollection.Add(pathFigure);

            PathGeometry pathGeometry = new PathGeometry() { Figures = pathFigureCollection };
            return pathGeometry;
        }

        private void DoodleCanvas_MouseDown(object sender, MouseButtonEventArgs e)
        {

            Shape shape = null;
            if (this.AnnotationMode == AnnotationModes.AddText)
            {
                // A click while an annotation is being edited only ends that edit. The next click
                // places a new annotation.
                if (currentAnnotation != null && currentAnnotation.IsEdit)
                {
                    currentAnnotation.LoseFocus();
                    currentAnnotation = null;
                    return;
                }
                var parentFrameworkElement = sender as FrameworkElement;
                var point = e.GetPosition(parentFrameworkElement);
                // Moves the anchor up and left by the font size. For example, a click at 100,100
                // with size 18 places the annotation at 82,82.
                point.Offset(CurrentFontSize * -1, CurrentFontSize * -1);
                var styleText = AddThicknessAndColor(FindResource("AnnotationStyle") as Style, typeof(TextBlock));
                var styleEdit = AddThicknessAndColor(FindResource("AnnotationEditorStyle") as Style, typeof(TextBox));
                // Each annotation gets the next id and the local user's id as creator.
                // TextBlock_LeftButtonDown later compares that creator id to decide whether
                // dragging is allowed.
                currentAnnotation = new Annotation(_annotationCount++, JCManager.Shared().Client.userId,point, parentFrameworkElement, styleText, styleEdit, CurrentFontSize, CurrentFontColor, "", true);
                this.Annotations.Add(currentAnnotation);
            }
            else if(this.AnnotationMode == AnnotationModes.PaintAnyLine)
            {
                var point = e.GetPosition(DoodleCanvas);
                var pointCollection = new PointCollection();
                pointCollection.Add(point);
                // The stroke starts with just the pressed point. In eraser mode it is drawn in
                // white at the brush thickness.
                mLine = PointsToLine(pointCollection, Eraser ? Colors.White : CurrentBrushColor, CurrentBrushThickness);
                DoodleCanvas.Children.Add(mLine);

                e.Handled = true;
            }
            else if (this.AnnotationMode == AnnotationModes.Rectangle)
            {
                _mStartPoint = e.GetPosition(DoodleCanvas);
                _rectangle = new Path();
                DoodleCanvas.Children.Add(_rectangle);
                shape = _rectangle;
            }
            else if (this.AnnotationMode == AnnotationModes.Circle)
            {
                _mStartPoint = e.GetPosition(DoodleCanvas);
                _ellipse = new Ellipse();
                DoodleCanvas.Children.Add(_ellipse);
                shape = _ellipse;
            }
            else if (this.AnnotationMode == AnnotationModes.Triangle)
            {
                _mStartPoint = e.GetPosition(DoodleCanvas);
                _triangles = new Path();
                DoodleCanvas.Children.Add(_triangles);
                shape = _triangles;
            }
            else if (this.AnnotationMode == AnnotationModes.Line)
            {
                _mStartPoint = e.GetPosition(DoodleCanvas);
                _straightLine = new Line();
                DoodleCanvas.Children.Add(_straightLine);
                _straightLine.StrokeStartLineCap = PenLineCap.Round;
                _straightLine.StrokeEndLineCap = PenLineCap.Round;
                shape = _straightLine;
            }
            else if (this.AnnotationMode == AnnotationModes.Arrow)
            {
                // With the default thickness of 3, the barbs are 3 * 2 + 5 = 11 units long.
                _mArrowLengh = CurrentGraphicsThickness * 2 + 5;
                _mStartPoint = e.GetPosition(DoodleCanvas);
                _arrow = new Path();
                DoodleCanvas.Children.Add(_arrow);
                _arrow.Fill = new SolidColorBrush(CurrentGraphicsColor);
                shape = _arrow;
            }
            // Stroke settings shared by every shape branch. Freehand and text leave shape null and
            // skip this.
            if (shape != null)
            {
                shape.StrokeLineJoin = PenLineJoin.Round;
                shape.Stroke = new SolidColorBrush(CurrentGraphicsColor);
                shape.StrokeThickness = CurrentGraphicsThickness;
            }
        }
        private void DoodleCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            // Recorded on every move, so the shape branches below always use the latest pointer
            // position.
            _mEndPoint = e.GetPosition(DoodleCanvas);
          

            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (this.AnnotationMode == AnnotationModes.PaintAnyLine)
                {
                    Point point = e.GetPosition(DoodleCanvas);
                    if (mLine != null)
                    {
                        mLine.Points.Add(point);
                        // At 480 points the stroke is sent, and a new polyline starts at the same
                        // position, so the visible line stays continuous. SendLine sets mLine to
                        // null just before it is replaced here, and strokes sent from this path
                        // carry 480 points.
                        if (mLine.Points.Count == REFRESH_POINT_LIMIT)
                        {
                            SendLine();
                            PointCollection pointCollection = new PointCollection();
                            pointCollection.Add(e.GetPosition(DoodleCanvas));
                            mLine = PointsToLine(pointCollection, Eraser ? Colors.White : CurrentBrushColor, CurrentBrushThickness);
                            DoodleCanvas.Children.Add(mLine);
                        }
                    }
                    e.Handled = true;
                }
                // The closed path runs from the start through (end.X, start.Y), the end, and
                // (start.X, end.Y). Dragging from 10,10 to 50,30 gives corners 10,10, 50,10, 50,30
                // and 10,30.
                if (this.AnnotationMode == AnnotationModes.Rectangle)
                {
                    PolyLineSegment rtPolyLineSegment = new PolyLineSegment();
                    rtPolyLineSegment.Points.Add(new Point(_mEndPoint.X, _mStartPoint.Y));
                    rtPolyLineSegment.Points.Add(_mEndPoint);
                    rtPolyLineSegment.Points.Add(new Point(_mStartPoint.X, _mEndPoint.Y));
                    if (_rectangle != null)
                    {
                        _rectangle.Data = GetPathGeometry(rtPolyLineSegment,_mStartPoint);
                    }
                }
                else if (this.AnnotationMode == AnnotationModes.Circle)
                {
                    
                    if (_ellipse != null)
                    {
                        // Abs and Min let the drag go in any direction. For example, from 50,40 to
                        // 10,20 gives width 40 and height 20, at left 10 and top 20.
                        _ellipse.Width = Math.Abs(_mEndPoint.X - _mStartPoint.X);
                        _ellipse.Height = Math.Abs(_mEndPoint.Y - _mStartPoint.Y);
                        _ellipse.SetValue(Canvas.LeftProperty, Math.Min(_mStartPoint.X, _mEndPoint.X));
                        _ellipse.SetValue(Canvas.TopProperty, Math.Min(_mStartPoint.Y, _mEndPoint.Y));
                    }
                }
                else if (this.AnnotationMode == AnnotationModes.Triangle)
                {
                    // The apex sits at the horizontal midpoint of the start row, with the base
                    // along the end row; the figure starts and ends at _mEndPoint. From 0,0 to
                    // 40,30, the apex is at 20,0 and the base runs from 0,30 to 40,30.
                    PolyLineSegment trPolyLineSegment = new PolyLineSegment();
                    trPolyLineSegment.Points.Add(new Point((_mEndPoint.X + _mStartPoint.X) / 2, _mStartPoint.Y));
                    trPolyLineSegment.Points.Add(new Point(_mStartPoint.X, _mEndPoint.Y));
                    trPolyLineSegment.Points.Add(_mEndPoint);
                    if (_triangles != null)
                    {
                        _triangles.Data = GetPathGeometry(trPolyLineSegment, _mEndPoint);
                    }
                }
                else if (this.AnnotationMode == AnnotationModes.Line)
                {
                    if (_straightLine != null)
                    {
                        _straightLine.X1 = _mStartPoint.X;
                        _straightLine.X2 = _mEndPoint.X;
                        _straightLine.Y1 = _mStartPoint.Y;
                        _straightLine.Y2 = _mEndPoint.Y;
                    }
                }
                else if (this.AnnotationMode == AnnotationModes.Arrow)
                {
                    // Slope of the shaft. Atan returns an angle between -pi/2 and pi/2, which
                    // cannot tell a left-pointing arrow from a right-pointing one.
                    double mTanA = (_mEndPoint.Y - _mStartPoint.Y) / (_mEndPoint.X - _mStartPoint.X);

                    double angle = Math.Atan(mTanA);

                    double mArrowAngle1 = angle - _mArrowAngle;
                    double mArrowAngle2 = angle + _mArrowAngle;
                    // The flag resolves that: barbs step back from the tip with -1 when the arrow
                    // points right and +1 when it points left. From 0,0 to 100,0 with length 11,
                    // the angle is 0 and the barbs land near 89.8,4.2 and 89.8,-4.2.
                    int directionFlag = _mEndPoint.X > _mStartPoint.X ? -1 : 1;
                    double point1X = _mEndPoint.X + directionFlag * _mArrowLengh * Math.Cos(mArrowAngle1);
                    double point1Y = _mEndPoint.Y + directionFlag * _mArrowLengh * Math.Sin(mArrowAngle1);

                    double point2X = _mEndPoint.X + directionFlag * _mArrowLengh * Math.Cos(mArrowAngle2);
                    double point2Y = _mEndPoint.Y + directionFlag * _mArrowLengh * Math.Sin(mArrowAngle2);
                    Point pt1 = new Point(point1X, point1Y);
                    Point pt2 = new Point(point2X, point2Y);
                    // The path runs from the start to the tip, around both barbs and back to the
                    // tip. Closing the figure returns to the start, so shaft and filled head form
                    // one figure.
                    PolyLineSegment apPolyLineSegment = new PolyLineSegment();
                    apPolyLineSegment.Points.Add(_mEndPoint);
                    apPolyLineSegment.Points.Add(pt2);
                    apPolyLineSegment.Points.Add(pt1);
                    apPolyLineSegment.Points.Add(_mEndPoint);
                    if (_arrow != null)
                    {
                        _arrow.Data = GetPathGeometry(apPolyLineSegment,_mStartPoint);
                    }
                }
            }
            // While an annotation is dragged, the target is offset by the font size, the same way
            // new annotations are placed.
            if (_isInDrag)
            {
                _targetLocation = e.GetPosition(DoodleCanvas);
                _targetLocation.Offset(CurrentFontSize*-1, CurrentFontSize*-1);
            }
        }

        /// <summary>
        /// Ends a gesture. Any freehand stroke is sent first, then the shape reference for the
        /// current mode is dropped so later moves leave the finished shape alone.
        /// </summary>
        private void DoodleCanvas_MouseUp(object sender, MouseButtonEventArgs e)
        {
            SendLine();

            e.Handled = true;
            // When release the mouse, the shapes are drawn
            if (this.AnnotationMode == AnnotationModes.Rectangle)
            {
                _rectangle = null;
            }
            else if (this.AnnotationMode == AnnotationModes.Circle)
            {
                _ellipse = null;
            }
            else if (this.AnnotationMode == AnnotationModes.Triangle)
            {
                _triangles = null;
            }
            else if (this.AnnotationMode == AnnotationModes.Line)
            {
                _straightLine = null;
            }
            else if (this.AnnotationMode == AnnotationModes.Arrow)
            {
                _arrow = null;
            }
        }

        /// <summary>
        /// Leaving the canvas always sends the pending stroke and sets mLine to null, so freehand
        /// drawing stops until the next press. Shapes are kept while the button is still held, so
        /// dragging back in keeps reshaping them.
        /// </summary>
        private void DoodleCanvas_MouseLeave(object sender, MouseEventArgs e)
        {
            SendLine();

            if (e.LeftButton != MouseButtonState.Pressed)
            {
                // When release the mouse, the shapes are drawn
                if (this.AnnotationMode == AnnotationModes.Rectangle)
                {
                    _rectangle = null;
                }
                else if (this.AnnotationMode == AnnotationModes.Circle)
                {
                    _ellipse = null;
                }
                else if (this.AnnotationMode == AnnotationModes.Triangle)
                {
                    _triangles = null;
                }
                else if (this.AnnotationMode == AnnotationModes.Line)
                {
                    _straightLine = null;
                }
                else if (this.AnnotationMode == AnnotationModes.Arrow)
                {
                    _arrow = null;
                }
            }
        }

        // Handle the received doodle action sent from meeting server. 
        public void HandleReceivedDoodleAction(JCDoodle.JCDoodleAction doodleAction)
        {
            // Paint and erase actions are redrawn. A clear empties DoodleCanvas.Children only; the
            // Annotations list is left as is. Any other action type is ignored.
            int actionType = doodleAction.actionType;
            if (actionType == ActionTypePaint ||
                actionType == ActionTypeErase)
            {
                HandleDrawAction(doodleAction);
            }
            else if (actionType == ActionTypeClear)
            {
                DoodleCanvas.Children.Clear();
            }
        }

        // Handle the Draw Doodle Action
        public void HandleDrawAction(JCDoodle.JCDoodleAction doodleAction)
        {
            // Actions without points draw nothing.
            if (doodleAction.intervalPointList == null || doodleAction.intervalPointList.Count == 0)
            {
                return;
            }

            PointCollection pointCollection = new PointCollection();
            // Positions 1 and 2 of each string list hold the normalized x and y, which are mapped
            // onto this canvas. Double.Parse throws when a string is not a number.
            foreach (List<String> sublist in doodleAction.intervalPointList)
            {
                // Point
                double x = Double.Parse(sublist[1]);
                double y = Double.Parse(sublist[2]);

                // Convert from logic point to win point
                Point providePoint = FromLogicPoint(x, y);

                // Collect all converted points to a win point collection
                pointCollection.Add(providePoint);
            }

            // Convert from logic width to win width
            float width = FromLogicWidth(doodleAction.paintStrokeWidth);

            // Color
            Color penColor;
            // Erase actions are drawn in white whatever color they carry.
            if (doodleAction.actionType == ActionTypeErase)
            {
                penColor = Colors.White;
            }
            else
            {
                penColor = doodleAction.paintColor;
            }

            // Draw
            Polyline polyline = PointsToLine(pointCollection, penColor, width);
            DoodleCanvas.Children.Add(polyline);
        }

        /// <summary>
        /// Removes the most recent canvas child, whether it was drawn here or received. No action
        /// is raised, so other clients keep it.
        /// </summary>
        public void Undo()
        {
            // Remove the last child if children count great than zero
            if (DoodleCanvas.Children.Count > 0)
            {
                DoodleCanvas.Children.RemoveAt(DoodleCanvas.Children.Count - 1);
            }
        }

        // Clean the whole screen
        public void CleanScreen(bool buildClearAction)
        {
            // Clears the canvas, deletes every annotation and restarts ids at zero. Only when
            // buildClearAction is true is a clear action raised for other clients.
            DoodleCanvas.Children.Clear();
            Annotations.ForEach(a => a.Delete());
            Annotations.Clear();
            _annotationCount = 0;
            if (buildClearAction)
            {
                // Build clean action

                JCDoodle.JCDoodleAction.Builder doodleActionBuilder = new JCDoodle.JCDoodleAction.Builder(ActionTypeClear);

                // CleanScreen local and notify other clients
                if (DoodleActionCreatedByMyself != null)
                {
                    DoodleActionCreatedByMyself(this, doodleActionBuilder.build());
                }
            }
        }

        // Load doodle action caches from meeting server
        public void LoadDrawActionCaches(List<JCDoodle.JCDoodleAction> doodleActionCaches)
        {
            // The canvas is cleared before the null check, so a null list still leaves an empty
            // canvas.
            this.DoodleCanvas.Children.Clear();

            if (doodleActionCaches == null)
            {
                return;
            }

            foreach (JCDoodle.JCDoodleAction doodleAction in doodleActionCaches)
            {
                HandleDrawAction(doodleAction);
            }
        }

        // Set width and height for DoodleCanvas
        // Return the width and height are changed
        public bool SetDoodleCanvasSize(double width, double height)
        {
            // Exact comparison: the method returns false and changes nothing only when both values
            // already match.
            if (this.DoodleCanvas.Width == width && this.DoodleCanvas.Height == height)
            {
                return false;
            }

            this.DoodleCanvas.Width = width;
            this.DoodleCanvas.Height = height;
            return true;
        }

        public void DoodleEnabled(bool enabled)
        {
            this.DoodleCanvas.IsEnabled = enabled;
        }

        /// <summary>
        /// Freehand stroke in progress, or null between strokes.
        /// </summary>
        private Polyline mLine;
        /// <summary>
        /// POINT_LIMIT caps the points in one outgoing action. REFRESH_POINT_LIMIT is the count at
        /// which mouse move cuts a stroke.
        /// </summary>
        private const int POINT_LIMIT = 500;
        private const int REFRESH_POINT_LIMIT = 480;

        /// <summary>
        /// Sends the current stroke and releases the reference; the polyline itself stays on the
        /// canvas. Up to 500 points go out as one action. Longer strokes are cut into chunks of
        /// 500, each starting with the previous chunk's last point so the pieces join. For 1200
        /// points, the chunks are indices 0 to 499, 499 to 998, then 998 to 1199 (202 points).
        /// </summary>
        private void SendLine()
        {
            if (mLine == null || mLine.Points.Count == 0)
                return;
            if (mLine.Points.Count <= POINT_LIMIT)
                SendDrawAction(mLine.Points);
            else
            {
                PointCollection pointCollection = new PointCollection();
                for(int i = 0; i < mLine.Points.Count; i++)
                {
                    var point = mLine.Points[i];
                    pointCollection.Add(point);
                    // The last point always flushes the chunk. This check comes first, so a chunk
                    // that reaches 500 on the last point is sent only once.
                    if(i == mLine.Points.Count - 1)
                    {
                        SendDrawAction(pointCollection);
                    }
                    else if(pointCollection.Count == POINT_LIMIT)
                    {
                        SendDrawAction(pointCollection);
                        pointCollection.Clear();
                        pointCollection.Add(point);
                    }
                }
            }
            mLine = null;
        }

        // Build and Send the doodle draw action
        private void SendDrawAction(PointCollection points)
        {
            // Type and color follow Eraser as it is at send time. The width is the brush thickness
            // divided by canvas width, and each point is normalized and added with a leading 0.
            if (points == null || points.Count == 0)
            {
                return;
            }

            JCDoodle.JCDoodleAction.Builder doodleActionBuilder;

            // action Type
            if (!Eraser)
            {
                doodleActionBuilder = new JCDoodle.JCDoodleAction.Builder(ActionTypePaint);

                // Paint Color
                doodleActionBuilder.paintColor(this.CurrentBrushColor);

                // Paint Stroke Width
                doodleActionBuilder.paintStrokeWidth(ToLogicWidth((float)this.CurrentBrushThickness));
            }
            else
            {
                doodleActionBuilder = new JCDoodle.JCDoodleAction.Builder(ActionTypeErase);
                
                // Set white color for Erase action
                doodleActionBuilder.paintColor(Colors.White);

                // Paint Stroke Width
                doodleActionBuilder.paintStrokeWidth(ToLogicWidth((float)this.CurrentBrushThickness));
            }

            // Convert from win point to logic point
            foreach (Point point in points)
            {
                Point logicPoint = ToLogicPoint(point);

                // Collect points into doodle action
                doodleActionBuilder.addActionPoint(0, (float)logicPoint.X, (float)logicPoint.Y);
            }

            // Build doodle action and notify other clients
            if (DoodleActionCreatedByMyself != null)
            {
                DoodleActionCreatedByMyself(this, doodleActionBuilder.build());
            }
        }

        // Convert a PointCollection to a line
        private Polyline PointsToLine(PointCollection points, Color paintColor, double paintThickness)
        {
            // Used for both local strokes and received actions, so both render with round joins
            // and caps.
            return new Polyline
            {
                Points = points,
                Stroke = new SolidColorBrush(paintColor),
                StrokeThickness = paintThickness,
                StrokeLineJoin = PenLineJoin.Round,
                StrokeStartLineCap = PenLineCap.Round,
                StrokeEndLineCap = PenLineCap.Round
            };
        }

        // win point to logic point
        private Point ToLogicPoint(Point point)
        {
            // Maps 0 to Width, and 0 to Height, onto -1 to 1, so canvases of different sizes
            // agree. On an 800-wide canvas, x values 0, 400 and 800 become -1, 0 and 1.
            double resultX = point.X * 2.0 / DoodleCanvas.Width - 1;
            double resultY = point.Y * 2.0 / DoodleCanvas.Height - 1;
            return new Point(resultX, resultY);
        }

        // Convert from logic point to win point
        private Point FromLogicPoint(double x, double y)
        {
            // Inverse of ToLogicPoint. On a 600-wide canvas, logic x 0 becomes 300.
            double resultX = (x + 1) * DoodleCanvas.Width / 2.0;
            double resultY = (y + 1) * DoodleCanvas.Height / 2.0;
            return new Point(resultX, resultY);
        }

        // Convert from logic width to win width
        private float FromLogicWidth(float width)
        {
            // Widths scale by canvas width only. For example, 0.005 on a 1200-wide canvas gives 6.
            return width * (float)DoodleCanvas.Width;
        }

        // Convert win width to logic width
        private float ToLogicWidth(float width)
        {
            // For example, 3 on a 600-wide canvas becomes 0.005.
            return width / (float)DoodleCanvas.Width;
        }

        private void TextBlock_LeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The visual parent of the clicked element carries the Annotation in its Tag. Dragging
            // starts only if that annotation's creator is the local user; otherwise the selection
            // is dropped.
            _clickedTextBlock = VisualTreeHelper.GetParent(sender as FrameworkElement) as FrameworkElement;
            if ((_clickedTextBlock.Tag as Annotation).CreatorId == JCManager.Shared().Client.userId)
                _isInDrag = true;
            else
            {
                _clickedTextBlock = null;
            }
        }

        
    }
}
