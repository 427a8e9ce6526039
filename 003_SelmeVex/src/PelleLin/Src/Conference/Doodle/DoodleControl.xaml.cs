/*
 * Runs the shared whiteboard canvas and turns local mouse input into strokes and text notes.
 * Canvas pixels are converted to a logical -1..1 space and sent as JCDoodleAction messages, both
 * to the bound JCDoodle and to the OnDoodleAction event. Received actions are converted back to
 * pixels and drawn through onDoodleReceived. The presenter's DoodleActionCaches list is the
 * history that gets replayed. Clear, undo and resize all wipe the canvas and rebuild it from that
 * history with LoadDrawActionCaches. The canvas Width and Height must be set, which Loaded does,
 * before any coordinate conversion gives usable numbers.
 */
using SelmeVex.Src.CustomControls.Notation;
using JCSDK;
using static JCSDK.JCDoodle;
using SelmeVex;
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace PelleLin.Src.Conference.Doodle
{
    /// <summary>
    /// DoodleControl.xaml 的交互逻辑
    /// </summary>
    public partial class DoodleControl : UserControl, JCDoodleInteractor
    {
        /// <summary>
        /// Markers carried in the userDefine of a screen-clear action: My clears only the sender's
        /// marks and All clears everyone's.
        /// </summary>
        private const string My = "MY", All = "ALL";

        /// <summary>
        /// 划线单次上传最大点数
        /// </summary>
        private const int PointLimit = 500;

        /// <summary>
        /// Action type codes shared by the send and receive paths; onDoodleReceived silently
        /// ignores any other code.
        /// </summary>
        private const int DOODLE_ACTION_UNDO = 258,
            DOODLE_ACTION_SCREEN_CLEAR = 259,
            DOODLE_ACTION_DRAW = 260,
            DOODLE_ACTION_ERASER = 261,
            DOODLE_ACTION_TEXT = 512;


        /// <summary>
        /// SDK doodle channel; every generateDoodleAction call goes through the null-conditional
        /// operator, so sending is skipped while this is null.
        /// </summary>
        private JCDoodle _doodle;

        private DoodlePresenter _doodlePresenter;

        /// <summary>
        /// True while in text-note mode: mouse down then places a note instead of starting a
        /// stroke, and move and up stop drawing.
        /// </summary>
        private bool _textOpen = false;

        /// <summary>
        /// Id for the next locally created note; AddTextNotationFromAction moves it past any id
        /// received from others.
        /// </summary>
        private int _annotationId = 0;

        /// <summary>
        /// Stroke being drawn; it is null between strokes, and SendLine resets it after sending.
        /// </summary>
        private Polyline _line;

        /// <summary>
        /// Drag state for moving a note: set by TextBlock_LeftButtonDown, tracked in MouseMove and
        /// finished in MouseUp.
        /// </summary>
        private bool _isInDrag = false;
        private FrameworkElement _clickedTextBlock = null;
        private Point _targetLocation;

        public event DoodleAction OnDoodleAction;


        /// <summary>
        /// 菜单设置的画笔宽度
        /// </summary>
        public double CurrentBrushThickness { get; set; }

        /// <summary>
        /// 箭头注释下的文字大小
        /// </summary>
        public double CurrentFontSize { get => CurrentBrushThickness * 10; }

        /// <summary>
        /// Stroke and note colour for new local marks; eraser strokes use white instead.
        /// </summary>
        public Color CurrentBrushColor { get; set; } = Colors.Red;

        /// <summary>
        /// 是否开启橡皮擦模式
        /// </summary>
        public bool Eraser { get; set; } = false;

        //初始化的默认笔刷宽度
        private float InitBrushThickness { get; } = 0.002f;

        /// <summary>
        /// Static handle to the most recently constructed control; each new instance overwrites it.
        /// </summary>
        public static DoodleControl CurrentControl { get; set; }

        public DoodleControl()
        {
            // Must run first so that DoodleCanvas exists before the constructor uses it to convert
            // the default brush width.
            InitializeComponent();

            CurrentControl = this;
            // The default width is a fraction of the canvas width, so FromLogicWidth multiplies it
            // by the canvas width at this moment.
            CurrentBrushThickness = FromLogicWidth(InitBrushThickness);
            DoodlePresenter = JCConfManager.Shared.DoodlePresenter;
        }

        /// <summary>
        /// Getter fetches the shared presenter on first use and binds this control as the doodle
        /// interactor. Setter rebinds only when the presenter actually changes, and clears _doodle
        /// when given null.
        /// </summary>
        public DoodlePresenter DoodlePresenter
        {
            get
            {
                if (_doodlePresenter == null)
                {
                    _doodlePresenter = JCConfManager.Shared.DoodlePresenter;
                    _doodle = _doodlePresenter.Doodle;
                    _doodlePresenter.Doodle.bindDoodleInteractor(this);
                }
                return _doodlePresenter;
            }
            set
            {
                if (_doodlePresenter != value)
                {
                    _doodlePresenter = value;
                    if (_doodlePresenter != null)
                    {
                        // The presenter's UndoAction drops only the most recently added canvas
                        // child, which is the last stroke or element drawn.
                        _doodlePresenter.UndoAction += () =>
                        {
                            UIElementCollection c = DoodleCanvas.Children;
                            if (c.Count >= 1) c.RemoveAt(c.Count - 1);
                        };
                        _doodle = _doodlePresenter.Doodle;
                        _doodlePresenter.Doodle.bindDoodleInteractor(this);
                    }
                    else
                    {
                        _doodle = null;
                    }
                }
            }
        }


        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Copies the laid-out size into explicit Width and Height because every logic
            // conversion divides by these; replaying the history afterwards draws existing marks
            // at this size.
            DoodleCanvas.Width = ActualWidth;
            DoodleCanvas.Height = ActualHeight;
            if (double.IsNaN(CurrentBrushThickness)) CurrentBrushThickness = FromLogicWidth(InitBrushThickness);
            LoadDrawActionCaches();
        }

        private void DoodleCanvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            //批注状态下
            if (_textOpen)
            {
                // In text mode the note is placed on whatever element raised the event, using
                // coordinates relative to that element.
                FrameworkElement canvas = sender as FrameworkElement;
                Point point = e.GetPosition(canvas);
                //设置偏移量为，TextBlock除以2，确保文本框能居中
                point.Offset(-CurrentFontSize, -CurrentFontSize);
                Style textStyle = AddThicknessAndColor(FindResource("AnnotationStyle") as Style, typeof(TextBlock));
                Style textBoxStyle = AddThicknessAndColor(FindResource("AnnotationEditorStyle") as Style, typeof(TextBox));
                // The id is taken and then incremented, so each local note gets a distinct id; the
                // final true argument marks a note created locally, while received notes pass
                // false.
                DoodlePresenter.Annotations.Add(new Annotation(_annotationId++, JCManager.Shared().Client.userId,
                    point, canvas, textStyle, textBoxStyle, CurrentFontSize, CurrentBrushColor, "", true));
            }
            //画画状态下
            else
            {
                Point point = e.GetPosition(DoodleCanvas);
                var pc = new PointCollection();
                pc.Add(point);
                // Eraser strokes are ordinary polylines painted white over existing marks; nothing
                // is removed from the canvas.
                _line = PointsToLine(pc, Eraser ? Colors.White : CurrentBrushColor, CurrentBrushThickness);
                DoodleCanvas.Children.Add(_line);
                // Marking the event handled keeps the press from bubbling up past the canvas.
                e.Handled = true;
            }

        }
        private void DoodleCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_textOpen && e.LeftButton == MouseButtonState.Pressed)
            {
                Point point = e.GetPosition(DoodleCanvas);
                if (_line != null)
                {
                    _line.Points.Add(point);
                    // At 480 points the stroke is sent and a new polyline starts at the current
                    // point. The same point ends the old piece and begins the new one, so the
                    // drawn line stays continuous and each message stays under PointLimit.
                    if (_line.Points.Count == (PointLimit - 20))
                    {
                        SendLine();
                        var pc = new PointCollection();
                        pc.Add(e.GetPosition(DoodleCanvas));
                        _line = PointsToLine(pc, Eraser ? Colors.White : CurrentBrushColor, CurrentBrushThickness);
                        DoodleCanvas.Children.Add(_line);

                    }
                }
                e.Handled = true;
            }
            // 在拖动批注过程中记录目标位置
            if (_isInDrag)
            {
                _targetLocation = e.GetPosition(DoodleCanvas);
                // Uses the same offset as note creation, so a dropped note sits relative to the
                // cursor in the same way as a newly placed one.
                _targetLocation.Offset(-CurrentFontSize, -CurrentFontSize);
            }
        }

        private void DoodleCanvas_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Finishing a stroke sends it, but not while in text mode or while dragging a note.
            if (!_textOpen && !_isInDrag)
            {
                SendLine();
                //画画状态下，或者批注状态下，只要按下过Mouse键，就截断Mouse事件传播，防止画板点击导致存在中的批注失去焦点
                e.Handled = true;
            }
            // 在拖动文本框离开，切换文本框位置，完成拖动，并发送批注位置，其他参会者可获取请求
            if (_isInDrag)
            {
                var annotations = DoodlePresenter.Annotations;
                var actions = DoodlePresenter.DoodleActionCaches;
                // The dragged element carries its Annotation in Tag; anything else ends the drop
                // early.
                if (!(_clickedTextBlock.Tag is Annotation anno)) return;
                var annoId = anno.Id;
                var clickedTextBlock = annotations.FirstOrDefault(a => a.Id.Equals(annoId));
                _isInDrag = false;
                annotations.Remove(clickedTextBlock);
                // ChangeLocation yields the note at the new position. It replaces the old entry in
                // Annotations before the old one is deleted from the canvas.
                DoodlePresenter.Annotations.Add(clickedTextBlock.ChangeLocation(_targetLocation));
                clickedTextBlock.Delete();

                // update cache
                var drawAction = actions
                    .FirstOrDefault(a => a.userDefine != null && JObject.Parse(a.userDefine).Value<int>("textId") == annoId);
                // The note's cached text action supplies the JSON; only textX and textY are
                // overwritten, in logical coordinates, so receivers can move the note by its
                // textId.
                var json = JObject.Parse(drawAction.userDefine);
                json["textX"] = ToLogicX(_targetLocation.X);
                json["textY"] = ToLogicY(_targetLocation.Y);

                // send message to ohters
                var builder = new JCDoodleAction.Builder(DOODLE_ACTION_TEXT);
                builder.paintColor(drawAction.paintColor);
                builder.paintStrokeWidth(drawAction.paintStrokeWidth);
                builder.userId(drawAction.userId);
                builder.userDefine(json.ToString()); //Json数据
                _doodle?.generateDoodleAction(builder.build());
                OnDoodleAction?.Invoke(this, builder.build());
            }
        }


        /// <summary>
        /// Leaving the canvas flushes the current stroke and ends it, so moves after re-entry do
        /// not extend it.
        /// </summary>
        private void DoodleCanvas_MouseLeave(object sender, MouseEventArgs e) => SendLine();

        private void TextBlock_LeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The Annotation is stored on the clicked TextBlock's visual parent, so the parent
            // becomes the drag target.
            _clickedTextBlock = VisualTreeHelper.GetParent(sender as FrameworkElement) as FrameworkElement;
            // Only the note's creator can drag it; for anyone else the drag never starts.
            if ((_clickedTextBlock.Tag as Annotation).CreatorId != JCManager.Shared().Client.userId)
            {
                _clickedTextBlock = null;
                return;
            }
            _isInDrag = true;
        }

        #region 注释功能

        /// <summary>
        /// The doodle tool's text button: AddText is text-note mode, any other mode draws.
        /// </summary>
        public SelmeVex.Src.Doodle.DoodleControl.AnnotationModes AnnotationMode
        {
            get => _textOpen ? SelmeVex.Src.Doodle.DoodleControl.AnnotationModes.AddText : SelmeVex.Src.Doodle.DoodleControl.AnnotationModes.PaintAnyLine;
            set => TextNotation(value == SelmeVex.Src.Doodle.DoodleControl.AnnotationModes.AddText);
        }

        /// <summary>
        /// Switches text-note mode, sets an I-beam or arrow cursor, and opens or closes editing on
        /// every known note.
        /// </summary>
        public void TextNotation(bool open)
        {
            _textOpen = open;
            Cursor = open ? Cursors.IBeam : Cursors.Arrow;
            if (!open)
            {
                DoodlePresenter.Annotations.ForEach(n => n.CloseEdit());
            }
            //开启批注模式时
            else
            {
                DoodlePresenter.Annotations.ForEach(n => n.OpenEdit());
            }

        }

        /// <summary>
        /// 发送Text注释给服务器
        /// </summary>
        /// <param name="annotation"></param>
        public void SendTextNotation(Annotation annotation)
        {
            // Position is sent in logical -1..1 space and font size as a fraction of canvas width,
            // so receivers of any size can scale it back.
            var json = new JObject
            {
                ["textId"] = annotation.Id,
                ["textX"] = ToLogicX(annotation.Horizon),
                ["textY"] = ToLogicY(annotation.Vertical),
                ["textContent"] = annotation.Text
            };
            JCDoodleAction.Builder builder = new JCDoodleAction.Builder(DOODLE_ACTION_TEXT);
            builder.paintColor(annotation.Foreground);
            builder.paintStrokeWidth(ToLogicWidth((float)annotation.FontSize));
            builder.userId(annotation.CreatorId);
            // Formatting.None keeps the userDefine JSON on one compact line.
            builder.userDefine(json.ToString(Newtonsoft.Json.Formatting.None)); //Json数据
            _doodle?.generateDoodleAction(builder.build());
            OnDoodleAction?.Invoke(this, builder.build());
        }

        #endregion

        /// <summary>
        /// Entry point for actions from other participants. Draw and eraser share one handler;
        /// clear, undo and text each have their own.
        /// </summary>
        public void onDoodleReceived(JCDoodleAction doodleAction)
        {
            switch (doodleAction.actionType)
            {
                case DOODLE_ACTION_DRAW:
                    // fall to handle eraser action too
                case DOODLE_ACTION_ERASER:
                    handleDrawAction(doodleAction);
                    break;
                case DOODLE_ACTION_SCREEN_CLEAR:
                    OnReceiveClear(doodleAction);
                    break;
                case DOODLE_ACTION_UNDO:
                    OnReceiveUndo(doodleAction);
                    break;
                case DOODLE_ACTION_TEXT:
                    OnReceiveTextNotation(doodleAction);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Also replays cached actions, which is why it handles text actions that onDoodleReceived
        /// sends elsewhere. Each point entry holds its logical x at index 1 and y at index 2, as
        /// strings. Example for an 800-pixel-wide canvas: logical (-0.5, 0) maps to x = 200, and a
        /// width of 0.002 maps to 1.6 pixels.
        /// </summary>
        public void handleDrawAction(JCDoodleAction doodleAction)
        {
            // Actions without points, such as text actions, draw no polyline.
            if (doodleAction.intervalPointList != null && doodleAction.intervalPointList.Count != 0)
            {
                PointCollection points = new PointCollection();
                foreach (var p in doodleAction.intervalPointList)
                {
                    var x = double.Parse(p[1], CultureInfo.InvariantCulture);
                    var y = double.Parse(p[2], CultureInfo.InvariantCulture);
                    Point point = FromLogicPoint(x, y);
                    points.Add(point);
                }
                float thickness = FromLogicWidth(doodleAction.paintStrokeWidth);
                Color color = doodleAction.actionType == DOODLE_ACTION_ERASER ? Colors.White : doodleAction.paintColor;
                var polyline = PointsToLine(points, color, thickness);
                DoodleCanvas.Children.Add(polyline);
            }
            if (doodleAction.actionType == DOODLE_ACTION_TEXT)
            {
                var json = JObject.Parse(doodleAction.userDefine);
                int textId = json["textId"].Value<int>();
                double textX = json["textX"].Value<double>();
                double textY = json["textY"].Value<double>();
                string textContent = json["textContent"].Value<string>();

                //先寻找apply的记录是否在自己的批注会话中。如果存在直接更改通知消息，如果不存在，就根据自己的批注会话新建一个
                var noJson = DoodlePresenter.Annotations.FirstOrDefault(a => a.Id == textId);
                // An unknown id creates the note from the action; a known one is updated in place
                // with its new text and position.
                if (noJson == null)
                {
                    AddTextNotationFromAction(doodleAction);
                }
                else
                {
                    noJson.Text = textContent;
                    noJson.SetLocation(new Point(FromLogicX(textX), FromLogicY(textY)));
                }
            }
        }

        /// <summary>
        /// Clears only this user's marks: it drops this user's cached actions and redraws everyone
        /// else's strokes and notes from the rest. It then broadcasts a clear marked My.
        /// </summary>
        public void CleanScreen()
        {
            DoodleCanvas.Children.Clear();
            var cache = DoodlePresenter.DoodleActionCaches;
            var c = cache.Where(a => a.userId == JCManager.Shared().Client.userId).ToList();
            DoodlePresenter.DoodleActionCaches = cache.Except(c).ToList();
            DoodlePresenter.Annotations.ForEach(a => a.Delete());
            DoodlePresenter.Annotations.Clear();
            LoadDrawActionCaches();
            var builder = new JCDoodleAction.Builder(DOODLE_ACTION_SCREEN_CLEAR);
            builder.userId(JCManager.Shared().Client.userId);
            builder.userDefine(My);
            _doodle?.generateDoodleAction(builder.build());
            OnDoodleAction?.Invoke(this, builder.build());
        }

        /// <summary>
        /// Wipes all strokes, the whole history and every note locally, then broadcasts a clear
        /// marked All so every receiver does the same.
        /// </summary>
        public void ClearAll()
        {
            DoodleCanvas.Children.Clear();
            DoodlePresenter.DoodleActionCaches.Clear();
            DoodlePresenter.Annotations.ForEach(a => a.Delete());
            var builder = new JCDoodleAction.Builder(DOODLE_ACTION_SCREEN_CLEAR);
            builder.userId(JCManager.Shared().Client.userId);
            builder.userDefine(All);
            _doodle?.generateDoodleAction(builder.build());
            OnDoodleAction?.Invoke(this, builder.build());
        }

        /// <summary>
        /// Returns false and leaves the canvas alone when the size is unchanged. Otherwise it
        /// redraws the history, because pixel positions depend on the canvas size.
        /// </summary>
        public bool SetDoodleCanvasSize(double width, double height)
        {
            if (DoodleCanvas.Width == width && DoodleCanvas.Height == height)
            {
                return false;
            }
            DoodleCanvas.Width = width;
            DoodleCanvas.Height = height;
            DoodleCanvas.Children.Clear();
            DoodlePresenter.Annotations.ForEach(a => a.Delete());
            DoodlePresenter.Annotations.Clear();
            LoadDrawActionCaches();

            return true;
        }

        public void DoodleEnabled(bool enabled) => DoodleCanvas.IsEnabled = enabled;


        /// <summary>
        /// An open note being edited is discarded first, and that alone counts as the undo.
        /// Otherwise this user's latest cached action is removed and everything is rebuilt.
        /// Rebuilding includes notes, because replaying cached text actions recreates them once
        /// Annotations is empty.
        /// </summary>
        public void Undo_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var openning = DoodlePresenter.Annotations.FirstOrDefault(a => a.IsEdit);
            if (openning != null)
            {
                openning.Delete();
                DoodlePresenter.Annotations.Remove(openning);
            }
            else
            {
                var doodleActionCaches = DoodlePresenter.DoodleActionCaches;
                // With an empty history nothing is changed and no undo is sent.
                if (doodleActionCaches.Count >= 1)
                {
                    doodleActionCaches.Remove(doodleActionCaches.LastOrDefault(c => c.userId == JCManager.Shared().Client.userId));
                    DoodleCanvas.Children.Clear();
                    DoodlePresenter.Annotations.ForEach(a => a.Delete());
                    DoodlePresenter.Annotations.Clear();
                    LoadDrawActionCaches();
                    JCDoodleAction.Builder builder = new JCDoodleAction.Builder(DOODLE_ACTION_UNDO);
                    builder.userId(JCManager.Shared().Client.userId);
                    _doodle?.generateDoodleAction(builder.build());
                    OnDoodleAction?.Invoke(this, builder.build());
                }
            }
        }
        #region private methods

        /// <summary>
        /// Local notes take their size and colour from the current brush settings.
        /// </summary>
        private Style AddThicknessAndColor(Style style, Type type) => AddThicknessAndColor(style, type, (float)CurrentFontSize, CurrentBrushColor);
        private Style AddThicknessAndColor(Style style, Type type, float size, Color color)
        {
            // Derives from the resource style so its setters are kept. The font size and
            // foreground properties used here are shared by TextBlock and TextBox.
            Style s = new Style(type, style);
            s.Setters.Add(new Setter(TextBlock.FontSizeProperty, (double)size));
            s.Setters.Add(new Setter(TextBlock.ForegroundProperty, new SolidColorBrush(color)));
            // Spacing scales with font size: at size 16 the TextBox padding is about 5.3 by 3.2
            // and the TextBlock margin about 10.7 by 8.
            var t = new Thickness(size / 3, size / 5, size / 3, size / 5);
            var m = new Thickness(size / 1.5, size / 2, size / 1.5, size / 2);
            if (type == typeof(TextBox))
            {
                s.Setters.Add(new Setter(TextBox.PaddingProperty, t));
            }
            else
            {
                s.Setters.Add(new Setter(TextBlock.MarginProperty, m));
            }

            return s;
        }

        /// <summary>
        /// A stroke with up to 500 points goes in one action. Longer strokes are cut into 500-point
        /// pieces, each starting with the previous piece's last point. Example: 1200 points are
        /// sent as pieces of 500, 500 and 202.
        /// </summary>
        private void SendLine()
        {
            if (_line == null || _line.Points.Count == 0) return;
            if (_line.Points.Count <= PointLimit)
            {
                SendDrawAction(_line.Points);
            }
            else
            {
                var pc = new PointCollection();
                for (int i = 0; i < _line.Points.Count; ++i)
                {
                    Point point = _line.Points[i];
                    pc.Add(point);
                    if (i == (_line.Points.Count - 1))
                    {
                        SendDrawAction(pc);
                    }
                    else if (pc.Count == PointLimit)
                    {
                        SendDrawAction(pc);
                        pc.Clear();
                        pc.Add(point);
                    }
                }
            }

            _line = null;
        }

        private void SendDrawAction(PointCollection points)
        {
            // Empty collections send nothing.
            if (points == null || points.Count == 0) return;
            JCDoodleAction.Builder builder;
            if (!Eraser)
            {
                builder = new JCDoodleAction.Builder(DOODLE_ACTION_DRAW);
                builder.paintColor(CurrentBrushColor);
                builder.paintStrokeWidth(ToLogicWidth((float)CurrentBrushThickness));
            }
            else
            {
                builder = new JCDoodleAction.Builder(DOODLE_ACTION_ERASER);
                builder.paintColor(Colors.White);
                builder.paintStrokeWidth(ToLogicWidth((float)CurrentBrushThickness));
            }
            foreach (Point p in points)
            {
                // Each point is converted to logical space and stored as float. The first builder
                // argument is always 0.
                Point point = ToLogicPoint(p);
                builder.addActionPoint(0, (float)point.X, (float)point.Y);
            }
            builder.userId(JCManager.Shared().Client.userId);
            _doodle?.generateDoodleAction(builder.build());
            OnDoodleAction?.Invoke(this, builder.build());
        }

        private void LoadDrawActionCaches()
        {
            // Reads the field rather than the property, so it never triggers the lazy presenter
            // lookup. Every cached action is redrawn through handleDrawAction.
            if (_doodlePresenter == null) return;
            foreach (var doodleAction in _doodlePresenter.DoodleActionCaches)
            {
                handleDrawAction(doodleAction);
            }
        }

        private Polyline PointsToLine(PointCollection points, Color paintColor, double paintThickness)
        {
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

        private Point ToLogicPoint(Point point)
        {
            double x = ToLogicX(point.X);
            double y = ToLogicY(point.Y);
            return new Point(x, y);
        }

        /// <summary>
        /// Maps 0..Width to -1..1: on an 800-pixel canvas, x = 200 gives 400 / 800 - 1 = -0.5.
        /// </summary>
        private double ToLogicX(double x) => x * 2 / DoodleCanvas.Width - 1;
        private double ToLogicY(double y) => y * 2 / DoodleCanvas.Height - 1;

        private Point FromLogicPoint(double x, double y)
        {
            double trueX = FromLogicX(x);
            double trueY = FromLogicY(y);
            return new Point(trueX, trueY);
        }

        /// <summary>
        /// Inverse of ToLogicX: logical -0.5 on an 800-pixel canvas gives 0.5 * 800 / 2 = 200.
        /// </summary>
        private double FromLogicX(double x) => (x + 1) * DoodleCanvas.Width / 2;
        private double FromLogicY(double y) => (y + 1) * DoodleCanvas.Height / 2;

        /// <summary>
        /// Logical widths are fractions of canvas width, and the height is ignored: 0.002 on an
        /// 800-pixel canvas gives 1.6 pixels.
        /// </summary>
        private float FromLogicWidth(float width) => width * (float)DoodleCanvas.Width;
        private float ToLogicWidth(float width) => width / (float)DoodleCanvas.Width;


        private void OnReceiveTextNotation(JCDoodleAction action)
        {
            JObject json = JObject.Parse(action.userDefine);
            int textId = json["textId"].Value<int>();
            double textX = json["textX"].Value<double>();
            double textY = json["textY"].Value<double>();
            string textContent = json["textContent"].Value<string>();

            /**
             * 先寻找apply的记录是否在自己的批注会话中。如果存在直接更改通知消息，如果不存在，就根据自己的批注会话新建一个
             */
            Annotation noJson = DoodlePresenter.Annotations.FirstOrDefault(a => a.Id == textId);
            // A known note is replaced rather than updated: the copy from ChangeLocation is given
            // the received text and added, and only then is the old note deleted.
            if (noJson == null)
            {
                AddTextNotationFromAction(action);
            }
            else
            {
                // changeLocation remove and create
                DoodlePresenter.Annotations.Remove(noJson);
                // 只改变指定文本框的位置
                var ano = noJson.ChangeLocation(new Point(FromLogicX(textX), FromLogicY(textY)));
                // remove 老批注时会将批注内文本清除
                ano.Text = textContent;
                DoodlePresenter.Annotations.Add(ano);
                // remove 老批注
                noJson.Delete();
            }
        }

        private void OnReceiveClear(JCDoodleAction action)
        {
            var actions = DoodlePresenter.DoodleActionCaches;
            // My removes only the sender's cached actions and notes and redraws the rest. All
            // removes everything.
            if (action.userDefine == My)
            {
                var c = actions.Where(a => a.userId == action.userId).ToList();
                DoodlePresenter.DoodleActionCaches = actions.Except(c).ToList();
                DoodleCanvas.Children.Clear();
                DoodlePresenter.Annotations.ForEach(a => a.Delete());
                DoodlePresenter.Annotations.Clear();
                LoadDrawActionCaches();
            }

            if (action.userDefine == All)
            {
                DoodleCanvas.Children.Clear();
                DoodlePresenter.DoodleActionCaches.Clear();
                DoodlePresenter.Annotations.ForEach(a => a.Delete());
            }
        }

        private void AddTextNotationFromAction(JCDoodleAction action)
        {
            //先会找出事件发起方的TextID值，用自己的Annotation的id进行递增，保证Id的唯一性
            JObject json = JObject.Parse(action.userDefine);
            int textId = json["textId"].Value<int>();
            string textContent = json["textContent"].Value<string>();
            // The local counter is moved past the received id, so the next local note is numbered
            // after it.
            _annotationId = Math.Max(_annotationId, textId + 1);

            // Received positions are shifted up and left by 10 pixels. The font size is the
            // action's logical stroke width scaled to this canvas.
            Point point = new Point(FromLogicX(json["textX"].Value<double>()) - 10,
                FromLogicY(json["textY"].Value<double>()) - 10);
            float fontSize = FromLogicWidth(action.paintStrokeWidth);
            Style textStyle = AddThicknessAndColor(FindResource("AnnotationStyle") as Style, typeof(TextBlock), fontSize, action.paintColor);
            Style textBoxStyle = AddThicknessAndColor(FindResource("AnnotationEditorStyle") as Style, typeof(TextBox), fontSize, action.paintColor);
            DoodlePresenter.Annotations.Add(new Annotation(textId, action.userId, point, DoodleCanvas, textStyle,
                textBoxStyle, fontSize, action.paintColor, textContent, false));
        }
        /// <summary>
        /// Replays a remote undo. Any note open for editing here is discarded, the sender's latest
        /// cached action is removed, and the canvas and notes are rebuilt from the remaining
        /// history.
        /// </summary>
        private void OnReceiveUndo(JCDoodleAction action)
        {
            var openning = DoodlePresenter.Annotations.FirstOrDefault(a => a.IsEdit);
            if (openning != null)
            {
                openning.Delete();
                DoodlePresenter.Annotations.Remove(openning);
            }
            var actions = DoodlePresenter.DoodleActionCaches;
            actions.Remove(actions.LastOrDefault(c => c.userId == action.userId));
            DoodleCanvas.Children.Clear();
            DoodlePresenter.Annotations.ForEach(a => a.Delete());
            DoodlePresenter.Annotations.Clear();
            LoadDrawActionCaches();
        }
        #endregion



    }
}
