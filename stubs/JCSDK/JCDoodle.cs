// Stand-in for the vendor meeting SDK (JCSDK) and its cloud: doodle (shared drawing) actions, their
// text form for sending in a meeting, and the hand-over of generated actions.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Media;
using Newtonsoft.Json.Linq;

namespace JCSDK
{
    /// <summary>
    /// Builds doodle actions through a mutable builder whose build copies each point list, converts
    /// actions to and from unindented JSON text, and routes generated actions. Each generated
    /// action goes to the callback passed to create. It also goes to the bound interactor when its
    /// userId differs from the current client's. create replaces the one static instance and
    /// destroy clears it. An interactor must be bound before generateDoodleAction for it to receive
    /// anything.
    /// </summary>
    public class JCDoodle
    {
        public class JCDoodleAction
        {
            public int actionType { get; internal set; }
            public string userId { get; internal set; }
            public string userDefine { get; internal set; }
            public Color paintColor { get; internal set; }
            public float paintStrokeWidth { get; internal set; }
            public List<List<string>> intervalPointList { get; internal set; }

            public class Builder
            {
                private readonly int _actionType;
                private readonly List<List<string>> _points = new List<List<string>>();
                private string _userId;
                private string _userDefine;
                private Color _paintColor;
                private float _paintStrokeWidth;

                public Builder(int actionType)
                {
                    _actionType = actionType;
                }

                /// <summary>Adds a point; it is kept as the strings [index, x, y].</summary>
                public void addActionPoint(int index, float x, float y)
                {
                    _points.Add(new List<string> { index.ToString(), x.ToString("R", CultureInfo.InvariantCulture), y.ToString("R", CultureInfo.InvariantCulture) });
                }

                public void paintColor(Color color)
                {
                    _paintColor = color;
                }

                public void paintStrokeWidth(float width)
                {
                    _paintStrokeWidth = width;
                }

                public void userDefine(string text)
                {
                    _userDefine = text;
                }

                public void userId(string id)
                {
                    _userId = id;
                }

                public JCDoodleAction build()
                {
                    return new JCDoodleAction
                    {
                        actionType = _actionType,
                        userId = _userId,
                        userDefine = _userDefine,
                        paintColor = _paintColor,
                        paintStrokeWidth = _paintStrokeWidth,
                        intervalPointList = _points.Select(p => new List<string>(p)).ToList(),
                    };
                }
            }
        }

        public interface JCDoodleCallback
        {
            void onDoodleActionGenerated(JCDoodleAction doodleAction);
        }

        public interface JCDoodleInteractor
        {
            void onDoodleReceived(JCDoodleAction doodleAction);
        }

        private static JCDoodle _doodle;

        private readonly JCDoodleCallback _callback;
        private JCDoodleInteractor _interactor;

        private JCDoodle(JCDoodleCallback callback)
        {
            _callback = callback;
        }

        public static JCDoodle create(JCDoodleCallback callback)
        {
            _doodle = new JCDoodle(callback);
            return _doodle;
        }

        public static void destroy()
        {
            _doodle = null;
        }

        public void bindDoodleInteractor(JCDoodleInteractor interactor)
        {
            _interactor = interactor;
        }

        /// <summary>
        /// Hands an action to the callback; the bound canvas gets it only when it is another user's
        /// (the canvas treats what it receives as other participants' drawing).
        /// </summary>
        public void generateDoodleAction(JCDoodleAction action)
        {
            _callback?.onDoodleActionGenerated(action);
            if (action.userId != JCClient.Current?.userId)
            {
                _interactor?.onDoodleReceived(action);
            }
        }

        public string stringFromDoodleAction(JCDoodleAction action)
        {
            return new JObject
            {
                { "actionType", action.actionType },
                { "userId", action.userId },
                { "userDefine", action.userDefine },
                { "paintColor", action.paintColor.ToString() },
                { "paintStrokeWidth", action.paintStrokeWidth },
                { "intervalPointList", JArray.FromObject(action.intervalPointList ?? new List<List<string>>()) },
            }.ToString(Newtonsoft.Json.Formatting.None);
        }

        public JCDoodleAction doodleActionFromString(string text)
        {
            JObject json = JObject.Parse(text);
            string color = (string)json["paintColor"];
            return new JCDoodleAction
            {
                actionType = (int)json["actionType"],
                userId = (string)json["userId"],
                userDefine = (string)json["userDefine"],
                paintColor = string.IsNullOrEmpty(color) ? default(Color) : (Color)ColorConverter.ConvertFromString(color),
                paintStrokeWidth = (float)json["paintStrokeWidth"],
                intervalPointList = json["intervalPointList"]?.ToObject<List<List<string>>>() ?? new List<List<string>>(),
            };
        }
    }
}
