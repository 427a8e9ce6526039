/*
 * Shows an annotation's text and swaps between a display template and a TextBox editor template as
 * IsInEditMode changes. Content is bound two-way to the annotation's Text, and the editor binds
 * its Text to Content on every keystroke, so typing writes straight into the annotation. A
 * permitted double-click turns edit mode on, and losing focus or pressing Escape turns it off.
 * Every switch to off calls the annotation's Delete when its text is null or empty.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Data;

namespace SelmeVex.Src.CustomControls.Notation
{
    /// <summary>
    /// Interaction logic for AnnotationControl.xaml
    /// </summary>
    public partial class AnnotationControl : ContentControl
    {
        #region Fields

        private readonly Annotation _annotation;

        /// <summary>
        /// Defaults to false. A style trigger selects the editor template when it is true, and the
        /// callback runs the keep-or-delete step whenever it changes to false.
        /// </summary>
        public static readonly DependencyProperty IsInEditModeProperty =
            DependencyProperty.Register(
                "IsInEditMode",
                typeof(bool),
                typeof(AnnotationControl),
                new UIPropertyMetadata(false, OnIsInEditModeChanged));

        #endregion // Fields

        #region Constructor

        public AnnotationControl( Annotation annotation, Style annotationStyle, Style annotationEditorStyle, bool editable )
        {
            this.InitializeComponent();
            _annotation = annotation;
            var binding = new Binding("Text") {
                Source = _annotation,
                Mode = BindingMode.TwoWay
            };
            SetBinding(ContentProperty, binding);

            mainControl.Tag = _annotation;

            Focusable = true;
            FocusVisualStyle = null; // Disable the default focus visual style.

            // Make the styles provided by the client available to inner controls.
            Resources.Add("STYLE_Annotation", annotationStyle);
            // The templates find these styles by DynamicResource lookup, so they are added before
            // IsInEditMode picks a template.
            Resources.Add("STYLE_AnnotationEditor", annotationEditorStyle);

            IsInEditMode = editable;
        }
        #endregion // Constructor

        #region Public Interface

        /// <summary>
        /// Gets/sets whether the user is currently able to edit the text of the annotation.
        /// </summary>
        public bool Editable { get; set; } = true;

        /// <summary>
        /// Gets/sets whether the control is showing itself in Annotation edit mode.
        /// </summary>
        public bool IsInEditMode
        {
            get { return (bool)GetValue(IsInEditModeProperty); }
            set
            {
                // The annotation's IsEdit flag follows only assignments made through this setter,
                // not SetValue calls made elsewhere.
                _annotation.IsEdit = value;
                SetValue(IsInEditModeProperty, value);
            }
        }

        #endregion // Public Interface

        #region Private Helpers

        private static void OnIsInEditModeChanged( DependencyObject depObj, DependencyPropertyChangedEventArgs e )
        {
            var ctrl = depObj as AnnotationControl;
            if( ctrl != null )
            {
                // When exiting edit mode, delete the Annotation if its Text is empty.
                if( ctrl.IsInEditMode == false )
                {
                    // Since the user is only allowed to drop focus from the TextBox
                    // in this template, this is the right place 
                    // to commit the Annotation.
                    if( ctrl.IsKeyboardFocusWithin )
                    {
                        ctrl.Focus();
                    }

                    ctrl.AttemptToDelete();
                }
            }
        }

        private bool AttemptToDelete()
        {
            // Example: null or "" deletes the annotation and returns true, while "Hi" keeps it and
            // returns false.
            var textIsEmpty = string.IsNullOrEmpty(_annotation.Text);

            if (textIsEmpty) Delete();

            return textIsEmpty;
        }

        private void Delete()
        {
            _annotation.Delete();
        }

        #endregion // Private Helpers

        #region Event Handlers

        private void OnDeleteAnnotation( object sender, RoutedEventArgs e )
        {
            Delete();
        }

        private void OnTextBoxLoaded( object sender, RoutedEventArgs e )
        {
            var tb = sender as TextBox;
            tb.Focus();

            // Select the character that was clicked on.
            var index = tb.GetCharacterIndexFromPoint(Mouse.GetPosition(tb), true);
            // With snapping on, the nearest character's index is returned, or -1 when there is
            // none; in that case the caret stays where focusing put it.
            if( index > -1 )
            {
                tb.SelectionStart = index;
            }
        }

        private void OnTextBoxLostFocus( object sender, RoutedEventArgs e )
        {
            // Leaving edit mode is queued at Background priority so the template is not replaced
            // while the TextBox is still handling its focus change.
            this.Dispatcher.BeginInvoke( DispatcherPriority.Background, new NoArgDelegate(() => this.IsInEditMode = false) );
        }

        private void OnTextBoxKeyDown( object sender, KeyEventArgs e )
        {
            if( e.Key == Key.Escape )
            {
                // Escape on empty text deletes the note and leaves edit mode on. Otherwise edit
                // mode ends, the change callback checks the text again, and the note is kept.
                if( this.AttemptToDelete() == false )
                {
                    // Cancel editing, but don't delete.
                    IsInEditMode = false;
                }
            }
        }

        private void OnTextBlockMouseLeftButtonDown( object sender, MouseButtonEventArgs e )
        {
            if (e.ClickCount < 2) return;
            // Reached by a double-click on the display template. Only the annotation's creator may
            // open the editor, and only while Editable is true.
            if( Editable&& _annotation.CreatorId == JCManager.Shared().Client.userId )
            {
                IsInEditMode = true;
            }
        }
        #endregion // Event Handlers
    }
}
