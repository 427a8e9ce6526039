/*
 * A single shared wrapper around a JCSDK.JCDoodle that is created with this object as its
 * callback, and that keeps a list of doodle actions. Remote actions arrive as strings through
 * onMessageReceive, and local actions arrive through onDoodleActionGenerated. Both paths apply the
 * same rule: paint start and stop actions are appended, and a clean-screen action empties the
 * list, so after a clear the list holds only later strokes. Local actions are then passed to
 * SendDoodleAction for serialization.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace SelmeVex.Src.Doodle
{
    public class JMDoodleManager : JCSDK.JCDoodle.JCDoodleCallback
    {
        public static readonly string ScreenShareDoodle = "ScreenShareDoodle";
        private const string RequestDoodleCaches = "RequestDoodleCaches";
        private const string DataTypeDoodle = "DATA_TYPE_DOODLE";
        /// <summary>
        /// These are action type codes compared against actionType. Any other type is neither
        /// cached nor clears the cache.
        /// </summary>
        private const int DoodleCleanScreen = 259;
        private const int PaintActionStart = 260;
        private const int PaintActionStop = 261;

        private JCSDK.JCDoodle _doodle;
        public JCSDK.JCDoodle Doodle
        {
            get
            {
                return _doodle;
            }
        }
        private List<JCSDK.JCDoodle.JCDoodleAction> _doodleActionCaches;
        public List<JCSDK.JCDoodle.JCDoodleAction> DoodleActionCaches
        {
            get
            {
                return _doodleActionCaches;
            }
        }

        #region 单例
        static JMDoodleManager _manager = null;
        private JMDoodleManager()
        {
            _doodle = JCSDK.JCDoodle.create(this);
            _doodleActionCaches = new List<JCSDK.JCDoodle.JCDoodleAction>();
        }

        /// <summary>
        /// The first access creates the instance, and the SDK doodle along with it.
        /// </summary>
        public static JMDoodleManager Shared
        {
            get
            {
                if (_manager != null)
                    return _manager;

                _manager = new JMDoodleManager();

                return _manager;
            }
        }
        #endregion

        /// <summary>
        /// Clears the cache and destroys the SDK doodle. The shared instance itself stays in
        /// _manager.
        /// </summary>
        public void Dispose()
        {
            _doodleActionCaches.Clear();
            JCSDK.JCDoodle.destroy();
        }

        #region 收到涂鸦数据
        public void onMessageReceive(string type, string content, string fromUserId)
        {
            // Only messages of the doodle data type are parsed; all other types are ignored.
            if (string.Equals(DataTypeDoodle, type))
            {

                var action = _doodle.doodleActionFromString(content);

              
                if (action.actionType == PaintActionStart
                    || action.actionType == PaintActionStop)
                {
                    _doodleActionCaches.Add(action);
                }
                else if (action.actionType == DoodleCleanScreen)
                {
                    _doodleActionCaches.Clear();
                }
            }
        }
        #endregion

        #region 发送 涂鸦 

        public void SendDoodleAction(JCSDK.JCDoodle.JCDoodleAction doodleAction, string toUserId)
        {
            // A null action is dropped before serialization.
            if (doodleAction == null)
            {
                return;
            }
            var result = _doodle.stringFromDoodleAction(doodleAction);
        }

        //JCDoodleManager回调
        public void onDoodleActionGenerated(JCSDK.JCDoodle.JCDoodleAction doodleAction)
        {
            if (doodleAction.actionType == PaintActionStart
                    || doodleAction.actionType == PaintActionStop)
            {
                _doodleActionCaches.Add(doodleAction);
            }
            else if (doodleAction.actionType == DoodleCleanScreen)
            {
                _doodleActionCaches.Clear();
            }

            // Every generated action, clean-screen included, is passed on with no target user.
            SendDoodleAction(doodleAction, null);
        }
        #endregion
    }
}
