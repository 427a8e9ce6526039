/*
 * Backs a feedback dialog. SendCommand uploads the typed message through the SDK log upload,
 * closes the passed window and clears the text; CancelCommand only closes the window. IsFree gates
 * both commands, and ToSending/ToNotSending switch the button between a progress bar and the send
 * text.
 */
using System;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using JCSDK;
using static JCSDK.JCTool;
using SelmeVex.Utils;

namespace SelmeVex.ViewModel
{
    public class FeedbackViewModel : ViewModelBase
    {
        /// <summary>
        /// 问题
        /// </summary>
        private string _message;
        public string Message
        {
            get { return _message; }
            set { Set(() => Message, ref _message, value); }
        }

        /// <summary>
        /// 是否空闲
        /// </summary>
        private bool _isFree;
        public bool IsFree
        {
            get { return _isFree; }
            set { Set(() => IsFree, ref _isFree, value); }
        }

        /// <summary>
        /// 发送按钮内容
        /// </summary>
        private object _buttonContent;
        public object ButtonContent
        {
            get { return _buttonContent; }
            set { Set(() => ButtonContent, ref _buttonContent, value); }
        }

        /// <summary>
        /// 发送Command
        /// </summary>
        public RelayCommand<Window> SendCommand { get; private set; }

        public RelayCommand<Window> CancelCommand { get; private set; }

        public FeedbackViewModel()
        {
            ToNotSending();

            // Sending needs non-empty text and an idle state; the dialog window arrives as the
            // command parameter.
            SendCommand = new RelayCommand<Window>(Send, window => !string.IsNullOrEmpty(Message) && IsFree);
            CancelCommand = new RelayCommand<Window>(Cancel, window => IsFree);
        }

        private void Send(Window window)
        {
            ToSending();
            // The callback ignores the result, and the steps below run as soon as the call
            // returns, not after the callback.
            JCLog.uploadLog(Message,new Action<bool>((bool res) => {
            }));
            window.Close();
            // Clearing the text disables SendCommand again if this instance is reused.
            Message = "";
            ToNotSending();
        }

        private void Cancel(Window window)
        {
            window.Close();
        }

        private void ToSending()
        {
            IsFree = false;
            ButtonContent = new CircularProgressBar();
        }

        private void ToNotSending()
        {
            IsFree = true;
            ButtonContent = Properties.Resources.Send;
        }
    }
}
